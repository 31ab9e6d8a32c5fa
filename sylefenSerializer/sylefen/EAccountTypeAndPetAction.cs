/*
 * Declares two protobuf-net enums whose Name and Value attributes fix the names and numbers used
 * when account types or pet actions are serialized.
 */
namespace sylefen
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EAccountType")]
	public enum EAccountType
	{
		/// <summary>
		/// Numbering starts at 1, so default(EAccountType), which is 0, matches no named member.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"NORMAL", Value=1)]
		NORMAL = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ANDROID", Value=2)]
		ANDROID = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"IOS", Value=3)]
		IOS = 3
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"PetAction")]
	public enum PetAction
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"HAPPY", Value=1)]
		HAPPY = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"SAD", Value=2)]
		SAD = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EXCITED", Value=3)]
		EXCITED = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"LOVE", Value=4)]
		LOVE = 4,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"HELLO", Value=5)]
		HELLO = 5,
			
		/// <summary>
		/// Each Value attribute repeats its member's number, and changing a number changes how
		/// previously serialized values decode.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"QUESTION", Value=6)]
		QUESTION = 6
	}
	
}

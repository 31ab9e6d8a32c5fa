/*
 * Announces a scene by its integer code. The nested Type enum lists fourteen codes, numbered 1 to
 * 14, that the int can be cast to.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"SceneChange")]
    [global::System.Serializable]
    public partial class SceneChange : global::ProtoBuf.IExtensible
    {
        public SceneChange() {}
        
        /// <summary>
        /// Required, so even 0 is written, although no enum member has the value 0.
        /// </summary>
        private int _scene;
        [ProtoMember(1, IsRequired = true, Name = @"scene", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int scene
        { 
            get { return _scene; }
            set { _scene = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            /// <summary>
            /// The members are numbered 1 to 14 in the alphabetical order of their names. Only the
            /// integer is sent, so renumbering a member changes its meaning for existing senders,
            /// while renaming one does not. Inserting a new scene alphabetically would shift every
            /// code after it.
            /// </summary>
            [ProtoContract(Name = @"Type")]
            public enum Type
            {
                
                [ProtoEnum(Name = @"Clan", Value = 1)]
                Clan = 1,
                            
                [ProtoEnum(Name = @"Collection", Value = 2)]
                Collection = 2,
                            
                [ProtoEnum(Name = @"Friend", Value = 3)]
                Friend = 3,
                            
                [ProtoEnum(Name = @"Game", Value = 4)]
                Game = 4,
                            
                [ProtoEnum(Name = @"Init", Value = 5)]
                Init = 5,
                            
                [ProtoEnum(Name = @"Lab", Value = 6)]
                Lab = 6,
                            
                [ProtoEnum(Name = @"Loading", Value = 7)]
                Loading = 7,
                            
                [ProtoEnum(Name = @"Lobby", Value = 8)]
                Lobby = 8,
                            
                [ProtoEnum(Name = @"Login", Value = 9)]
                Login = 9,
                            
                [ProtoEnum(Name = @"Logo", Value = 10)]
                Logo = 10,
                            
                [ProtoEnum(Name = @"Notice", Value = 11)]
                Notice = 11,
                            
                [ProtoEnum(Name = @"Ranking", Value = 12)]
                Ranking = 12,
                            
                [ProtoEnum(Name = @"Setting", Value = 13)]
                Setting = 13,
                            
                [ProtoEnum(Name = @"Shop", Value = 14)]
                Shop = 14,
            }
  
    }
}

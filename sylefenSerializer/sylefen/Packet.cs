/*
 * Defines one protobuf-net message, Packet, made of a numeric message kind, an optional 64-bit
 * time and an optional byte payload, plus the enum listing every kind it can carry. A sender
 * builds a Packet, fills time and move, and hands it to protobuf-net. Field 1 is always written.
 * Fields 2 and 3 are written only when they differ from their declared defaults. A receiver gets
 * back a Packet whose type tells it how to read the move bytes, but that reading happens outside
 * this class. Fields the contract does not declare are kept in an extension object, so they
 * survive a read-and-write round trip.
 */
using ProtoBuf;
using System.ComponentModel;
using System;

namespace sylefen
{
  /// <summary>
  /// The class is marked serializable as well as being a protobuf contract, so .NET runtime
  /// serialization can also process it. The Name "Packet" in ProtoContract is the message name
  /// protobuf-net uses for schema output, independent of the C# class name.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name = @"Packet")]
  public class Packet : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing store for wire field 1. It starts at the enum's zero, which no named member of Type
    /// uses (the lowest is Login = 100). A Packet made by the parameterless constructor therefore
    /// carries kind 0 until type is assigned.
    /// </summary>
    private Packet.Type _type = default(Packet.Type);
    /// <summary>
    /// Backing store for field 2. Zero equals the DefaultValue declared on the time property, so
    /// protobuf-net leaves a zero time off the wire. A reader that sees no field 2 keeps 0 here.
    /// </summary>
    private long _time = default(long);
    /// <summary>
    /// Backing store for field 3. It stays null until assigned, and a null array is not written at
    /// all.
    /// </summary>
    private byte[] _move;

    /// <summary>
    /// Holds the unknown-field buffer that protobuf-net attaches through IExtensible. It starts
    /// null, is created on demand by GetExtensionObject below, and is never read directly by this
    /// class.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// protobuf-net needs a parameterless constructor to create an empty Packet before filling its
    /// fields from the stream. type stays 0 until field 1 has been read.
    /// </summary>
    public Packet()
    {
    }

    /// <summary>
    /// Sets only the kind, leaving time at 0 and move null. A packet built this way serializes to
    /// field 1 alone unless the caller also fills the other two.
    /// </summary>
    public Packet(Packet.Type type)
    {
      _type = type;
    }

    // type

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Packet.Type type
    {
      // IsRequired on field 1 makes protobuf-net write the kind every time, even for 0.
      // TwosComplement encodes it as a plain varint of the enum's integer, so UnitMove goes out as
      // 102.
      get { return _type; }
      // The setter stores any value cast to Type unchanged, including integers that match no
      // listed member.
      set { _type = value; }
    }

    // time

    [DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      // TwosComplement writes time as an ordinary varint rather than zigzag, so a negative time
      // takes ten bytes on the wire. A zero time is skipped entirely because of the DefaultValue
      // attribute above.
      get { return _time; }
      set { _time = value; }
    }

    // move

    [DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"move", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] move
    {
      // The bytes travel as a length-delimited field and are not interpreted here. The getter
      // returns the same array instance that was stored, so changes made to that array after
      // assignment show up in the packet.
      get { return _move; }
      set { _move = value; }
    }
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
    /// Extensible.GetExtensionObject takes the field by ref so it can create the buffer and store
    /// it back into extensionObject when createIfMissing is true. With false it returns whatever is
    /// already there, which may be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Values of this enum are what travel in field 1. Each member with a ProtoEnum attribute has a
    /// distinct number from 100 to 300. The numbers skip some ranges: nothing is defined for 115
    /// through 119, 129, 130, 132 or 133.
    /// </summary>
    [ProtoContract(Name = @"Type")]
    public enum Type
    {
      /// <summary>
      /// Login and LoginResult (101) show a pairing that recurs through the list: a kind followed
      /// by a Result kind one number higher. UseItem 121 and UseItemResult 122 follow the same
      /// pattern.
      /// </summary>
      [ProtoEnum(Name = @"Login", Value = 100)]
      Login = 100,
      [ProtoEnum(Name = @"LoginResult", Value = 101)]
      LoginResult = 101,
      [ProtoEnum(Name = @"UnitMove", Value = 102)]
      UnitMove = 102,
      [ProtoEnum(Name = @"UnitJoined", Value = 103)]
      UnitJoined = 103,
      [ProtoEnum(Name = @"UnitLeft", Value = 104)]
      UnitLeft = 104,
      [ProtoEnum(Name = @"WelcomeField", Value = 105)]
      WelcomeField = 105,
      /// <summary>
      /// Ping 106 is a different number from SyncPing 177 and SyncPong 178 further down. The alias
      /// PING below maps to 106, while PONG and SYNC_PONG both map to 178.
      /// </summary>
      [ProtoEnum(Name = @"Ping", Value = 106)]
      Ping = 106,
      [ProtoEnum(Name = @"ShotSkill", Value = 107)]
      ShotSkill = 107,
      [ProtoEnum(Name = @"UnitUpdated", Value = 108)]
      UnitUpdated = 108,
      [ProtoEnum(Name = @"UnitAttacked", Value = 109)]
      UnitAttacked = 109,
      [ProtoEnum(Name = @"UnitSpawned", Value = 110)]
      UnitSpawned = 110,
      [ProtoEnum(Name = @"Say", Value = 111)]
      Say = 111,
      [ProtoEnum(Name = @"EventTouched", Value = 112)]
      EventTouched = 112,
      /// <summary>
      /// UnitMoveShort2 (113) is numbered well before UnitMoveShort (288). The alias UNIT_MOVED2
      /// gives 113 and UNIT_MOVED_SHORT gives 288, so the two names select different wire values.
      /// </summary>
      [ProtoEnum(Name = @"UnitMoveShort2", Value = 113)]
      UnitMoveShort2 = 113,
      [ProtoEnum(Name = @"SkillAttacked", Value = 114)]
      SkillAttacked = 114,
      /// <summary>
      /// Numbering resumes at 120 here after the gap from 115 to 119.
      /// </summary>
      [ProtoEnum(Name = @"HitByUnit", Value = 120)]
      HitByUnit = 120,
      [ProtoEnum(Name = @"UseItem", Value = 121)]
      UseItem = 121,
      [ProtoEnum(Name = @"UseItemResult", Value = 122)]
      UseItemResult = 122,
      [ProtoEnum(Name = @"UnequipItem", Value = 123)]
      UnequipItem = 123,
      [ProtoEnum(Name = @"UnequipItemResult", Value = 124)]
      UnequipItemResult = 124,
      [ProtoEnum(Name = @"BuyItem", Value = 125)]
      BuyItem = 125,
      [ProtoEnum(Name = @"BuyItemResult", Value = 126)]
      BuyItemResult = 126,
      [ProtoEnum(Name = @"SellItem", Value = 127)]
      SellItem = 127,
      [ProtoEnum(Name = @"SellItemResult", Value = 128)]
      SellItemResult = 128,
      [ProtoEnum(Name = @"UpdateQuickSlot", Value = 131)]
      UpdateQuickSlot = 131,
      [ProtoEnum(Name = @"ShowCenterLabel", Value = 134)]
      ShowCenterLabel = 134,
      [ProtoEnum(Name = @"FieldUpdated", Value = 135)]
      FieldUpdated = 135,
      [ProtoEnum(Name = @"CreateAccount", Value = 136)]
      CreateAccount = 136,
      [ProtoEnum(Name = @"CreateAccountResult", Value = 137)]
      CreateAccountResult = 137,
      [ProtoEnum(Name = @"UpdatePushToken", Value = 138)]
      UpdatePushToken = 138,
      [ProtoEnum(Name = @"WelcomeRoom", Value = 139)]
      WelcomeRoom = 139,
      [ProtoEnum(Name = @"PlayerJoinedRoom", Value = 140)]
      PlayerJoinedRoom = 140,
      [ProtoEnum(Name = @"PlayerLeftRoom", Value = 141)]
      PlayerLeftRoom = 141,
      [ProtoEnum(Name = @"RoomStateChanged", Value = 142)]
      RoomStateChanged = 142,
      [ProtoEnum(Name = @"GetRooms", Value = 143)]
      GetRooms = 143,
      [ProtoEnum(Name = @"GetRoomsResult", Value = 144)]
      GetRoomsResult = 144,
      [ProtoEnum(Name = @"JoinRoom", Value = 145)]
      JoinRoom = 145,
      [ProtoEnum(Name = @"JoinRoomResult", Value = 146)]
      JoinRoomResult = 146,
      [ProtoEnum(Name = @"LeaveRoom", Value = 147)]
      LeaveRoom = 147,
      [ProtoEnum(Name = @"StartGame", Value = 148)]
      StartGame = 148,
      [ProtoEnum(Name = @"CreateRoom", Value = 149)]
      CreateRoom = 149,
      [ProtoEnum(Name = @"CreateRoomResult", Value = 150)]
      CreateRoomResult = 150,
      [ProtoEnum(Name = @"PlayerUpdated", Value = 151)]
      PlayerUpdated = 151,
      [ProtoEnum(Name = @"JoinEvent", Value = 152)]
      JoinEvent = 152,
      [ProtoEnum(Name = @"JoinEventResult", Value = 153)]
      JoinEventResult = 153,
      [ProtoEnum(Name = @"Rename", Value = 154)]
      Rename = 154,
      [ProtoEnum(Name = @"RenameResult", Value = 155)]
      RenameResult = 155,
      [ProtoEnum(Name = @"MakePublic", Value = 156)]
      MakePublic = 156,
      [ProtoEnum(Name = @"MakePublicResult", Value = 157)]
      MakePublicResult = 157,
      [ProtoEnum(Name = @"UnregisterClan", Value = 158)]
      UnregisterClan = 158,
      [ProtoEnum(Name = @"UnregisterClanResult", Value = 159)]
      UnregisterClanResult = 159,
      [ProtoEnum(Name = @"Alert", Value = 160)]
      Alert = 160,
      [ProtoEnum(Name = @"InviteClan", Value = 161)]
      InviteClan = 161,
      [ProtoEnum(Name = @"InviteClanResult", Value = 162)]
      InviteClanResult = 162,
      [ProtoEnum(Name = @"AcceptClanInvite", Value = 163)]
      AcceptClanInvite = 163,
      [ProtoEnum(Name = @"AcceptClanInviteResult", Value = 164)]
      AcceptClanInviteResult = 164,
      [ProtoEnum(Name = @"GetClan", Value = 165)]
      GetClan = 165,
      [ProtoEnum(Name = @"GetClanResult", Value = 166)]
      GetClanResult = 166,
      [ProtoEnum(Name = @"BanClanMember", Value = 167)]
      BanClanMember = 167,
      [ProtoEnum(Name = @"BanClanMemberResult", Value = 168)]
      BanClanMemberResult = 168,
      [ProtoEnum(Name = @"CreateClan", Value = 169)]
      CreateClan = 169,
      [ProtoEnum(Name = @"CreateClanResult", Value = 170)]
      CreateClanResult = 170,
      [ProtoEnum(Name = @"DestroyClan", Value = 171)]
      DestroyClan = 171,
      [ProtoEnum(Name = @"DestroyClanResult", Value = 172)]
      DestroyClanResult = 172,
      [ProtoEnum(Name = @"TrackPage", Value = 173)]
      TrackPage = 173,
      [ProtoEnum(Name = @"UpdateInfo", Value = 174)]
      UpdateInfo = 174,
      [ProtoEnum(Name = @"AdminCommand", Value = 175)]
      AdminCommand = 175,
      [ProtoEnum(Name = @"AdminCommandResult", Value = 176)]
      AdminCommandResult = 176,
      [ProtoEnum(Name = @"SyncPing", Value = 177)]
      SyncPing = 177,
      [ProtoEnum(Name = @"SyncPong", Value = 178)]
      SyncPong = 178,
      [ProtoEnum(Name = @"PlayerPingUpdated", Value = 179)]
      PlayerPingUpdated = 179,
      [ProtoEnum(Name = @"IncreaseClanMaxPlayers", Value = 180)]
      IncreaseClanMaxPlayers = 180,
      [ProtoEnum(Name = @"IncreaseClanMaxPlayersResult", Value = 181)]
      IncreaseClanMaxPlayersResult = 181,
      [ProtoEnum(Name = @"SetClanMemberAs", Value = 182)]
      SetClanMemberAs = 182,
      [ProtoEnum(Name = @"SetClanMemberAsResult", Value = 183)]
      SetClanMemberAsResult = 183,
      [ProtoEnum(Name = @"FireCustomEvent", Value = 184)]
      FireCustomEvent = 184,
      [ProtoEnum(Name = @"QueryBuyItem", Value = 185)]
      QueryBuyItem = 185,
      [ProtoEnum(Name = @"QueryBuyItemResult", Value = 186)]
      QueryBuyItemResult = 186,
      [ProtoEnum(Name = @"KickedByRoom", Value = 187)]
      KickedByRoom = 187,
      [ProtoEnum(Name = @"GetFriends", Value = 188)]
      GetFriends = 188,
      [ProtoEnum(Name = @"GetFriendsResult", Value = 189)]
      GetFriendsResult = 189,
      [ProtoEnum(Name = @"AddFriend", Value = 190)]
      AddFriend = 190,
      [ProtoEnum(Name = @"AddFriendResult", Value = 191)]
      AddFriendResult = 191,
      [ProtoEnum(Name = @"RemoveFriend", Value = 192)]
      RemoveFriend = 192,
      [ProtoEnum(Name = @"RemoveFriendResult", Value = 193)]
      RemoveFriendResult = 193,
      [ProtoEnum(Name = @"SetRecommendFriend", Value = 194)]
      SetRecommendFriend = 194,
      [ProtoEnum(Name = @"SetRecommendFriendResult", Value = 195)]
      SetRecommendFriendResult = 195,
      [ProtoEnum(Name = @"SetFriendComment", Value = 196)]
      SetFriendComment = 196,
      [ProtoEnum(Name = @"SetFriendCommentResult", Value = 197)]
      SetFriendCommentResult = 197,
      [ProtoEnum(Name = @"BuffAdded", Value = 198)]
      BuffAdded = 198,
      [ProtoEnum(Name = @"BuffRemoved", Value = 199)]
      BuffRemoved = 199,
      [ProtoEnum(Name = @"SetClanComment", Value = 200)]
      SetClanComment = 200,
      [ProtoEnum(Name = @"SetClanCommentResult", Value = 201)]
      SetClanCommentResult = 201,
      [ProtoEnum(Name = @"FollowFriend", Value = 202)]
      FollowFriend = 202,
      [ProtoEnum(Name = @"FollowFriendResult", Value = 203)]
      FollowFriendResult = 203,
      [ProtoEnum(Name = @"ReportPlayer", Value = 204)]
      ReportPlayer = 204,
      [ProtoEnum(Name = @"ReportPlayerResult", Value = 205)]
      ReportPlayerResult = 205,
      [ProtoEnum(Name = @"RoomSummaryChanged", Value = 206)]
      RoomSummaryChanged = 206,
      [ProtoEnum(Name = @"EquipOneShotSkill", Value = 207)]
      EquipOneShotSkill = 207,
      [ProtoEnum(Name = @"UpdatedGameOptions", Value = 208)]
      UpdatedGameOptions = 208,
      [ProtoEnum(Name = @"SendInviteRoom", Value = 209)]
      SendInviteRoom = 209,
      [ProtoEnum(Name = @"SendInviteRoomResult", Value = 210)]
      SendInviteRoomResult = 210,
      [ProtoEnum(Name = @"ToggleInviteRoomOption", Value = 211)]
      ToggleInviteRoomOption = 211,
      /// <summary>
      /// This member is declared out of numeric order, between 211 and 212. Every member sets its
      /// value explicitly, so source order has no effect on the numbers, and 212 through 215 follow
      /// it.
      /// </summary>
      [ProtoEnum(Name = @"ToggleAddFriendOption", Value = 216)]
      ToggleAddFriendOption = 216,
      [ProtoEnum(Name = @"DepositClanGameMoney", Value = 212)]
      DepositClanGameMoney = 212,
      [ProtoEnum(Name = @"DepositClanGameMoneyResult", Value = 213)]
      DepositClanGameMoneyResult = 213,
      [ProtoEnum(Name = @"ChangeClanMark", Value = 214)]
      ChangeClanMark = 214,
      [ProtoEnum(Name = @"ChangeClanMarkResult", Value = 215)]
      ChangeClanMarkResult = 215,
      [ProtoEnum(Name = @"ChangeClanMaster", Value = 217)]
      ChangeClanMaster = 217,
      [ProtoEnum(Name = @"ChangeClanMasterResult", Value = 218)]
      ChangeClanMasterResult = 218,
      [ProtoEnum(Name = @"PutItemTile", Value = 219)]
      PutItemTile = 219,
      [ProtoEnum(Name = @"ClearItemTiles", Value = 220)]
      ClearItemTiles = 220,
      [ProtoEnum(Name = @"VoteCustomMap", Value = 221)]
      VoteCustomMap = 221,
      [ProtoEnum(Name = @"VoteCustomMapResult", Value = 222)]
      VoteCustomMapResult = 222,
      [ProtoEnum(Name = @"IncreaseCustomMapSize", Value = 223)]
      IncreaseCustomMapSize = 223,
      [ProtoEnum(Name = @"IncreaseCustomMapSizeResult", Value = 224)]
      IncreaseCustomMapSizeResult = 224,
      [ProtoEnum(Name = @"ChangeCustomMapName", Value = 225)]
      ChangeCustomMapName = 225,
      [ProtoEnum(Name = @"ChangeCustomMapNameResult", Value = 226)]
      ChangeCustomMapNameResult = 226,
      [ProtoEnum(Name = @"SelectCustomMap", Value = 227)]
      SelectCustomMap = 227,
      [ProtoEnum(Name = @"SelectCustomMapResult", Value = 228)]
      SelectCustomMapResult = 228,
      [ProtoEnum(Name = @"Dialog", Value = 229)]
      Dialog = 229,
      [ProtoEnum(Name = @"DialogAnswer", Value = 230)]
      DialogAnswer = 230,
      [ProtoEnum(Name = @"DialogEnd", Value = 231)]
      DialogEnd = 231,
      [ProtoEnum(Name = @"ShowDamage", Value = 232)]
      ShowDamage = 232,
      [ProtoEnum(Name = @"WeaponUpgrade", Value = 233)]
      WeaponUpgrade = 233,
      [ProtoEnum(Name = @"WeaponUpgradeResult", Value = 234)]
      WeaponUpgradeResult = 234,
      [ProtoEnum(Name = @"RoomPlayerUpdated", Value = 235)]
      RoomPlayerUpdated = 235,
      [ProtoEnum(Name = @"SetCustomSetting", Value = 236)]
      SetCustomSetting = 236,
      [ProtoEnum(Name = @"EquipEmblem", Value = 237)]
      EquipEmblem = 237,
      [ProtoEnum(Name = @"EquipEmblemResult", Value = 238)]
      EquipEmblemResult = 238,
      [ProtoEnum(Name = @"GetEmblemAlert", Value = 239)]
      GetEmblemAlert = 239,
      [ProtoEnum(Name = @"RequestKickPlayer", Value = 240)]
      RequestKickPlayer = 240,
      [ProtoEnum(Name = @"KickPlayerVoteStart", Value = 241)]
      KickPlayerVoteStart = 241,
      [ProtoEnum(Name = @"NameCheck", Value = 242)]
      NameCheck = 242,
      [ProtoEnum(Name = @"NameCheckResult", Value = 243)]
      NameCheckResult = 243,
      [ProtoEnum(Name = @"RequestPostbox", Value = 244)]
      RequestPostbox = 244,
      [ProtoEnum(Name = @"RequestPostboxResult", Value = 245)]
      RequestPostboxResult = 245,
      [ProtoEnum(Name = @"RequestGetPost", Value = 246)]
      RequestGetPost = 246,
      [ProtoEnum(Name = @"RequestGetPostResult", Value = 247)]
      RequestGetPostResult = 247,
      [ProtoEnum(Name = @"SetGameSetting", Value = 248)]
      SetGameSetting = 248,
      [ProtoEnum(Name = @"SetGameSettingResult", Value = 249)]
      SetGameSettingResult = 249,
      [ProtoEnum(Name = @"MultiUnitJoined", Value = 250)]
      MultiUnitJoined = 250,
      [ProtoEnum(Name = @"StopSkill", Value = 251)]
      StopSkill = 251,
      [ProtoEnum(Name = @"ChangePlayerMode", Value = 252)]
      ChangePlayerMode = 252,
      [ProtoEnum(Name = @"GiftItem", Value = 253)]
      GiftItem = 253,
      [ProtoEnum(Name = @"GiftItemResult", Value = 254)]
      GiftItemResult = 254,
      [ProtoEnum(Name = @"LabQueryInfo", Value = 255)]
      LabQueryInfo = 255,
      [ProtoEnum(Name = @"LabQueryInfoResult", Value = 256)]
      LabQueryInfoResult = 256,
      [ProtoEnum(Name = @"LabRequest", Value = 257)]
      LabRequest = 257,
      [ProtoEnum(Name = @"LabResult", Value = 258)]
      LabResult = 258,
      [ProtoEnum(Name = @"QueryPlayer", Value = 259)]
      QueryPlayer = 259,
      [ProtoEnum(Name = @"QueryPlayerResult", Value = 260)]
      QueryPlayerResult = 260,
      [ProtoEnum(Name = @"ChangeClanName", Value = 261)]
      ChangeClanName = 261,
      [ProtoEnum(Name = @"ChangeClanNameResult", Value = 262)]
      ChangeClanNameResult = 262,
      [ProtoEnum(Name = @"ChangeAllowObservation", Value = 263)]
      ChangeAllowObservation = 263,
      [ProtoEnum(Name = @"RequestValidateApk", Value = 264)]
      RequestValidateApk = 264,
      [ProtoEnum(Name = @"RequestValidateApkResult", Value = 265)]
      RequestValidateApkResult = 265,
      [ProtoEnum(Name = @"SendConfession", Value = 266)]
      SendConfession = 266,
      [ProtoEnum(Name = @"SendConfessionResult", Value = 267)]
      SendConfessionResult = 267,
      [ProtoEnum(Name = @"AnswerConfession", Value = 268)]
      AnswerConfession = 268,
      [ProtoEnum(Name = @"AnswerConfessionResult", Value = 269)]
      AnswerConfessionResult = 269,
      [ProtoEnum(Name = @"InputCoupon", Value = 270)]
      InputCoupon = 270,
      [ProtoEnum(Name = @"InputCouponResult", Value = 271)]
      InputCouponResult = 271,
      [ProtoEnum(Name = @"CreateSubRoom", Value = 272)]
      CreateSubRoom = 272,
      [ProtoEnum(Name = @"JoinSecretSubRoom", Value = 273)]
      JoinSecretSubRoom = 273,
      [ProtoEnum(Name = @"ShowEffect", Value = 274)]
      ShowEffect = 274,
      [ProtoEnum(Name = @"SendSelectBestFriend", Value = 275)]
      SendSelectBestFriend = 275,
      [ProtoEnum(Name = @"SendSelectBestFriendResult", Value = 276)]
      SendSelectBestFriendResult = 276,
      [ProtoEnum(Name = @"AnswerBestFriend", Value = 277)]
      AnswerBestFriend = 277,
      [ProtoEnum(Name = @"AnswerBestFriendResult", Value = 278)]
      AnswerBestFriendResult = 278,
      [ProtoEnum(Name = @"PetRequest", Value = 279)]
      PetRequest = 279,
      [ProtoEnum(Name = @"PetResult", Value = 280)]
      PetResult = 280,
      [ProtoEnum(Name = @"PetUpdated", Value = 281)]
      PetUpdated = 281,
      [ProtoEnum(Name = @"PetRename", Value = 282)]
      PetRename = 282,
      [ProtoEnum(Name = @"PetRenameResult", Value = 283)]
      PetRenameResult = 283,
      [ProtoEnum(Name = @"OccupationState", Value = 284)]
      OccupationState = 284,
      [ProtoEnum(Name = @"SceneChange", Value = 285)]
      SceneChange = 285,
      [ProtoEnum(Name = @"PetNameColor", Value = 286)]
      PetNameColor = 286,
      [ProtoEnum(Name = @"PetNameColorResult", Value = 287)]
      PetNameColorResult = 287,
      [ProtoEnum(Name = @"UnitMoveShort", Value = 288)]
      UnitMoveShort = 288,
      [ProtoEnum(Name = @"ChatReport", Value = 289)]
      ChatReport = 289,
      [ProtoEnum(Name = @"ChatReportResult", Value = 290)]
      ChatReportResult = 290,
      [ProtoEnum(Name = @"SelfAttacked", Value = 291)]
      SelfAttacked = 291,
      [ProtoEnum(Name = @"SpecialActionRequest", Value = 292)]
      SpecialActionRequest = 292,
      [ProtoEnum(Name = @"SpecialAction", Value = 293)]
      SpecialAction = 293,
      [ProtoEnum(Name = @"CashLimit", Value = 294)]
      CashLimit = 294,
      [ProtoEnum(Name = @"CashLimitResult", Value = 295)]
      CashLimitResult = 295,
      [ProtoEnum(Name = @"LoginGame", Value = 296)]
      LoginGame = 296,
      [ProtoEnum(Name = @"LoginGameResult", Value = 297)]
      LoginGameResult = 297,
      [ProtoEnum(Name = @"FireMultiCustomEvent", Value = 298)]
      FireMultiCustomEvent = 298,
      /// <summary>
      /// This member is written in upper case with underscores, unlike its neighbours. The Name in
      /// its attribute uses the same spelling, so schema output shows it that way too.
      /// </summary>
      [ProtoEnum(Name = @"GET_COLLECT", Value = 299)]
      GET_COLLECT = 299,
      /// <summary>
      /// CustomLobbyEvent at 300 is the highest number in the enum. Each alias that follows reuses
      /// one of the values above, so none of them extends the range.
      /// </summary>
      [ProtoEnum(Name = @"CustomLobbyEvent", Value = 300)]
      CustomLobbyEvent = 300,
      /// <summary>
      /// From here on the members carry no ProtoEnum attribute, and each is set to an existing
      /// member, so they add names rather than values. Casting, comparing or switching on
      /// ADD_FRIEND behaves the same as on AddFriend (190). Because several names share one value,
      /// Enum.ToString and Enum.GetName may return either name for it. A switch also cannot list
      /// two names with the same value as separate case labels.
      /// </summary>
      ACCEPT_CLAN_INVITE_RESULT = AcceptClanInviteResult,
      ADD_FRIEND = AddFriend,
      ADD_FRIEND_RESULT = AddFriendResult,
      ANSWER_BEST_FRIEND = AnswerBestFriend,
      ANSWER_CONFESSION = AnswerConfession,
      BAN_CLAN_MEMBER = BanClanMember,
      BAN_CLAN_MEMBER_RESULT = BanClanMemberResult,
      /// <summary>
      /// BUYITEM and BUY_ITEM are two spellings of the same 125. UDP_BUY_ITEM_RESULT further down
      /// is another name for BuyItemResult 126.
      /// </summary>
      BUYITEM = BuyItem,
      BUY_ITEM = BuyItem,
      BUY_ITEM_RESULT = BuyItemResult,
      /// <summary>
      /// C2S_CUSTOM, C2S_KICK_PLAYER and FIRE_CUSTOM_EVENT all equal FireCustomEvent (184).
      /// KICK_REQUEST, further down, equals RequestKickPlayer (240) instead.
      /// </summary>
      C2S_CUSTOM = FireCustomEvent,
      C2S_KICK_PLAYER = FireCustomEvent,
      C2S_LEAVE_ROOM = LeaveRoom,
      C2S_MAKE_PUBLIC = MakePublic,
      C2S_START_GAME = StartGame,
      /// <summary>
      /// PetRequest (279) has four extra names: CG_REQUEST_PET, CS_LIVEMAP_UNIT, PET_REQ and
      /// PET_REQUEST all resolve to it.
      /// </summary>
      CG_REQUEST_PET = PetRequest,
      CHANGE_ALLOW_OBSERVATION = ChangeAllowObservation,
      CHANGE_CLAN_MARK = ChangeClanMark,
      CHANGE_CLAN_MARK_RESULT = ChangeClanMarkResult,
      CHANGE_CLAN_MASTER = ChangeClanMaster,
      CHANGE_CLAN_MASTER_RESULT = ChangeClanMasterResult,
      CHANGE_CLAN_NAME = ChangeClanName,
      CHANGE_CLAN_NAME_RESULT = ChangeClanNameResult,
      CHANGE_PLAYER_MODE = ChangePlayerMode,
      CHAT_REPORT = ChatReport,
      CHR_DIALOG_ANSWER = DialogAnswer,
      COUPON_RESULT = InputCouponResult,
      CREATE_ACCOUNT_REQUEST_EXT = CreateAccount,
      CREATE_ACCOUNT_RESULT = CreateAccountResult,
      CREATE_CLAN = CreateClan,
      CREATE_CLAN_RESULT = CreateClanResult,
      CREATE_ROOM = CreateRoom,
      CS_CUSTOM_EVENT = CustomLobbyEvent,
      CS_LIVEMAP_UNIT = PetRequest,
      CS_UNEQUIP_ITEM = UnequipItem,
      CS_USE_ITEM = UseItem,
      DEPOSIT_CLAN_GAMEMONEY = DepositClanGameMoney,
      DEPOSIT_CLAN_GAMEMONEY_RESULT = DepositClanGameMoneyResult,
      DESTROY_CLAN = DestroyClan,
      DESTROY_CLAN_RESULT = DestroyClanResult,
      EQUIP_EMBLEM = EquipEmblem,
      EVENT_TOUCHED = EventTouched,
      FIRE_CUSTOM_EVENT = FireCustomEvent,
      FOLLOW_FRIEND = FollowFriend,
      GET_CLAN = GetClan,
      /// <summary>
      /// GET_CLAN and GET_CLAN2_RQ are both GetClan (165), and GET_CLAN2_RS and GET_CLAN_RESULT are
      /// both GetClanResult (166). The _RQ and _RS names for friends and player queries below pair
      /// up the same way.
      /// </summary>
      GET_CLAN2_RQ = GetClan,
      GET_CLAN2_RS = GetClanResult,
      GET_CLAN_RESULT = GetClanResult,
      GET_COUPON = InputCoupon,
      /// <summary>
      /// GET_EMBLEM_UPDATE maps to UpdateInfo (174). It does not map to either emblem member,
      /// EquipEmblem 237 or GetEmblemAlert 239.
      /// </summary>
      GET_EMBLEM_UPDATE = UpdateInfo,
      GET_FRIENDS = GetFriends,
      GET_FRIENDS_RESULT = GetFriendsResult,
      GET_FRIENDS_RQ = GetFriends,
      GET_FRIENDS_RS = GetFriendsResult,
      INVITE_CLAN = InviteClan,
      INVITE_CLAN_RESULT = InviteClanResult,
      JOIN_EVENT = JoinEvent,
      JOIN_SECRET_SUB_ROOM = JoinSecretSubRoom,
      KICK_REQUEST = RequestKickPlayer,
      LAB_QUERY = LabQueryInfo,
      LAB_QUERY_ACK = LabQueryInfoResult,
      LAB_REQUEST = LabRequest,
      LAB_REQUEST_ACK = LabResult,
      LEAVE_ROOM = LeaveRoom,
      /// <summary>
      /// This long name is simply another spelling of SetGameSetting 248. Any comparison against it
      /// matches every SetGameSetting packet.
      /// </summary>
      LEGACY_OPTION_SAVE_BY_HOST_IN_ROOM = SetGameSetting,
      LOGIN = Login,
      LOGIN_RESULT = LoginResult,
      NAME_CHECK_REQUEST = NameCheck,
      NAME_CHECK_RESULT = NameCheckResult,
      PETRENAME = PetRename,
      PET_REQ = PetRequest,
      PET_REQUEST = PetRequest,
      PING = Ping,
      PLAYER_INFO_UPDATE = PlayerUpdated,
      PLAYER_PING_UPDATED = PlayerPingUpdated,
      PLAYER_WEAPON_UPGRADE = WeaponUpgrade,
      PONG = SyncPong,
      POSTBOX = RequestPostbox,
      POSTBOX_GET = RequestGetPost,
      /// <summary>
      /// QUERY_PLAYER, QUERY_PLAYER_REQUEST and QUERY_PLAYER_RQ are three names for 259.
      /// QUERY_PLAYER_RESULT and QUERY_PLAYER_RS both give 260.
      /// </summary>
      QUERY_PLAYER = QueryPlayer,
      QUERY_PLAYER_REQUEST = QueryPlayer,
      QUERY_PLAYER_RESULT = QueryPlayerResult,
      QUERY_PLAYER_RQ = QueryPlayer,
      QUERY_PLAYER_RS = QueryPlayerResult,
      REMOVE_FRIEND = RemoveFriend,
      REMOVE_FRIEND_RESULT = RemoveFriendResult,
      REPORT_PLAYER = ReportPlayer,
      /// <summary>
      /// REQUEST_ANNIVERSARY_PASSWORD and GET_COUPON both equal InputCoupon (270). COUPON_RESULT
      /// equals InputCouponResult (271).
      /// </summary>
      REQUEST_ANNIVERSARY_PASSWORD = InputCoupon,
      REQUEST_EQUIP_EMBLEM = EquipEmblem,
      REQUEST_GET_POST = RequestGetPost,
      REQUEST_VALIDATE_APK_RESULT = RequestValidateApkResult,
      REQ_CUSTOM_GET = SelectCustomMap,
      REQ_CUSTOM_INCREASE = IncreaseCustomMapSize,
      REQ_CUSTOM_SET = SetCustomSetting,
      REQ_EPTILE_TRIGGER = PutItemTile,
      REQ_STARTGAME = StartGame,
      /// <summary>
      /// REVIVE_AREA and EVENT_TOUCHED share EventTouched's 112. Code that tests for one of these
      /// names also matches packets built with the other.
      /// </summary>
      REVIVE_AREA = EventTouched,
      ROOM_PLAYER_UPDATED = RoomPlayerUpdated,
      ROOM_STATE_CHANGED = RoomStateChanged,
      SELF_ATTACKED = SelfAttacked,
      SEND_INVITE_ROOM = SendInviteRoom,
      SET_CLAN_COMMENT = SetClanComment,
      SET_CLAN_COMMENT_RESULT = SetClanCommentResult,
      SET_CLAN_MEMBER_AS = SetClanMemberAs,
      SET_CLAN_MEMBER_AS_RESULT = SetClanMemberAsResult,
      SET_FRIEND_COMMENT = SetFriendComment,
      SET_FRIEND_COMMENT_RESULT = SetFriendCommentResult,
      SET_MEMBER_AS = SetClanMemberAs,
      SET_RECOMMEND_FRIEND = SetRecommendFriend,
      SET_RECOMMEND_FRIEND_RESULT = SetRecommendFriendResult,
      SKILL_ATTACKED = SkillAttacked,
      SKILL_STOP = StopSkill,
      SPECIAL_ACTION_REQUEST = SpecialActionRequest,
      SYNC_PONG = SyncPong,
      TOGGLE_ADD_FRIEND_OPTION = ToggleAddFriendOption,
      TOGGLE_INVITE_ROOM_OPTION = ToggleInviteRoomOption,
      TRACK_PAGE = TrackPage,
      UDP_BUY_ITEM_RESULT = BuyItemResult,
      UNIT_ATTACKED = UnitAttacked,
      UNIT_MOVED_SHORT = UnitMoveShort,
      UNIT_MOVED2 = UnitMoveShort2,
      /// <summary>
      /// UNIT_STATE_CHANGED is another name for UnitMove (102), not a separate kind.
      /// </summary>
      UNIT_STATE_CHANGED = UnitMove,
      UNREGISTER_CLAN = UnregisterClan,
      UNREGISTER_CLAN_RESULT = UnregisterClanResult,
      /// <summary>
      /// UPDATE_MY_PLAYER and PLAYER_INFO_UPDATE both equal PlayerUpdated (151).
      /// </summary>
      UPDATE_MY_PLAYER = PlayerUpdated,
      UPDATE_PUSH_TOKEN = UpdatePushToken,
      USE_ITEM = UseItem,
      /// <summary>
      /// USE_SKILL_2 equals ShotSkill (107).
      /// </summary>
      USE_SKILL_2 = ShotSkill,
      /// <summary>
      /// This is the last alias. Enum.GetValues returns an entry for each alias as well, so
      /// iterating over Type yields repeated numbers, such as 279 five times.
      /// </summary>
      VOTE_CUSTOM_MAP = VoteCustomMap,
    }

  }
}

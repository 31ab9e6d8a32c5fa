/*
 * Declares protobuf-net message contracts for players, rooms, room listings and channels. Each
 * class maps private fields to properties tagged with field numbers, and those numbers fix the
 * binary wire layout. TPlayer gathers the per-topic player sections as optional nested messages.
 * TRoom holds lists of TPlayer, lists of TDefenseRecord and an optional TRoomCustom, so
 * serializing a room walks down through every player record it contains. Scalar fields start at
 * their type default or an empty string and carry a matching DefaultValue, so unset values are
 * left off the wire and read back as those defaults. Every class implements IExtensible, so fields
 * with unknown tags survive a deserialize-and-reserialize round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace sylefen
{
  /// <summary>
  /// Per-player statistics block carried as tag 6 of TPlayer. All six fields are optional, so a
  /// freshly constructed instance serializes to zero bytes until some field holds a non-default
  /// value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TPlayerDetailInfo")]
  public class TPlayerDetailInfo : global::ProtoBuf.IExtensible
  {
        /// <summary>
        /// Starts as an empty string rather than null to match the DefaultValue("") on the comment
        /// property. An unset comment is therefore omitted when writing and reads back as empty,
        /// not null.
        /// </summary>
        private string _comment = string.Empty;
    private int _oniKill = default(int);
    private int _humanKill = default(int);
    private int _survival = default(int);
    private int _rank = default(int);
    private int _ladderRank = default(int);
    /// <summary>
    /// Stores fields read from the wire whose tags this class does not declare. It stays null until
    /// GetExtensionObject is called with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public TPlayerDetailInfo() {}

    /// <summary>
    /// TwosComplement writes the int as a plain varint. A value of 0 is skipped because it equals
    /// the default. A value of 300 takes key byte 0x08 plus the two value bytes 0xAC 0x02. Any
    /// negative value, such as -1, is sign-extended to ten value bytes, so these fields stay
    /// compact only while non-negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oniKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int oniKill
    {
      get { return _oniKill; }
      set { _oniKill = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"humanKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int humanKill
    {
      get { return _humanKill; }
      set { _humanKill = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"survival", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int survival
    {
      get { return _survival; }
      set { _survival = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ladderRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int ladderRank
    {
      get { return _ladderRank; }
      set { _ladderRank = value; }
    }
    /// <summary>
    /// Declared first among the fields but written last, because protobuf-net orders output by tag
    /// number and tag 6 follows the five integers. Reordering fields or properties in the class
    /// changes nothing on the wire, but changing a tag number breaks compatibility with data
    /// already written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string comment
    {
      get { return _comment; }
      set { _comment = value; }
    }
    /// <summary>
    /// Explicit IExtensible implementation that lazily creates the extension store through the ref
    /// to extensionObject. With createIfMissing false it returns whatever is stored, which is null
    /// when nothing has been created yet.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Clan section of a player, carried as tag 7 of TPlayer. The three ints follow the same varint
  /// encoding and default-omission rules as the statistics block, so an instance with all zeros
  /// serializes to nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TPlayerClan")]
  public class TPlayerClan : global::ProtoBuf.IExtensible
  {
        private int _depositGameMoney = default(int);
    private int _role = default(int);
    private int _depositScore = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public TPlayerClan() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"depositGameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int depositGameMoney
    {
      get { return _depositGameMoney; }
      set { _depositGameMoney = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int role
    {
      get { return _role; }
      set { _role = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"depositScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int depositScore
    {
      get { return _depositScore; }
      set { _depositScore = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Friend section, carried as tag 8 of TPlayer, pairing a flag with a name string. Both start at
  /// values that are not written: false and the empty string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TPlayerFriend")]
  public class TPlayerFriend : global::ProtoBuf.IExtensible
  {
        private bool _biFriend = default(bool);
    private string _coupleName = string.Empty;
    private global::ProtoBuf.IExtension extensionObject;

    public TPlayerFriend() {}

    /// <summary>
    /// A bool with DataFormat.Default goes out as a one-byte varint when true. It is omitted when
    /// false because false matches its DefaultValue, so a reader cannot tell an explicit false from
    /// an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"biFriend", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool biFriend
    {
      get { return _biFriend; }
      set { _biFriend = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"coupleName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string coupleName
    {
      get { return _coupleName; }
      set { _coupleName = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Progression section, carried as tag 9 of TPlayer, holding five independent ints. Nothing here
  /// derives or checks one against another, such as exp against maxExp or baseExp. Any relation
  /// among them must be kept by the code that fills them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TPlayerRPG")]
  public class TPlayerRPG : global::ProtoBuf.IExtensible
  {
        private int _level = default(int);
    private int _exp = default(int);
    private int _weaponLevel = default(int);
    private int _baseExp = default(int);
    private int _maxExp = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public TPlayerRPG() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weaponLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int weaponLevel
    {
      get { return _weaponLevel; }
      set { _weaponLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"baseExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int baseExp
    {
      get { return _baseExp; }
      set { _baseExp = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxExp
    {
      get { return _maxExp; }
      set { _maxExp = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Top-level player record: a long id plus eight optional nested sections at tags 2 to 9, each
  /// null until assigned or read from the wire. A null section is not written, so a sender can
  /// transmit only the sections it fills. The receiver then sees null for every section left out,
  /// so an access such as player.rpg.level needs a null check first.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TPlayer")]
  public class TPlayer : global::ProtoBuf.IExtensible
  {
        /// <summary>
        /// Encoded as a 64-bit varint. An id of 0 equals the default and is not written, so 0
        /// cannot be told apart from an id that was never set.
        /// </summary>
        private long _id = default(long);
    private TPlayerPublic _public = null;
    private TPlayerPrivate _private = null;
    private TPlayerGame _game = null;
    private TPlayerGameResult _gameResult = null;
    private TPlayerDetailInfo _detailInfo = null;
    private TPlayerClan _clan = null;
    private TPlayerFriend _friend = null;
    private TPlayerRPG _rpg = null;
    private global::ProtoBuf.IExtension extensionObject;

    public TPlayer() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The property names public and private are C# keywords, hence the @ prefix. The contract Name
    /// keeps the plain words, while the binary form identifies these members only by tags 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"public", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerPublic @public
    {
      get { return _public; }
      set { _public = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"private", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerPrivate @private
    {
      get { return _private; }
      set { _private = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"game", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerGame game
    {
      get { return _game; }
      set { _game = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gameResult", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerGameResult gameResult
    {
      get { return _gameResult; }
      set { _gameResult = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"detailInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerDetailInfo detailInfo
    {
      get { return _detailInfo; }
      set { _detailInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerClan clan
    {
      get { return _clan; }
      set { _clan = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerFriend friend
    {
      get { return _friend; }
      set { _friend = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rpg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TPlayerRPG rpg
    {
      get { return _rpg; }
      set { _rpg = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry in a room's defenseRecords list, holding a members string, round, a float time,
  /// rank, a mine flag and score. The tag order puts members first even though its backing field is
  /// declared fourth.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TDefenseRecord")]
  public class TDefenseRecord : global::ProtoBuf.IExtensible
  {
        private int _round = default(int);
    private float _time = default(float);
    private int _rank = default(int);
    private string _members = string.Empty;
    private bool _mine = default(bool);
    private int _score = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public TDefenseRecord() {}

    /// <summary>
    /// members is a single string rather than a repeated field. The contract sends it as one
    /// length-prefixed value and leaves its inner format to the code that builds and reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string members
    {
      get { return _members; }
      set { _members = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int round
    {
      get { return _round; }
      set { _round = value; }
    }
    /// <summary>
    /// FixedSize makes the float a 32-bit fixed field: key byte 0x1D (tag 3, wire type 5) followed
    /// by four little-endian IEEE 754 bytes. Every non-zero time therefore costs five bytes
    /// regardless of magnitude, while 0.0 matches the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float time
    {
      get { return _time; }
      set { _time = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mine", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool mine
    {
      get { return _mine; }
      set { _mine = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Full room state: scalar settings, the player and observer rosters as repeated TPlayer
  /// messages, score and per-mode integer lists, defense records and an optional TRoomCustom.
  /// Serializing a room also serializes every contained TPlayer with all of its non-null sections.
  /// Message size therefore grows with both roster length and how much of each player is filled in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRoom")]
  public class TRoom : global::ProtoBuf.IExtensible
  {
        private long _id = default(long);
    /// <summary>
    /// The full secret text is carried here, while TRoomStub exposes only a hasSecret flag. An
    /// empty string equals the default and is not written.
    /// </summary>
    private string _secret = string.Empty;
    private string _name = string.Empty;
    private int _state = default(int);
    private int _maxPlayers = default(int);
    private int _mode = default(int);
    /// <summary>
    /// Repeated fields are readonly and initialized inline, so they are never null. protobuf-net
    /// fills them through the getter. When data is merged into an existing room it appends to these
    /// lists instead of replacing them, so code reusing an instance must clear the lists first.
    /// </summary>
    private readonly List<TPlayer> _players = new List<TPlayer>();
    private long _masterPlayerID = default(long);
    private int _round = default(int);
    private int _maxRound = default(int);
    private int _timer = default(int);
    private int _winnerTeam = default(int);
    private readonly List<int> _scores = new List<int>();
    private readonly List<TDefenseRecord> _defenseRecords = new List<TDefenseRecord>();
    private bool _enableItemTile = default(bool);
    private long _creatorID = default(long);
    private int _voteCount = default(int);
    private TRoomCustom _custom = null;
    private int _selectedMap = default(int);
    private readonly List<int> _modeRounds = new List<int>();
    private readonly List<int> _modeMaps = new List<int>();
    private readonly List<TPlayer> _observers = new List<TPlayer>();
    private bool _allowObservation = default(bool);
    private readonly List<long> _couplePairs = new List<long>();
    private bool _isSubRoom = default(bool);
    /// <summary>
    /// curPlayersCount is a separately stored int. Nothing in this class computes it from
    /// players.Count, so the two agree only if the code that sets them keeps them in step.
    /// </summary>
    private int _curPlayersCount = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public TRoom() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"secret", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string secret
    {
      get { return _secret; }
      set { _secret = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxPlayers
    {
      get { return _maxPlayers; }
      set { _maxPlayers = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    /// <summary>
    /// Getter-only property with no DefaultValue. An empty list writes nothing. Each TPlayer
    /// element is written as its own length-delimited tag 7 entry in list order, and that order is
    /// kept on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TPlayer> players
    {
      get { return _players; }
    }
  
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"masterPlayerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long masterPlayerID
    {
      get { return _masterPlayerID; }
      set { _masterPlayerID = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int round
    {
      get { return _round; }
      set { _round = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRound
    {
      get { return _maxRound; }
      set { _maxRound = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"timer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int timer
    {
      get { return _timer; }
      set { _timer = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"winnerTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int winnerTeam
    {
      get { return _winnerTeam; }
      set { _winnerTeam = value; }
    }
    /// <summary>
    /// Repeated ints without IsPacked are written unpacked, one key byte and one varint per
    /// element. For example, scores {3, 0, -1} costs 2 + 2 + 11 bytes. List elements are written
    /// even when zero, and a negative element takes ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> scores
    {
      get { return _scores; }
    }
  
    /// <summary>
    /// Defense records keep insertion order. As with players, deserializing into a room that
    /// already has entries adds to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, Name=@"defenseRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TDefenseRecord> defenseRecords
    {
      get { return _defenseRecords; }
    }
  
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"enableItemTile", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool enableItemTile
    {
      get { return _enableItemTile; }
      set { _enableItemTile = value; }
    }
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"creatorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long creatorID
    {
      get { return _creatorID; }
      set { _creatorID = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"voteCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int voteCount
    {
      get { return _voteCount; }
      set { _voteCount = value; }
    }
    /// <summary>
    /// Optional nested settings message that stays null unless set, so code reading
    /// custom.maxPlayers must check it first. Its maxPlayers is a separate value from the room's
    /// own maxPlayers at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"custom", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public TRoomCustom custom
    {
      get { return _custom; }
      set { _custom = value; }
    }
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"selectedMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int selectedMap
    {
      get { return _selectedMap; }
      set { _selectedMap = value; }
    }
    /// <summary>
    /// modeRounds and modeMaps are two independent repeated int fields. The contract does not tie
    /// their lengths or indices together, so any position-by-position pairing must be kept by the
    /// code that fills them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"modeRounds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> modeRounds
    {
      get { return _modeRounds; }
    }
  
    [global::ProtoBuf.ProtoMember(21, Name=@"modeMaps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> modeMaps
    {
      get { return _modeMaps; }
    }
  
    /// <summary>
    /// Observers reuse the full TPlayer message, so each observer can carry the same optional
    /// sections as a player. The list is separate from players and uses its own tag 22.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, Name=@"observers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TPlayer> observers
    {
      get { return _observers; }
    }
  
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"allowObservation", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool allowObservation
    {
      get { return _allowObservation; }
      set { _allowObservation = value; }
    }
    /// <summary>
    /// Repeated long values written unpacked as 64-bit varints at tag 24. The list is flat, so any
    /// grouping of its entries is not expressed in the wire format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, Name=@"couplePairs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<long> couplePairs
    {
      get { return _couplePairs; }
    }
  
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"isSubRoom", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSubRoom
    {
      get { return _isSubRoom; }
      set { _isSubRoom = value; }
    }
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"curPlayersCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int curPlayersCount
    {
      get { return _curPlayersCount; }
      set { _curPlayersCount = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Lightweight listing entry for a room. It keeps the id, name, counts and flags but holds no
  /// TPlayer objects and no secret text, so a collection of stubs stays small compared with full
  /// TRoom messages. Nothing here builds a stub from a TRoom; that copying is left to callers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRoomStub")]
  public class TRoomStub : global::ProtoBuf.IExtensible
  {
        private long _id = default(long);
    private string _name = string.Empty;
    /// <summary>
    /// Only a flag is kept; the secret string itself is not part of this message.
    /// </summary>
    private bool _hasSecret = default(bool);
    /// <summary>
    /// players here is an int count at tag 4, whereas TRoom has a players list at tag 7, so the
    /// same name has different types in the two messages.
    /// </summary>
    private int _players = default(int);
    private int _maxPlayers = default(int);
    private int _mode = default(int);
    private bool _isVIP = default(bool);
    private int _voteCount = default(int);
    private string _originMasterName = string.Empty;
    private bool _isEvent = default(bool);
    private global::ProtoBuf.IExtension extensionObject;

    public TRoomStub() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hasSecret", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasSecret
    {
      get { return _hasSecret; }
      set { _hasSecret = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int players
    {
      get { return _players; }
      set { _players = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxPlayers
    {
      get { return _maxPlayers; }
      set { _maxPlayers = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isVIP", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isVIP
    {
      get { return _isVIP; }
      set { _isVIP = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"voteCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int voteCount
    {
      get { return _voteCount; }
      set { _voteCount = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"originMasterName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string originMasterName
    {
      get { return _originMasterName; }
      set { _originMasterName = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isEvent", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isEvent
    {
      get { return _isEvent; }
      set { _isEvent = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Optional custom-room settings attached to TRoom at tag 18. desc is the only string; the rest
  /// are ints and one bool, and all are omitted when left at their defaults.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TRoomCustom")]
  public class TRoomCustom : global::ProtoBuf.IExtensible
  {
        private string _desc = string.Empty;
    private int _maxPlayers = default(int);
    private int _humanSight = default(int);
    private bool _allowArrow = default(bool);
    private int _gameMode = default(int);
    private int _gameTime = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public TRoomCustom() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxPlayers
    {
      get { return _maxPlayers; }
      set { _maxPlayers = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"humanSight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int humanSight
    {
      get { return _humanSight; }
      set { _humanSight = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"allowArrow", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool allowArrow
    {
      get { return _allowArrow; }
      set { _allowArrow = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gameMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gameMode
    {
      get { return _gameMode; }
      set { _gameMode = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gameTime
    {
      get { return _gameTime; }
      set { _gameTime = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Channel descriptor made of a type code, a name and a server id, all optional and omitted at
  /// their defaults.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TChannel")]
  public class TChannel : global::ProtoBuf.IExtensible
  {
        private int _type = default(int);
    private string _name = string.Empty;
    private int _serverID = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public TChannel() {}

    /// <summary>
    /// No property here uses eType: type is stored as a plain int, so comparisons need a cast, such
    /// as type == (int)TChannel.eType.EVENT, which matches a stored 1. A freshly created channel
    /// has type 0, which no eType member names.
    /// </summary>
    public enum eType
    {
      EVENT = 1,
    }

    /// <summary>
    /// Because the field is an int rather than eType, any integer is accepted and round-trips
    /// unchanged, including values outside eType.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"serverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int serverID
    {
      get { return _serverID; }
      set { _serverID = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

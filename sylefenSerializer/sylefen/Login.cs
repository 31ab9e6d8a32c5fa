/*
 * Defines the protobuf-net message a client sends to log in: credentials, version numbers, device
 * and option data, a string list and several flags, each tied to a fixed field tag. protobuf-net
 * reads and writes it through the ProtoMember attributes, so the tag numbers, not the property
 * names or their order, decide the wire layout. The first three members are required and are
 * written without a default check. The rest are optional and are left out while they equal their
 * declared default. Fields with unknown tags met while reading are kept in the extension object,
 * so a read-then-write round trip does not drop them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    /// <summary>
    /// ProtoContract marks the type for protobuf-net. Serializable separately opts it into .NET
    /// runtime serialization, which works on the private fields and ignores these attributes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Login")]
    public class Login : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so it stays null until set, unlike the optional strings below, which
        /// start as empty strings.
        /// </summary>
        private string _userID;
        /// <summary>
        /// With IsRequired set, protobuf-net writes this member without comparing it to a default.
        /// The optional members below are skipped whenever they equal their DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        private string _password;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        private int _clientVersion;
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before the varint step: 0 becomes 0, -1
        /// becomes 1, 1 becomes 2 and -2 becomes 3. Small negative numbers therefore stay one byte
        /// instead of the ten bytes a plain negative int32 varint takes. Changing the format breaks
        /// peers that decode this tag as ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"clientVersion", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int clientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue agree, so protobuf-net skips an empty string. A reader
        /// that finds no tag 4 keeps this initial value, and both sides end up with an empty
        /// string.
        /// </summary>
        private string _deviceID = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"deviceID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string deviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }
        /// <summary>
        /// The list has no setter, so protobuf-net fills it by adding to the instance the getter
        /// returns, and merging into an existing object appends rather than replaces. It writes one
        /// tag-5 entry per element, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _cheats = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(5, Name = @"cheats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> cheats
        {
            get { return _cheats; }
        }
        /// <summary>
        /// No initializer is needed because the field's implicit zero already matches the
        /// DefaultValue of 0.
        /// </summary>
        private int _clientOS;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"clientOS", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int clientOS
        {
            get { return _clientOS; }
            set { _clientOS = value; }
        }
        private bool _loginByInvite = default(bool);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"loginByInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool loginByInvite
        {
            get { return _loginByInvite; }
            set { _loginByInvite = value; }
        }
        private string _xigncodeCookie = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"xigncodeCookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string xigncodeCookie
        {
            get { return _xigncodeCookie; }
            set { _xigncodeCookie = value; }
        }
        private bool _registerLadderID = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"registerLadderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool registerLadderID
        {
            get { return _registerLadderID; }
            set { _registerLadderID = value; }
        }
        private int _accountType = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"accountType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int accountType
        {
            get { return _accountType; }
            set { _accountType = value; }
        }
        private int _patchVersion = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"patchVersion", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int patchVersion
        {
            get { return _patchVersion; }
            set { _patchVersion = value; }
        }
        /// <summary>
        /// Nested message. Null means tag 12 is absent, and a null value is not written.
        /// </summary>
        private TGameOptions _options = null;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TGameOptions options
        {
            get { return _options; }
            set { _options = value; }
        }
        private string _email = string.Empty;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        private int _loginServerStep = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"loginServerStep", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int loginServerStep
        {
            get { return _loginServerStep; }
            set { _loginServerStep = value; }
        }
        private int _loginServerID = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"loginServerID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int loginServerID
        {
            get { return _loginServerID; }
            set { _loginServerID = value; }
        }
        private string _loginAuthenToken = string.Empty;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"loginAuthenToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string loginAuthenToken
        {
            get { return _loginAuthenToken; }
            set { _loginAuthenToken = value; }
        }
        private bool _changeChannel = default(bool);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"changeChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool changeChannel
        {
            get { return _changeChannel; }
            set { _changeChannel = value; }
        }
        private bool _please = default(bool);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"please", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool please
        {
            get { return _please; }
            set { _please = value; }
        }
        /// <summary>
        /// Lazily created store for fields whose tags this class does not declare.
        /// GetExtensionObject creates it only when createIfMissing is true, which protobuf-net asks
        /// for when it meets such a field while reading.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

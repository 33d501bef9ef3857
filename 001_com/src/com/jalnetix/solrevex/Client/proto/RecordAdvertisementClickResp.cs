/*
 * Declares protobuf-net message contracts for the client: a response carrying a code, account
 * data, shop items, app descriptions with their servers, question and answer pairs, a typed byte
 * payload, and areas holding nodes. Each property is bound to a fixed field tag through
 * ProtoMember, and the protobuf-net serializer does all reading and writing by reflecting over
 * these attributes. Nesting is the only link between the classes: AppInfo owns a list of
 * AppServerInfo and AreaInfo owns a list of NodeInfo. Each class keeps an extension slot, so
 * fields with tags it does not declare are kept on read and written out again.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
namespace com.jalnetix.solrevex.Client.proto {
    /// <summary>
    /// One required field. Because IsRequired is set, protobuf-net writes code even when it is 0,
    /// so the peer always receives an explicit value.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RecordAdvertisementClickResp")]
    public class RecordAdvertisementClickResp : IExtensible {

        private int _code;

        /// <summary>
        /// Storage for fields with tags this contract does not declare. It is filled only through
        /// the IExtensible call below and stays null until the serializer first needs it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement is the plain varint encoding. Small non-negative codes take one or two
        /// bytes, but a negative int is sign-extended and always takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
        public int code {
            get => _code;
            set => _code = value;
        }

        /// <summary>
        /// Explicit interface implementation, so the method is only reachable through an
        /// IExtensible reference. Extensible.GetExtensionObject creates the backing object lazily
        /// when createIfMissing is true and otherwise may return null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// All five fields are required, so each is written on every serialize, including a zero userId
    /// or registTime. Null strings cannot be written as required values.
    /// </summary>
    [Serializable, ProtoContract(Name=@"AccountInfo")]
    public class AccountInfo : IExtensible {

        /// <summary>
        /// A long encoded as a varint. Any negative value costs ten bytes, the same as for the int
        /// fields.
        /// </summary>
        private long _userId;

        private string _pwd;

        private string _authToken;

        private long _registTime;

        private string _inviteCode;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
        public long userId {
            get => _userId;
            set => _userId = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"pwd", DataFormat = DataFormat.Default)]
        public string pwd {
            get => _pwd;
            set => _pwd = value;
        }

        [ProtoMember(3, IsRequired = true, Name=@"authToken", DataFormat = DataFormat.Default)]
        public string authToken {
            get => _authToken;
            set => _authToken = value;
        }

        [ProtoMember(4, IsRequired = true, Name=@"registTime", DataFormat = DataFormat.TwosComplement)]
        public long registTime {
            get => _registTime;
            set => _registTime = value;
        }

        [ProtoMember(5, IsRequired = true, Name=@"inviteCode", DataFormat = DataFormat.Default)]
        public string inviteCode {
            get => _inviteCode;
            set => _inviteCode = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags run 1, 2, 3, then 5, 6, 7. Tag numbers, not property order or names, identify fields on
    /// the wire, so changing one breaks compatibility with the peer.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ShopItemInfo")]
    public class ShopItemInfo : IExtensible {

        private int _itemId;

        private string _name;

        private int _price;

        /// <summary>
        /// The initializer matches the DefaultValue("") on desc. When field 5 is absent from the
        /// wire, the property therefore reads as an empty string rather than null.
        /// </summary>
        private string _desc = "";

        private string _icon_id = "";

        private int _effectDay;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId {
            get => _itemId;
            set => _itemId = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
        public string name {
            get => _name;
            set => _name = value;
        }

        [ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = DataFormat.TwosComplement)]
        public int price {
            get => _price;
            set => _price = value;
        }

        /// <summary>
        /// For an optional member with DefaultValue, protobuf-net skips writing it when the value
        /// equals that default. For example, desc set to "" produces no bytes for tag 5, and the
        /// reader falls back to the initializer.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string desc {
            get => _desc;
            set => _desc = value;
        }

        [ProtoMember(6, IsRequired = false, Name=@"icon_id", DataFormat = DataFormat.Default), DefaultValue("")]
        public string icon_id {
            get => _icon_id;
            set => _icon_id = value;
        }

        /// <summary>
        /// The default is 0, and the backing field's implicit value is also 0. An effectDay of 0 is
        /// therefore never sent, and a missing tag 7 reads back as 0.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"effectDay", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int effectDay {
            get => _effectDay;
            set => _effectDay = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Four fields are required (appId, nikeName, iconId, channel). The other string fields are
    /// optional with an empty-string default, and each is initialized to "" so absent and empty
    /// look the same to callers.
    /// </summary>
    [Serializable, ProtoContract(Name=@"AppInfo")]
    public class AppInfo : IExtensible {

        private int _appId;

        private string _nikeName;

        /// <summary>
        /// Same pattern as the other optional strings here: the initializer and DefaultValue must
        /// stay equal. Otherwise, an unsent value would read back differently from the one that was
        /// skipped.
        /// </summary>
        private string _reserveNikeName = "";

        private string _iconId;

        private string _backGroundId = "";

        private string _type = "";

        private string _desc = "";

        private string _channel;

        private string _packageName = "";

        private string _whiteUrl = "";

        private string _score = "";

        private string _downloadCount = "";

        private string _downloadAddress = "";

        /// <summary>
        /// The list is created once and never replaced. Callers add to it rather than assigning a
        /// new list, and the serializer fills it the same way.
        /// </summary>
        private readonly List<AppServerInfo> _appServerInfos = new List<AppServerInfo>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name=@"appId", DataFormat = DataFormat.TwosComplement)]
        public int appId {
            get => _appId;
            set => _appId = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"nikeName", DataFormat = DataFormat.Default)]
        public string nikeName {
            get => _nikeName;
            set => _nikeName = value;
        }

        [ProtoMember(3, IsRequired = false, Name=@"reserveNikeName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string reserveNikeName {
            get => _reserveNikeName;
            set => _reserveNikeName = value;
        }

        [ProtoMember(4, IsRequired = true, Name=@"iconId", DataFormat = DataFormat.Default)]
        public string iconId {
            get => _iconId;
            set => _iconId = value;
        }

        [ProtoMember(5, IsRequired = false, Name=@"backGroundId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string backGroundId {
            get => _backGroundId;
            set => _backGroundId = value;
        }

        [ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = DataFormat.Default), DefaultValue("")]
        public string type {
            get => _type;
            set => _type = value;
        }

        [ProtoMember(7, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string desc {
            get => _desc;
            set => _desc = value;
        }

        [ProtoMember(8, IsRequired = true, Name=@"channel", DataFormat = DataFormat.Default)]
        public string channel {
            get => _channel;
            set => _channel = value;
        }

        [ProtoMember(9, IsRequired = false, Name=@"packageName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string packageName {
            get => _packageName;
            set => _packageName = value;
        }

        [ProtoMember(10, IsRequired = false, Name=@"whiteUrl", DataFormat = DataFormat.Default), DefaultValue("")]
        public string whiteUrl {
            get => _whiteUrl;
            set => _whiteUrl = value;
        }

        [ProtoMember(11, IsRequired = false, Name=@"score", DataFormat = DataFormat.Default), DefaultValue("")]
        public string score {
            get => _score;
            set => _score = value;
        }

        [ProtoMember(12, IsRequired = false, Name=@"downloadCount", DataFormat = DataFormat.Default), DefaultValue("")]
        public string downloadCount {
            get => _downloadCount;
            set => _downloadCount = value;
        }

        [ProtoMember(13, IsRequired = false, Name=@"downloadAddress", DataFormat = DataFormat.Default), DefaultValue("")]
        public string downloadAddress {
            get => _downloadAddress;
            set => _downloadAddress = value;
        }

        /// <summary>
        /// A repeated field with a getter only, so protobuf-net appends each decoded AppServerInfo
        /// to the existing list. Deserializing into an already populated instance adds to the items
        /// it holds.
        /// </summary>
        [ProtoMember(14, Name=@"appServerInfos", DataFormat = DataFormat.Default)]
        public List<AppServerInfo> appServerInfos {
            get => _appServerInfos;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// serverId and serverName are required. Ip, Port and ZoneIndex use tags 4 to 6 as
    /// auto-properties, and supportMode is a repeated int under tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"AppServerInfo")]
    public class AppServerInfo : IExtensible {

        private int _serverId;

        private string _serverName;

        private readonly List<int> _supportMode = new List<int>();

        /// <summary>
        /// Optional members with no DefaultValue. protobuf-net treats null and 0 as their implicit
        /// defaults, so a null Ip or a zero Port or ZoneIndex is left off the wire and reads back
        /// the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Ip { get; set; }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Port { get; set; }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ZoneIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ZoneIndex { get; set; }
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name=@"serverId", DataFormat = DataFormat.TwosComplement)]
        public int serverId {
            get => _serverId;
            set => _serverId = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"serverName", DataFormat = DataFormat.Default)]
        public string serverName {
            get => _serverName;
            set => _serverName = value;
        }

        /// <summary>
        /// IsPacked is not set, so each int in the list is written with its own tag 3 key rather
        /// than as one length-delimited block. An empty list writes nothing at all.
        /// </summary>
        [ProtoMember(3, Name=@"supportMode", DataFormat = DataFormat.TwosComplement)]
        public List<int> supportMode {
            get => _supportMode;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two required strings, both written on every serialize. Neither may be null when the message
    /// is sent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"QAInfo")]
    public class QAInfo : IExtensible {

        private string _question;

        private string _answer;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name=@"question", DataFormat = DataFormat.Default)]
        public string question {
            get => _question;
            set => _question = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"answer", DataFormat = DataFormat.Default)]
        public string answer {
            get => _answer;
            set => _answer = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries an integer discriminator plus an opaque payload. The bytes in msgByte are not parsed
    /// here; whatever reads bdcType must decide how to interpret them.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PushBDCMsg")]
    public class PushBDCMsg : IExtensible {

        private int _bdcType;

        private byte[] _msgByte;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name=@"bdcType", DataFormat = DataFormat.TwosComplement)]
        public int bdcType {
            get => _bdcType;
            set => _bdcType = value;
        }

        /// <summary>
        /// Written as a length-delimited bytes field. Since it is required, a null array cannot be
        /// serialized, while an empty array is sent as length 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"msgByte", DataFormat = DataFormat.Default)]
        public byte[] msgByte {
            get => _msgByte;
            set => _msgByte = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// An id and a name, both required, plus a repeated list of NodeInfo messages under tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"AreaInfo")]
    public class AreaInfo : IExtensible {

        private int _areaId;

        private string _areaName;

        private readonly List<NodeInfo> _nodeInfo = new List<NodeInfo>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name=@"areaId", DataFormat = DataFormat.TwosComplement)]
        public int areaId {
            get => _areaId;
            set => _areaId = value;
        }

        [ProtoMember(2, IsRequired = true, Name=@"areaName", DataFormat = DataFormat.Default)]
        public string areaName {
            get => _areaName;
            set => _areaName = value;
        }

        /// <summary>
        /// Get-only like the other lists, so decoded NodeInfo entries are appended in wire order.
        /// An area sent with no nodes leaves the list empty instead of null.
        /// </summary>
        [ProtoMember(3, Name=@"nodeInfo", DataFormat = DataFormat.Default)]
        public List<NodeInfo> nodeInfo {
            get => _nodeInfo;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
             => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

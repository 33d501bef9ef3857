/*
 * Declares protobuf-net message contracts that a client encodes and decodes. They cover route and
 * server-node lookups, two version-check pairs, a request naming a node with its address-bearing
 * response, an order result message and two messages with no fields. Each class only holds data:
 * protobuf-net matches members to the wire by the tag numbers in the ProtoMember attributes, so
 * those numbers form the contract and renaming a property leaves encoded bytes unchanged. Every
 * class implements IExtensible with a private extensionObject, so tags a class does not declare
 * are kept on decode and written back on re-encode. Logic is limited to three getter helpers in
 * CheckVersionResp.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace com.jalnetix.solrevex.Client.proto
{
    #region Messages
    /// <summary>
    /// Response whose only member is a repeated list of RouteInfo entries under tag 1; an encoded
    /// message with no entries is zero bytes long and decodes to an instance whose routeInfo is
    /// empty, never null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetAppRouteInfoResp")]
    public class GetAppRouteInfoResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The constructor has no body, so a new instance's state comes only from field
        /// initializers; NoInlining stops the JIT from inlining it and does not change what it
        /// does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetAppRouteInfoResp() {}
        
    /// <summary>
    /// The list is created once and cannot be replaced, so protobuf-net fills it by calling Add
    /// during decode and the property needs no setter. Decoding into an instance that already holds
    /// entries appends to them, so use a fresh instance per message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RouteInfo> _routeInfo = new global::System.Collections.Generic.List<RouteInfo>();
        /// <summary>
        /// Default format on a list of messages writes each entry as its own length-prefixed
        /// sub-message with key byte 0x0A, which is (1 &lt;&lt; 3) | 2; three entries give three
        /// separate tag-1 records rather than one packed block.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"routeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RouteInfo> routeInfo
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _routeInfo; }
        }
  
    /// <summary>
    /// Holds fields whose tags this class does not declare; it stays null until protobuf-net asks
    /// for it with createIfMissing set, then Extensible.GetExtensionObject creates and stores it
    /// here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference;
        /// passing the field by ref lets the helper assign a newly created extension into it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with three required ints under tags 1 to 3 and four optional strings under tags 4 to
    /// 7.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetServerNodeInfoReq")]
    public class GetServerNodeInfoReq : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetServerNodeInfoReq() {}
        
    /// <summary>
    /// IsRequired makes protobuf-net write appId even when it is 0, so tag 1 appears in every
    /// encoded request. TwosComplement writes a plain varint: 300 becomes the two bytes AC 02,
    /// while a negative value such as -1 takes ten bytes because it is sign-extended to 64 bits
    /// first.
    /// </summary>
    private int _appId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int appId
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _appId; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _appId = value; }
        }
        /// <summary>
        /// Follows the same rules as appId under tag 2: always written, and a negative value costs
        /// ten bytes.
        /// </summary>
        private int _serverId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverId
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _serverId; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _serverId = value; }
        }
        /// <summary>
        /// Also required, so a mode of 0 is still sent under tag 3 rather than omitted.
        /// </summary>
        private int _mode;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mode
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _mode; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _mode = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue attribute name the same value, so a channel equal
        /// to it is skipped on encode, and a message without tag 4 decodes back to that value
        /// instead of null.
        /// </summary>
        private string _channel = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string channel
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _channel; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _channel = value; }
        }
        /// <summary>
        /// These three auto-properties have no initializer and start null. protobuf-net writes
        /// nothing for a null string and leaves the property null when tags 5 to 7 are absent, so
        /// unlike channel, readers must handle null here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"DetectionReserve", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DetectionReserve { get; set; }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Zone { get; set; }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Map { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with a repeated area list, a result code with failure text, server identity fields,
    /// a run of integer thresholds and two more repeated lists; none of its scalar members is
    /// marked required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetServerNodeInfoResp")]
    public class GetServerNodeInfoResp : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetServerNodeInfoResp() {}
        
    /// <summary>
    /// Repeated under tag 1 and filled by Add on decode, the same way routeInfo is.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AreaInfo> _areaInfo = new global::System.Collections.Generic.List<AreaInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"areaInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AreaInfo> areaInfo
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _areaInfo; }
        }
  
    /// <summary>
    /// Optional int with no DefaultValue attribute. Under protobuf-net's implicit zero defaults a
    /// Result of 0 is not written, and a missing tag 2 decodes as 0, so a reader cannot tell 0 from
    /// absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result { get; set; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FailureMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FailureMsg { get; set; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int VipLevel { get; set; }
    /// <summary>
    /// ServerId and Os follow the Result rule: both are omitted when 0, and both decode to 0 when
    /// their tag is missing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ServerId { get; set; }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ServerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ServerName { get; set; }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Os", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Os { get; set; }
    /// <summary>
    /// A get-only auto-property with an initializer behaves like the readonly lists above: it is
    /// never null, and decoding tag 8 appends to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"AppServerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppServerInfo> AppServerInfo { get; } = new global::System.Collections.Generic.List<AppServerInfo>();
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"PropValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PropValue { get; set; }
    /// <summary>
    /// Tags 10 through 15 are independent optional ints that are each omitted when 0 and read back
    /// as 0 when absent; any meaning given to 0 has to come from the code that reads them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"PktimeOut", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PktimeOut { get; set; }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"PacketlossThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PacketlossThreshold { get; set; }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"TimeoutThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TimeoutThreshold { get; set; }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"AcceleratenodeDelayCountThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AcceleratenodeDelayCountThreshold { get; set; }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"AcceleratenodeDelayMsThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AcceleratenodeDelayMsThreshold { get; set; }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"GldTamoutTrafficThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GldTamoutTrafficThreshold { get; set; }
    /// <summary>
    /// The second node list uses tag 16. Its field key is (16 &lt;&lt; 3) | 2 = 130, which exceeds
    /// the one-byte varint limit of 127, so every entry costs two key bytes instead of one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name=@"lstNodeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NodeInfo> lstNodeInfo { get; } = new global::System.Collections.Generic.List<NodeInfo>();
    private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with channel under tag 1 and version under tag 2. Both are marked IsRequired, so
    /// protobuf-net writes them without the default-value check it applies to optional members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CheckVersionReq")]
    public class CheckVersionReq : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CheckVersionReq() {}
        
    /// <summary>
    /// No initializer, so channel is null on a new instance until it is assigned or decoded.
    /// </summary>
    private string _channel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _channel; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _channel = value; }
        }
        private string _version;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _version; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _version = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response to a version check: needUpdate is required and the rest optional, and three methods
    /// expose updateState, updateAddress and version under other names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CheckVersionResp")]
    public class CheckVersionResp : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CheckVersionResp() {}
        
    /// <summary>
    /// A required bool is written as varint 0 or 1 even when false, so tag 1 is present in every
    /// response this class encodes.
    /// </summary>
    private bool _needUpdate;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"needUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool needUpdate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _needUpdate; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _needUpdate = value; }
        }
        /// <summary>
        /// As with channel in GetServerNodeInfoReq, the matching initializer and DefaultValue mean
        /// an address equal to that value is skipped on encode and restored on decode when tag 2 is
        /// absent.
        /// </summary>
        private string _updateAddress = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updateAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string updateAddress
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateAddress; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _updateAddress = value; }
        }
        /// <summary>
        /// With default(int) as both the initializer and the DefaultValue, 0 is the explicit
        /// default: a state of 0 is omitted on encode and comes back as 0 when tag 3 is missing.
        /// </summary>
        private int _updateState = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"updateState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int updateState
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateState; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _updateState = value; }
        }
        /// <summary>
        /// updateWord follows the same rule as updateAddress under tag 4, so it never decodes to
        /// null through absence alone.
        /// </summary>
        private string _updateWord = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"updateWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string updateWord
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateWord; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _updateWord = value; }
        }
        /// <summary>
        /// An auto-property with no initializer, unlike the members above, so it is null when tag 5
        /// is absent, and GetVersion passes that null through to its caller.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version { get; set; }
        /// <summary>
        /// Returns the integer updateState, not the needUpdate flag, so a caller of GetResult sees
        /// 0 whenever tag 3 was absent from the response.
        /// </summary>
        public int GetResult() { return updateState; }
        /// <summary>
        /// Returns updateAddress as is; because of its initializer it is not null after decode
        /// unless something assigned null to it.
        /// </summary>
        public string GetUrl() { return updateAddress; }
        public string GetVersion() { return version; }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message with two required members, a string under tag 1 and a bool under tag 2; the bool is
    /// written even when false, so both tags appear whenever notifyId is set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OrderResultBDC")]
    public class OrderResultBDC : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OrderResultBDC() {}
        
    /// <summary>
    /// Required string with no initializer, so it is null on a new instance until assigned or
    /// decoded.
    /// </summary>
    private string _notifyId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"notifyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string notifyId
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _notifyId; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _notifyId = value; }
        }
        private bool _success;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool success
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _success; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _success = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no members, so an instance built locally encodes to zero bytes, and any fields
    /// received for it end up in the extension object instead of being lost.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VipExpiredBDC")]
    public class VipExpiredBDC : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VipExpiredBDC() {}
        
    private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single optional int under tag 1 with an explicit default of 0, so a nodeId of 0 is not sent,
    /// and an empty message decodes to nodeId 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseAccelerateReq")]
    public class UseAccelerateReq : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UseAccelerateReq() {}
        
    private int _nodeId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nodeId
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _nodeId; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _nodeId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with a required resultCode under tag 1 and four optional members under tags 2 to 5:
    /// failure text, an address string, a port and an index.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseAccelerateResp")]
    public class UseAccelerateResp : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UseAccelerateResp() {}
        
    /// <summary>
    /// Required, so the code is written even when it is 0; responses this class encodes always
    /// carry tag 1.
    /// </summary>
    private int _resultCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resultCode
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _resultCode; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _resultCode = value; }
        }
        /// <summary>
        /// Optional strings with no initializer, so FailureMsg and Ip decode as null when their
        /// tags are absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FailureMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FailureMsg { get; set; }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Ip { get; set; }
        /// <summary>
        /// Port is a 32-bit int with no range check here, so values outside 0 to 65535 pass through
        /// encode and decode unchanged, and a missing tag 4 yields 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Port { get; set; }
        /// <summary>
        /// ZoneIndex is omitted when 0 and reads back as 0 when absent, so a real index of 0 looks
        /// the same as an unset one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ZoneIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ZoneIndex { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same tags, types and required flags as CheckVersionReq, so the two types produce
    /// identical bytes for identical values; only the contract name differs, and that does not
    /// appear on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NewCheckVersionReq")]
    public class NewCheckVersionReq : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewCheckVersionReq() {}
        
    private string _channel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _channel; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _channel = value; }
        }
        private string _version;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _version; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _version = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Matches CheckVersionResp on tags 1 to 4 but declares no tag 5 and no helper methods; a tag 5
    /// received by this type is kept in the extension object rather than dropped.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NewCheckVersionResp")]
    public class NewCheckVersionResp : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewCheckVersionResp() {}
        
    private bool _needUpdate;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"needUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool needUpdate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _needUpdate; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _needUpdate = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue on tags 2 to 4 repeat those in CheckVersionResp, so
        /// absent tags decode to the same values in both response types.
        /// </summary>
        private string _updateAddress = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updateAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string updateAddress
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateAddress; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _updateAddress = value; }
        }
        private int _updateState = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"updateState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int updateState
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateState; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _updateState = value; }
        }
        private string _updateWord = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"updateWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string updateWord
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateWord; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _updateWord = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no members, like VipExpiredBDC; the two differ only in contract name, so their encoded
    /// bytes cannot be told apart, and only the type the receiver decodes with separates them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DayVipExpiredBDC")]
    public class DayVipExpiredBDC : global::ProtoBuf.IExtensible
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DayVipExpiredBDC() {}
        
    private global::ProtoBuf.IExtension extensionObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
}

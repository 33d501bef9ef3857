/*
 * Declares five protobuf-net message contracts that protobuf-net turns to and from the
 * protocol-buffer wire format: MissionInfo, EmailInfo, and three app descriptions for generic, PC
 * and Android use. Each class is a plain holder: private fields behind properties, with a
 * ProtoMember attribute giving the wire tag, the .proto field name, the encoding and whether the
 * value is required. Repeated members are read-only lists that the deserializer fills in place.
 * Each class also implements IExtensible and keeps a lazily created extension object, so fields
 * the reader does not recognize are kept and written back out.
 */
namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// The ProtoContract Name is the message name used on the wire and in schema output. Tag
	/// numbers below are what actually identify each field, so renaming a property is harmless but
	/// renumbering breaks compatibility with existing data.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MissionInfo")]
	public class MissionInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor before it assigns
		/// members while reading a message.
		/// </summary>
		public MissionInfo() {}
		
		private int _missionId;
		/// <summary>
		/// IsRequired makes the serializer write this field even when it holds 0. TwosComplement
		/// writes a plain varint, so small positive ids cost one or two bytes while any negative
		/// int takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"missionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int missionId
		{
			get { return _missionId; }
			set { _missionId = value; }
		}
		private int _effectType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"effectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int effectType
		{
			get { return _effectType; }
			set { _effectType = value; }
		}
		private string _name;
		/// <summary>
		/// Strings go on the wire as UTF-8 with a length prefix. As a required field, name is
		/// written even when it is empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _des;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"des", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string des
		{
			get { return _des; }
			set { _des = value; }
		}
		private int _required;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"required", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int required
		{
			get { return _required; }
			set { _required = value; }
		}
		/// <summary>
		/// There is no setter, so the deserializer adds to this existing list rather than replacing
		/// it. Each element becomes its own tag-6 entry, and an empty list writes nothing. Reading
		/// into an object that already holds rewards appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PropCount> _rewards = new global::System.Collections.Generic.List<PropCount>();
		[global::ProtoBuf.ProtoMember(6, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PropCount> rewards
		{
			get { return _rewards; }
		}

		/// <summary>
		/// This starts as null and holds the buffer for unknown tags. It is created only when the
		/// serializer asks for it with createIfMissing true, such as when it reads a tag this class
		/// does not define.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The explicit interface implementation keeps this hook off the public surface. The
		/// protobuf-net helper allocates through the ref argument when needed, so later calls see
		/// the same stored buffer.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Mail message: the first five tags are required, and content and linkText are optional
	/// strings.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmailInfo")]
	public class EmailInfo : global::ProtoBuf.IExtensible
	{
		public EmailInfo() {}
		
		private int _emailId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"emailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int emailId
		{
			get { return _emailId; }
			set { _emailId = value; }
		}
		private string _title;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		private int _emailType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"emailType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int emailType
		{
			get { return _emailType; }
			set { _emailType = value; }
		}
		private int _readType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"readType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int readType
		{
			get { return _readType; }
			set { _readType = value; }
		}
		/// <summary>
		/// This long is also a plain varint. A 64-bit value can need up to ten bytes, and negative
		/// values always take all ten.
		/// </summary>
		private long _effectDate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"effectDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long effectDate
		{
			get { return _effectDate; }
			set { _effectDate = value; }
		}
		/// <summary>
		/// The "" initializer and DefaultValue("") work together. A content of "" is treated as the
		/// default and left off the wire, and a reader that finds no tag 6 keeps the initializer.
		/// Both cases come back as "", so an absent value and an empty one cannot be told apart.
		/// </summary>
		private string _content = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		/// <summary>
		/// linkText follows the same rule: a missing tag 7 reads back as "".
		/// </summary>
		private string _linkText = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"linkText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string linkText
		{
			get { return _linkText; }
			set { _linkText = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Generic app description: only appId and nikeName are required. Everything else is optional,
	/// with "" or 0 as its default.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewAppInfo")]
	public class NewAppInfo : global::ProtoBuf.IExtensible
	{
		public NewAppInfo() {}
		
		private int _appId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appId
		{
			get { return _appId; }
			set { _appId = value; }
		}
		private string _nikeName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nikeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nikeName
		{
			get { return _nikeName; }
			set { _nikeName = value; }
		}
		private string _reserveNikeName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reserveNikeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reserveNikeName
		{
			get { return _reserveNikeName; }
			set { _reserveNikeName = value; }
		}
		private string _iconId = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private string _packageName = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"packageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string packageName
		{
			get { return _packageName; }
			set { _packageName = value; }
		}
		private string _downloadAddress = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"downloadAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string downloadAddress
		{
			get { return _downloadAddress; }
			set { _downloadAddress = value; }
		}
		private string _serverName = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}
		/// <summary>
		/// When isRecommend equals 0 it matches DefaultValue(default(int)) and is not written, so a
		/// 0 and a missing value read back the same way.
		/// </summary>
		private int _isRecommend = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isRecommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isRecommend
		{
			get { return _isRecommend; }
			set { _isRecommend = value; }
		}
		/// <summary>
		/// Server entries are repeated under tag 9. As with rewards above, the list is filled in
		/// place and never replaced.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AppServerInfo> _appServerInfos = new global::System.Collections.Generic.List<AppServerInfo>();
		[global::ProtoBuf.ProtoMember(9, Name=@"appServerInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AppServerInfo> appServerInfos
		{
			get { return _appServerInfos; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Smaller PC variant. Tag numbers are scoped to each message, so here tag 3 is the server list
	/// and processName takes tag 4. This differs from the layout of NewAppInfo.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PcAppInfo")]
	public class PcAppInfo : global::ProtoBuf.IExtensible
	{
		public PcAppInfo() {}
		
		private int _appId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appId
		{
			get { return _appId; }
			set { _appId = value; }
		}
		private string _nikeName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nikeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nikeName
		{
			get { return _nikeName; }
			set { _nikeName = value; }
		}
		private readonly global::System.Collections.Generic.List<AppServerInfo> _appServerInfos = new global::System.Collections.Generic.List<AppServerInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"appServerInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AppServerInfo> appServerInfos
		{
			get { return _appServerInfos; }
		}
		private string _processName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"processName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string processName
		{
			get { return _processName; }
			set { _processName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Android variant. It shares tags 1 to 9 with NewAppInfo, but iconId, packageName, serverName
	/// and isRecommend are required here rather than optional. It adds tags 10 to 13.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AndroidAppInfo")]
	public class AndroidAppInfo : global::ProtoBuf.IExtensible
	{
		public AndroidAppInfo() {}
		
		private int _appId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appId
		{
			get { return _appId; }
			set { _appId = value; }
		}
		private string _nikeName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nikeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nikeName
		{
			get { return _nikeName; }
			set { _nikeName = value; }
		}
		private string _reserveNikeName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reserveNikeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string reserveNikeName
		{
			get { return _reserveNikeName; }
			set { _reserveNikeName = value; }
		}
		private string _iconId;
		/// <summary>
		/// Unlike NewAppInfo, this field has no "" initializer, so iconId stays null until it is
		/// assigned or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private string _packageName;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"packageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string packageName
		{
			get { return _packageName; }
			set { _packageName = value; }
		}
		private string _downloadAddress = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"downloadAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string downloadAddress
		{
			get { return _downloadAddress; }
			set { _downloadAddress = value; }
		}
		private string _serverName;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}
		/// <summary>
		/// Because this field is required, a 0 is still written to the wire, unlike the optional
		/// isRecommend in NewAppInfo.
		/// </summary>
		private int _isRecommend;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"isRecommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int isRecommend
		{
			get { return _isRecommend; }
			set { _isRecommend = value; }
		}
		private readonly global::System.Collections.Generic.List<AppServerInfo> _appServerInfos = new global::System.Collections.Generic.List<AppServerInfo>();
		[global::ProtoBuf.ProtoMember(9, Name=@"appServerInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AppServerInfo> appServerInfos
		{
			get { return _appServerInfos; }
		}
		/// <summary>
		/// This is optional, with 0 as the default. A sequenceId of 0 is not written and reads back
		/// as 0.
		/// </summary>
		private int _sequenceId = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sequenceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sequenceId
		{
			get { return _sequenceId; }
			set { _sequenceId = value; }
		}
		/// <summary>
		/// needGoogle is also an optional int. A value of 0 is left off the wire, and any other
		/// value is written as a varint under tag 11.
		/// </summary>
		private int _needGoogle = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"needGoogle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int needGoogle
		{
			get { return _needGoogle; }
			set { _needGoogle = value; }
		}
		/// <summary>
		/// apkSize is carried as a string, not a number, so the serializer passes its text through
		/// as is.
		/// </summary>
		private string _apkSize = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"apkSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string apkSize
		{
			get { return _apkSize; }
			set { _apkSize = value; }
		}
		/// <summary>
		/// This optional string is written only when it differs from "".
		/// </summary>
		private string _apkMd5 = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"apkMd5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string apkMd5
		{
			get { return _apkMd5; }
			set { _apkMd5 = value; }
		}

		/// <summary>
		/// This is the same unknown-field buffer as in the other contracts. It keeps tags beyond 13
		/// that another peer may send, so that re-serializing this object passes them along.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

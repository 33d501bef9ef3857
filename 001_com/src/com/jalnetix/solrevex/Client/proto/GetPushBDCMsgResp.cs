using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// The pending push message of the user: title, text, link and remark; code 0 when there is one.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="GetPushBDCMsgResp")]
	public class GetPushBDCMsgResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// code is always sent. title, content, link and remark are optional and stay null when
		/// they are not sent, even when code is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string title
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string content
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="link", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string link
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(5, IsRequired = false, Name="remark", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string remark
		{
			get;
			set;
		}

		/// <summary>
		/// Fields with numbers not declared here are kept in extensionObject and written back out
		/// on reserialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="GetListAppInfoResp")]
	public class GetListAppInfoResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Result is always sent. FailureMsg, AgentSequence, AppintroIcon and WeitoutilReserve stay
		/// null when the server leaves them out.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="FailureMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string FailureMsg
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="AgentSequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AgentSequence
		{
			get;
			set;
		}

		/// <summary>
		/// This list has no setter and starts empty, so protobuf-net adds items into it. When the
		/// field is absent the list stays empty, never null.
		/// </summary>
		[ProtoBuf.ProtoMember(4, Name="Appinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AppInfo> Appinfo
		{
			get;
		} = new List<AppInfo>();

		[ProtoBuf.ProtoMember(5, IsRequired = false, Name="AppintroIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AppintroIcon
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(6, IsRequired = false, Name="WeitoutilReserve", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string WeitoutilReserve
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

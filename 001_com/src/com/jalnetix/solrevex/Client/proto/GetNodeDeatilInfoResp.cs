/*
 * Holds a protobuf-net response with a required int code, an optional single NodeInfo at tag 2 and
 * a repeated NodeInfo list at tag 3. One message can carry one node, many nodes or both.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;
using global::System.Reflection;
using global::System.Diagnostics;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="GetNodeDeatilInfoResp")]
	public class GetNodeDeatilInfoResp : global::ProtoBuf.IExtensible
	{
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get;
			set;
		}

		/// <summary>
		/// A null nodeInfo matches the declared default, so it is left out of the output.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="nodeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.jalnetix.solrevex.Client.proto.NodeInfo nodeInfo
		{
			get;
			set;
		}
		/// <summary>
		/// This getter-only list is set up inline, and protobuf-net adds each decoded item to it.
		/// Reading into a reused instance appends after the earlier entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"NodeInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NodeInfo> NodeInfos { get; } = new global::System.Collections.Generic.List<NodeInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }

	}
	
}

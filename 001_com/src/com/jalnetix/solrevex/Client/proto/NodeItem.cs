using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// One address of a node (element of NodeInfo.NodeList).
	/// </summary>
	[Serializable]
	[ProtoContract(Name="NodeItem")]
	public class NodeItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The field numbers, not the property names, identify the values on the wire. Renumbering
		/// breaks compatibility with existing data.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="Ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Ip
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="CityCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string CityCode
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="NetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string NetName
		{
			get;
			set;
		}

		/// <summary>
		/// Optional int, so a message without field 4 gives NodeId 0.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="NodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int NodeId
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// One route of an app: destination network, mask and metric.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="RouteInfo")]
	public class RouteInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Gateway and Mask are optional strings and stay null when absent. The code does not check
		/// their format.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="Gateway", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Gateway
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="Mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Mask
		{
			get;
			set;
		}

		/// <summary>
		/// Metric is 0 when the field is absent, so a missing metric cannot be told apart from an
		/// explicit 0.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="Metric", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Metric
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

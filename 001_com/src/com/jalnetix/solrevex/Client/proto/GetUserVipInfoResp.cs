using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// The VIP information of the user: the props that make it up (same fields as GetMyAllPropsResp).
	/// </summary>
	[Serializable]
	[ProtoContract(Name="GetUserVipInfoResp")]
	public class GetUserVipInfoResp : global::ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ResultCode
		{
			get;
			set;
		}

		/// <summary>
		/// ResultMsg stays null when it is not sent.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="ResultMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ResultMsg
		{
			get;
			set;
		}

		/// <summary>
		/// This list has no setter and starts empty, so protobuf-net fills it by adding items. A
		/// reply with no props leaves it empty, never null.
		/// </summary>
		[ProtoBuf.ProtoMember(3, Name="propCounts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PropCount> propCounts
		{
			get;
		} = new List<PropCount>();

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

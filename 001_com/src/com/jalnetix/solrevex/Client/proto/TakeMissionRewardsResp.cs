/*
 * Holds a protobuf-net response with a required int code at tag 1 and a repeated list of PropCount
 * messages at tag 2.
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
	[ProtoContract(Name="TakeMissionRewardsResp")]
	public class TakeMissionRewardsResp : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// This is a required varint, so a code of 0 is still written.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get;
			set;
		}
		/// <summary>
		/// The getter-only list is built when the object is created, and protobuf-net adds each
		/// decoded PropCount to it. Reading into a reused instance appends to its entries, and an
		/// empty list is left out of the output and reads back empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.PropCount> _propCount = new global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.PropCount>();
		[ProtoBuf.ProtoMember(2, Name="propCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.PropCount> propCount
		{
			get{ return _propCount; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }
	}
}

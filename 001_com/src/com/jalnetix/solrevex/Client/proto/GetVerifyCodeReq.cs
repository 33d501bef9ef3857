using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="GetVerifyCodeReq")]
	public class GetVerifyCodeReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field numbers 1 and 2 identify these fields on the wire and must match the peer's
		/// definition.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="phone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string phone
		{
			get;
			set;
		}

		/// <summary>
		/// Because IsRequired is set, type is written even when it is 0. A negative value takes ten
		/// bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

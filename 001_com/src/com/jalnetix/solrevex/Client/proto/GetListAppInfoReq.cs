using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="GetListAppInfoReq")]
	public class GetListAppInfoReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Because IsRequired is set, Os is written even when it is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="Os", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Os
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

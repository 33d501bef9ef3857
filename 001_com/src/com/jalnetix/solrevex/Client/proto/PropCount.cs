using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="PropCount")]
	public class PropCount : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both fields are required, so they are written even when the id or count is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="PropId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PropId
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Count
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

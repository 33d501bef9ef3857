using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="RegistReq")]
	public class RegistReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All three fields are required and are sent in the order given by their numbers. A
		/// non-null empty string is still written.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string code
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string pwd
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// Login request: the login type, the account (or third-party id) and the MD5 of the password (or the third-party token).
	/// </summary>
	[Serializable]
	[ProtoContract(Name="LoginReq")]
	public class LoginReq : global::ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="thirdId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string thirdId
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="LoginResp")]
	public class LoginResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Required, so the result is written even when it is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get;
			set;
		}

		public int GetResult()
		{
			return result;
		}

		public string GetToken()
		{
			return token;
		}

		public string GetUserId()
		{
			return userId;
		}

		/// <summary>
		/// 'new' hides object.GetType() only where the static type is LoginResp. Called through an
		/// object reference, it still returns System.Type.
		/// </summary>
		public new int GetType()
		{
			return type;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

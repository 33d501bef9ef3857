using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="ChangePasswordResp")]
	public class ChangePasswordResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Because IsRequired is set, result is written even when it is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the same value as result, in method form.
		/// </summary>
		public int GetResult()
		{
			return result;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

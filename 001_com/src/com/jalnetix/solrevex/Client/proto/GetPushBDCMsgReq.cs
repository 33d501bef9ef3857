using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// This message has no fields, so it serializes to zero bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="GetPushBDCMsgReq")]
	public class GetPushBDCMsgReq : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	[Serializable]
	[ProtoContract(Name="GetAppRouteInfoReq")]
	public class GetAppRouteInfoReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative GameId takes ten bytes and a small
		/// positive one takes one byte.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="GameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GameId
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

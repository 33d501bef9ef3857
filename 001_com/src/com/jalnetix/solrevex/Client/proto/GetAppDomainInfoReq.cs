/*
 * Holds a one-field protobuf-net request that carries an app id under tag 1.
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
	[ProtoContract(Name="GetAppDomainInfoReq")]
	public class GetAppDomainInfoReq : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so an id of -1 takes ten bytes, and a
		/// required 0 is still written.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appId
		{
			get;
			set;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }

	}
	
}

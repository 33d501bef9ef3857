/*
 * Holds a protobuf-net request with three required strings under tags 1 to 3: channel, client
 * version and key.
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
	[ProtoContract(Name="GetClientDefinedParamValueReq")]
	public class GetClientDefinedParamValueReq : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Strings are written as length-delimited UTF-8. Because the field is required,
		/// protobuf-net writes it even when it holds an empty string.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string channel
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string clientVersion
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string key
		{
			get;
			set;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }

	}
	
}

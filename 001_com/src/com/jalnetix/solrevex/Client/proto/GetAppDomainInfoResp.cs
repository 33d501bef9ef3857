/*
 * Holds a protobuf-net response whose only field is a repeated list of domain address strings
 * under tag 1.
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
	[ProtoContract(Name="GetAppDomainInfoResp")]
	public class GetAppDomainInfoResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is created here and has no setter, so protobuf-net adds each decoded string to
		/// this same instance. Reading into an existing object appends to its entries, and an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _domainAddress = new global::System.Collections.Generic.List<string>();
		[ProtoBuf.ProtoMember(1, Name="domainAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> domainAddress
		{
			get{ return _domainAddress; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }
	}
}

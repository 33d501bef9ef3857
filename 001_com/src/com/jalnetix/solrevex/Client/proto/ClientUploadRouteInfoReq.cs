/*
 * Holds a protobuf-net request made of an app id, a type string and a nested RouteInfo message.
 * All three fields are marked required, so protobuf-net writes each of them even when it holds its
 * default value.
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
	[ProtoContract(Name="ClientUploadRouteInfoReq")]
	public class ClientUploadRouteInfoReq : global::ProtoBuf.IExtensible
	{
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appId
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string type
		{
			get;
			set;
		}

		/// <summary>
		/// Written under tag 3 as a length-delimited nested message; RouteInfo's own contract
		/// decides the inner layout.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name="routeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.jalnetix.solrevex.Client.proto.RouteInfo routeInfo
		{
			get;
			set;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }

	}
	
}

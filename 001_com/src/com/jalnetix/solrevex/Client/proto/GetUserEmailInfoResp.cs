/*
 * Holds a protobuf-net response with a required int code at tag 1, a repeated list of EmailInfo
 * messages at tag 2 and an optional result message string at tag 3.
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
	[ProtoContract(Name="GetUserEmailInfoResp")]
	public class GetUserEmailInfoResp : global::ProtoBuf.IExtensible
	{
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get;
			set;
		}
		/// <summary>
		/// The list is created once and has no setter, so protobuf-net fills it in place. Each
		/// EmailInfo is written as its own length-delimited entry under tag 2, and an empty list
		/// adds no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.EmailInfo> _emailList = new global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.EmailInfo>();
		[ProtoBuf.ProtoMember(2, Name="emailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.EmailInfo> emailList
		{
			get{ return _emailList; }
		}

		/// <summary>
		/// This field is optional, so a null string is left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Resultmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Resultmsg { get; set; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }
	}
}

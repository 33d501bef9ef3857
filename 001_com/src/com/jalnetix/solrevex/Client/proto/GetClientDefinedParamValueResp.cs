/*
 * Holds a protobuf-net response with a required int code, an optional string value and an optional
 * failure message.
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
	[ProtoContract(Name="GetClientDefinedParamValueResp")]
	public class GetClientDefinedParamValueResp : global::ProtoBuf.IExtensible
	{
		
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get;
			set;
		}

		/// <summary>
		/// IsRequired is false and the default is an empty string, so protobuf-net omits value when
		/// it is empty. An empty value and a missing one therefore look the same on the wire.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string value
		{
			get;
			set;
		}
		/// <summary>
		/// This field is optional under tag 3, so a null message is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FailureMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string FailureMsg { get; set; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }

	}
	
}

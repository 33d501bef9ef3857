/*
 * Holds a protobuf-net response whose only field is a repeated list of MissionStatus messages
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
	[ProtoContract(Name="GetUserMissionStatusResp")]
	public class GetUserMissionStatusResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is readonly and getter-only, so protobuf-net appends each decoded MissionStatus
		/// to it. A response with no statuses serializes to zero bytes and reads back as an empty
		/// list, not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.MissionStatus> _missionStatus = new global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.MissionStatus>();
		[ProtoBuf.ProtoMember(1, Name="missionStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::com.jalnetix.solrevex.Client.proto.MissionStatus> missionStatus
		{
			get{ return _missionStatus; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }
	}
}

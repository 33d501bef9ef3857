/*
 * Holds a protobuf-net request with one required int mission id under tag 1.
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
	[ProtoContract(Name="TakeMissionRewardsReq")]
	public class TakeMissionRewardsReq : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// The id is encoded as a plain varint. Because the field is required, a mission id of 0 is
		/// still written and takes two bytes: the tag byte plus the zero value byte.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name="missionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int missionId
		{
			get;
			set;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return null; }

	}
	
}

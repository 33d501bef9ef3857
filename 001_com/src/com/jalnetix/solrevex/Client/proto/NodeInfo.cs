using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.jalnetix.solrevex.Client.proto
{
	/// <summary>
	/// One accelerator node. The node list window reads noteId, noteName, speed and remoteAddress, the main window NodeName and Reserve1, and the TAP controller NodeList, LocalIp, NextHop and PreHop.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="NodeInfo")]
	public class NodeInfo : global::ProtoBuf.IExtensible
	{
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="noteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string noteId
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="noteName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string noteName
		{
			get;
			set;
		}

		/// <summary>
		/// Encoded as a plain varint. A negative speed takes ten bytes on the wire.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int speed
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="remoteAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string remoteAddress
		{
			get;
			set;
		}

		/// <summary>
		/// NodeName and Reserve1 (fields 5 and 6) are separate from noteName (field 2). A message
		/// can carry both names with different values.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name="NodeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string NodeName
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(6, IsRequired = false, Name="Reserve1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Reserve1
		{
			get;
			set;
		}

		/// <summary>
		/// Get-only and created with the object, so it is never null. Deserializing appends to the
		/// existing list instead of replacing it.
		/// </summary>
		[ProtoBuf.ProtoMember(7, Name="NodeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NodeItem> NodeList
		{
			get;
		} = new List<NodeItem>();

		/// <summary>
		/// LocalIp, NextHop and PreHop are plain strings. Nothing here checks that they are
		/// addresses.
		/// </summary>
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name="LocalIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string LocalIp
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(9, IsRequired = false, Name="NextHop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string NextHop
		{
			get;
			set;
		}

		[ProtoBuf.ProtoMember(10, IsRequired = false, Name="PreHop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PreHop
		{
			get;
			set;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Request carrying a required integer nodeId at tag 1 and a required string channel at tag 2;
 * protobuf-net writes both whenever the object is serialized.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNodeDeatilInfoReq")]
  public class GetNodeDeatilInfoReq : global::ProtoBuf.IExtensible {
    public GetNodeDeatilInfoReq() {}
    
    private int _nodeId;
    /// <summary>
    /// IsRequired makes the value go out even when it is 0, so nodeId 0 is sent as 08 00 rather
    /// than skipped. Negative ids cost ten varint bytes under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nodeId {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _nodeId; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _nodeId = value; }
    }
    private string _channel;
    /// <summary>
    /// Written as a length-prefixed UTF-8 string behind key byte 12, which is field 2 with the
    /// length-delimited wire type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _channel; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _channel = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept here and written back when the object is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Reply listing prop counts as a repeated PropCount field at tag 2. It also has an optional
 * ResultCode at tag 3 and an optional ResultMsg at tag 4, both declared as auto-properties.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyAllPropsResp")]
  public class GetMyAllPropsResp : global::ProtoBuf.IExtensible {
    public GetMyAllPropsResp() {}
    
    /// <summary>
    /// Readonly and created up front, so propCounts is never null. Each decoded entry is appended,
    /// so merging a second payload into the same object adds to the entries already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.jalnetix.solrevex.Client.proto.PropCount> _propCounts = new global::System.Collections.Generic.List<com.jalnetix.solrevex.Client.proto.PropCount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"propCounts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.jalnetix.solrevex.Client.proto.PropCount> propCounts {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _propCounts; }
    }
  
    /// <summary>
    /// With no DefaultValue, protobuf-net's implicit zero default skips ResultCode when it is 0, so
    /// an absent field and an explicit 0 read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ResultCode { get; set; }
    /// <summary>
    /// ResultMsg stays null when the field is absent, and a null value is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ResultMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ResultMsg { get; set; }
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

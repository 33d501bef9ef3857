namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetServerStateInfoResp")]
  public class GetServerStateInfoResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only field is optional, so an empty payload deserializes with serverInfo left at its default "".
    /// </summary>
    public GetServerStateInfoResp() {}
    
    private string _serverInfo = "";
    /// <summary>
    /// DefaultValue("") means an empty string is not written; the backing field starts as "", so
    /// it comes back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"serverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string serverInfo {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _serverInfo; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _serverInfo = value; }
    }
    /// <summary>
    /// Holds unknown fields so a reserialized message keeps what this schema does not define.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Request message with one optional integer, propType, sent under tag 2; nothing is declared at
 * tag 1.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyAllPropsReq")]
  public class GetMyAllPropsReq : global::ProtoBuf.IExtensible {
    public GetMyAllPropsReq() {}
    
    /// <summary>
    /// Optional with DefaultValue 0, so the field is skipped when propType is 0 and an empty
    /// payload reads back as 0; propType 3 goes out as 10 03.
    /// </summary>
    private int _propType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"propType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int propType {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _propType; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _propType = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire land here and are written back on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Reply to the gift-code request, holding a required integer code at tag 1 and a repeated list of
 * PropCount entries at tag 2. protobuf-net reads the entries into the list the object already
 * owns.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConvertGiftCodeResp")]
  public class ConvertGiftCodeResp : global::ProtoBuf.IExtensible {
    public ConvertGiftCodeResp() {}
    
    private int _code;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so code 5 takes two bytes (08 05). A
    /// negative code takes the key byte plus ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _code; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _code = value; }
    }
    /// <summary>
    /// The list is created with the object and the property has no setter, so props is never null.
    /// Deserialization appends decoded entries to this list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.jalnetix.solrevex.Client.proto.PropCount> _props = new global::System.Collections.Generic.List<com.jalnetix.solrevex.Client.proto.PropCount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.jalnetix.solrevex.Client.proto.PropCount> props {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _props; }
    }
  
    /// <summary>
    /// Keeps unknown-tag data so it survives a read and write round trip; it is null until first
    /// requested with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

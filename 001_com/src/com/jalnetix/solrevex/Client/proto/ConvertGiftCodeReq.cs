/*
 * Carries a gift code and a channel as a protobuf-net message with two required string fields at
 * tags 1 and 2. The caller sets both properties, and each one is written as a length-prefixed
 * UTF-8 value, so giftCode "AB" is sent as the bytes 0A 02 41 42.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConvertGiftCodeReq")]
  public class ConvertGiftCodeReq : global::ProtoBuf.IExtensible {
    public ConvertGiftCodeReq() {}
    
    private string _giftCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"giftCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string giftCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _giftCode; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _giftCode = value; }
    }
    private string _channel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _channel; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _channel = value; }
    }
    /// <summary>
    /// Holds any fields with unknown tags met while reading, so they are kept and written out again
    /// on the next serialize; it stays null until something asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Reply to the invite-code input, made of a required integer code at tag 1 and an optional
 * FailureMsg string at tag 2.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InputInviteInfoResp")]
  public class InputInviteInfoResp : global::ProtoBuf.IExtensible {
    public InputInviteInfoResp() {}
    
    private int _code = default(int);
    /// <summary>
    /// Required, so code 0 is still written as 08 00 and not left out; a negative code costs ten
    /// varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _code; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _code = value; }
    }
    /// <summary>
    /// Auto-property with no initializer. If it is absent on the wire it stays null, and a null
    /// value is skipped when writing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FailureMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FailureMsg { get; set; }
    /// <summary>
    /// Holds unknown fields for round trips and stays null until first requested with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Request carrying one required invite code string at tag 1, sent as a length-prefixed UTF-8
 * value, so "AB12" encodes to 0A 04 41 42 31 32.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InputInviteInfoReq")]
  public class InputInviteInfoReq : global::ProtoBuf.IExtensible {
    public InputInviteInfoReq() {}
    
    /// <summary>
    /// Starts null, and nothing in the class fills it, so it holds only what the caller or the
    /// deserializer sets.
    /// </summary>
    private string _inviteCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string inviteCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _inviteCode; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _inviteCode = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept here and written back on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

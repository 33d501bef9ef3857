/*
 * Message with no declared fields, so its encoded form is empty. The only exception is unknown
 * fields that the extension object kept from a previous read.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserVipChangeBDC")]
  public class UserVipChangeBDC : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

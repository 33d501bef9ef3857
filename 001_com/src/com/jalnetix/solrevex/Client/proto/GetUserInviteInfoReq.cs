/*
 * Request message with no declared fields, so it serializes to zero bytes. The only exception is
 * unknown fields kept in the extension object from a previous read.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserInviteInfoReq")]
  public class GetUserInviteInfoReq : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

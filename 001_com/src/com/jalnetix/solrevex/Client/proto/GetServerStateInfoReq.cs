/*
 * Request message with no declared fields. Serializing it gives an empty payload unless unknown
 * fields were kept from an earlier read, and the extension object holds those fields.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetServerStateInfoReq")]
  public class GetServerStateInfoReq : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Message with no declared fields. It serializes to an empty payload unless unknown fields were
 * kept in the extension object from an earlier read.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerMaintainBDC")]
  public class ServerMaintainBDC : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Reply describing invite state: the user's own code, an input flag, an optional entered code,
 * several counts and rewards, and a flag. Tags 1, 2 and 4 to 8 are required, so they are written
 * even when they hold zero or false. Tags 3 and 9 are optional and are left out at their defaults.
 */
namespace com.jalnetix.solrevex.Client.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserInviteInfoResp")]
  public class GetUserInviteInfoResp : global::ProtoBuf.IExtensible {
    public GetUserInviteInfoResp() {}
    
    /// <summary>
    /// Required string at tag 1, but the backing field starts null, so it holds only what the
    /// caller or the deserializer puts there.
    /// </summary>
    private string _myInviteCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"myInviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string myInviteCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _myInviteCode; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _myInviteCode = value; }
    }
    private bool _isNeedInput;
    /// <summary>
    /// DataFormat.Default encodes the bool as a varint 0 or 1. Because it is required, false still
    /// goes out as 10 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isNeedInput", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isNeedInput {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _isNeedInput; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _isNeedInput = value; }
    }
    /// <summary>
    /// The initializer matches DefaultValue, so an unchanged value is not written and an absent
    /// field reads back as that same initial value rather than null.
    /// </summary>
    private string _beInviteCode = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"beInviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string beInviteCode {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _beInviteCode; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _beInviteCode = value; }
    }
    /// <summary>
    /// The default(int) initializer changes nothing. Because the field is required, 0 is still
    /// sent, as 20 00 at tag 4.
    /// </summary>
    private int _myInviteCount = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"myInviteCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int myInviteCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _myInviteCount; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _myInviteCount = value; }
    }
    /// <summary>
    /// Required at tag 5 with key byte 28, so nextCount 10 goes out as 28 0A.
    /// </summary>
    private int _nextCount = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nextCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextCount {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _nextCount; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _nextCount = value; }
    }
    /// <summary>
    /// Tag 6 with key byte 30. As with the other required ints here, a negative value takes ten
    /// varint bytes.
    /// </summary>
    private int _nextRewards = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nextRewards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextRewards {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _nextRewards; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _nextRewards = value; }
    }
    /// <summary>
    /// Tag 7 with key byte 38; it is always written, so a reward of 0 still costs two bytes.
    /// </summary>
    private int _firstReward = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"firstReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int firstReward {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _firstReward; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _firstReward = value; }
    }
    /// <summary>
    /// Tag 8 with key byte 40, encoded the same way as the other required ints.
    /// </summary>
    private int _reward = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reward {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get { return _reward; }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set { _reward = value; }
    }
    /// <summary>
    /// Optional auto-property at tag 9 with no DefaultValue. protobuf-net's implicit zero default
    /// omits it at 0, and a payload without it reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"UnLockSpeedVipFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnLockSpeedVipFlag { get; set; }
    /// <summary>
    /// Stores unknown-tag fields so they are written back out; it is created lazily through the
    /// explicit interface method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

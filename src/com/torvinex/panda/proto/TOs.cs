/*
 * Defines protobuf-net message contracts for contest results and member point changes, system
 * messages, clan and global chat, clan level-ups, war declarations, contest state, and clan wars
 * with their rival entries. Each class holds properties whose attributes fix a wire tag and
 * encoding and, for optional members, a default value. protobuf-net builds an instance through the
 * parameterless constructor and then assigns the properties. Several classes nest others: the
 * change notification holds member changes, and the war holds rivals, which in turn reference
 * flag, weapon and chest contracts. Each class also keeps an extension buffer, so fields it does
 * not declare survive being read and then written again.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace com.torvinex.panda.proto
{
  
    [global::ProtoBuf.ProtoContract(Name=@"ContestResultTO")]
  public partial class ContestResultTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ContestResultTO carries a required contest id and optional clan, score and player details.
    /// protobuf-net calls this constructor before it assigns members, so the field initializers
    /// below supply the value of every member that is absent from the incoming data.
    /// </summary>
    public ContestResultTO() {}
    
    /// <summary>
    /// Because this member is required, it is written on every serialize whatever it holds. The
    /// optional members after it are skipped whenever they equal their DefaultValue.
    /// </summary>
    private string _contestId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    /// <summary>
    /// The initializer must match the DefaultValue attribute. protobuf-net omits a member equal to
    /// that value when writing, and a reader that finds no tag 2 keeps what the constructor set.
    /// Because the two agree, an empty clanId round-trips as empty rather than null.
    /// </summary>
    private string _clanId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    private string _clanName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }
    /// <summary>
    /// This is a nested message. A DefaultValue of null means the field is written only when a flag
    /// object is set, and a read with no tag 4 leaves it null. Callers must null-check it before
    /// reading its contents.
    /// </summary>
    private global::com.torvinex.panda.proto.ClanFlagSettingTO _flag = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public global::com.torvinex.panda.proto.ClanFlagSettingTO flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    /// <summary>
    /// TwosComplement encodes the int as a plain varint. A score of 300 takes two bytes, but any
    /// negative value is sign-extended to 64 bits and takes ten. Zero equals the default and is not
    /// written at all.
    /// </summary>
    private int _score = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// This follows the same empty-string default pattern as clanId. clide and playerName are
    /// optional on their own, so either can be present without the clan fields.
    /// </summary>
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _playerName = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    /// <summary>
    /// This buffer holds fields with tags this class does not declare. Through the explicit
    /// interface method, protobuf-net allocates it only when createIfMissing is true. Unknown data
    /// read from a sender with more fields is then written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"ClanContestChangeNotificationTO")]
  public partial class ClanContestChangeNotificationTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ClanContestChangeNotificationTO pairs a required clan id with an optional contest id, a clan
    /// point total and a per-member breakdown.
    /// </summary>
    public ClanContestChangeNotificationTO() {}
    
    private string _clanId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    private string _contestId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    /// <summary>
    /// A contestPoints of zero equals the default and is skipped when writing. On the wire, an
    /// explicit zero therefore cannot be told apart from an omitted field.
    /// </summary>
    private int _contestPoints = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"contestPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contestPoints
    {
      get { return _contestPoints; }
      set { _contestPoints = value; }
    }
    /// <summary>
    /// The list is readonly and has only a getter, so callers fill it with Add rather than
    /// replacing it. protobuf-net does the same on read, appending each tag 4 entry to this
    /// instance. Merging data into an object that already holds entries therefore adds to them, and
    /// an empty list writes nothing.
    /// </summary>
    private readonly List<com.torvinex.panda.proto.MemberContestChangeTO> _memberContestChange = new List<com.torvinex.panda.proto.MemberContestChangeTO>();
    [global::ProtoBuf.ProtoMember(4, Name=@"memberContestChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.MemberContestChangeTO> memberContestChange
    {
      get { return _memberContestChange; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"MemberContestChangeTO")]
  public partial class MemberContestChangeTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// MemberContestChangeTO is one member's entry in the notification list. All three members are
    /// required, so each is written every time, even when contestPoints is zero.
    /// </summary>
    public MemberContestChangeTO() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _contestId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestId
    {
      // Each entry repeats its own contest id rather than relying on the enclosing notification's
      // optional one.
      get { return _contestId; }
      set { _contestId = value; }
    }
    /// <summary>
    /// Unlike the notification's optional contestPoints, this member is required and has no
    /// DefaultValue. A zero still produces its tag plus a one-byte varint, and negative values cost
    /// ten bytes.
    /// </summary>
    private int _contestPoints;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"contestPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int contestPoints
    {
      get { return _contestPoints; }
      set { _contestPoints = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"MessageTO")]
  public partial class MessageTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// MessageTO describes a keyed message with a timestamp, a sender, a type, and two lists: typed
    /// parameters and plain strings.
    /// </summary>
    public MessageTO() {}
    
    /// <summary>
    /// A varint long grows by one byte per 7 bits of magnitude. For example, a value near 2^40
    /// needs six bytes.
    /// </summary>
    private long _timestamp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private string _messageKey;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"messageKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string messageKey
    {
      get { return _messageKey; }
      set { _messageKey = value; }
    }
    /// <summary>
    /// Entries keep the order in which they were added, because repeated fields are written and
    /// read in sequence. A read appends to this existing list instead of replacing it.
    /// </summary>
    private readonly List<com.torvinex.panda.proto.MessageParamTO> _messageParams = new List<com.torvinex.panda.proto.MessageParamTO>();
    [global::ProtoBuf.ProtoMember(3, Name=@"messageParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.MessageParamTO> messageParams
    {
      get { return _messageParams; }
    }

    /// <summary>
    /// senderClide is required even though it sits at tag 4, after the repeated tag 3. Tag numbers,
    /// not declaration order, identify fields, and protobuf-net writes members in ascending tag
    /// order.
    /// </summary>
    private string _senderClide;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"senderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]

    public string senderClide
    {
      get { return _senderClide; }
      set { _senderClide = value; }
    }
    /// <summary>
    /// MsgUnknown is both the initial value and the omitted value. A message of that type carries
    /// no tag 5, and any reader without the tag falls back to it through this initializer. The enum
    /// travels as the varint of its numeric value.
    /// </summary>
    private com.torvinex.panda.proto.MessageTypeTO _messageType = com.torvinex.panda.proto.MessageTypeTO.MsgUnknown;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"messageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(com.torvinex.panda.proto.MessageTypeTO.MsgUnknown)]
    public com.torvinex.panda.proto.MessageTypeTO messageType
    {
      get { return _messageType; }
      set { _messageType = value; }
    }
    /// <summary>
    /// Each string in macro becomes its own tag 6 entry, in list order. An empty list sends
    /// nothing.
    /// </summary>
    private readonly List<string> _macro = new List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"macro", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> macro
    {
      get { return _macro; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"ChatTO")]
  public partial class ChatTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ChatTO is one chat line, with four required members and an optional muted flag.
    /// </summary>
    public ChatTO() {}
    
    private long _timestamp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private string _message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private string _senderClide;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"senderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderClide
    {
      get { return _senderClide; }
      set { _senderClide = value; }
    }
    private string _senderName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderName
    {
      get { return _senderName; }
      set { _senderName = value; }
    }
    /// <summary>
    /// muted is written only when true, as tag 5 followed by a one-byte varint 1. The false
    /// initializer matches the default(bool) in the attribute, so an absent tag reads back as
    /// false.
    /// </summary>
    private bool _muted = false;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"muted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool muted
    {
      get { return _muted; }
      set { _muted = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"GlobalChatTO")]
  public partial class GlobalChatTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// GlobalChatTO extends the chat shape with a required id and the sender's xp and level, plus
    /// optional clan id, clan name and flag.
    /// </summary>
    public GlobalChatTO() {}
    
    private string _id;
    /// <summary>
    /// This id is required and has no initializer, so a new instance holds null until it is
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private long _timestamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private string _message;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private string _senderClide;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"senderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderClide
    {
      get { return _senderClide; }
      set { _senderClide = value; }
    }
    private string _senderName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderName
    {
      get { return _senderName; }
      set { _senderName = value; }
    }
    /// <summary>
    /// senderXp and senderLevel are required ints, so both are sent on every message, even when
    /// zero.
    /// </summary>
    private int _senderXp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"senderXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int senderXp
    {
      get { return _senderXp; }
      set { _senderXp = value; }
    }
    private int _senderLevel;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"senderLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int senderLevel
    {
      get { return _senderLevel; }
      set { _senderLevel = value; }
    }
    private string _clanId = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    private string _clanName = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }
    /// <summary>
    /// This uses the same nested flag pattern as ContestResultTO.flag, but under tag 10. Null means
    /// the tag is absent.
    /// </summary>
    private com.torvinex.panda.proto.ClanFlagSettingTO _flagSetting = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"flagSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public com.torvinex.panda.proto.ClanFlagSettingTO flagSetting
    {
      get { return _flagSetting; }
      set { _flagSetting = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"ClanLevelUpTO")]
  public partial class ClanLevelUpTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ClanLevelUpTO reports a new level and xp at a timestamp, together with an optional perk name
    /// and value and a list of rewards.
    /// </summary>
    public ClanLevelUpTO() {}
    
    private long _timestamp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// level and xp are required, so both are written even when zero. No relation between them is
    /// enforced here.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _xp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int xp
    {
      get { return _xp; }
      set { _xp = value; }
    }
    private string _newPerkName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newPerkName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string newPerkName
    {
      get { return _newPerkName; }
      set { _newPerkName = value; }
    }
    /// <summary>
    /// FixedSize stores the float as a four-byte IEEE 754 value instead of a varint, so any nonzero
    /// perk value costs exactly four bytes plus its tag. A value of 0 equals the default and is
    /// skipped.
    /// </summary>
    private float _newPerkValue = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newPerkValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float newPerkValue
    {
      get { return _newPerkValue; }
      set { _newPerkValue = value; }
    }
    /// <summary>
    /// Rewards are appended in order, like the other repeated members. An empty list sends no tag
    /// 6.
    /// </summary>
    private readonly List<com.torvinex.panda.proto.ClanLevelUpRewardTO> _rewards = new List<com.torvinex.panda.proto.ClanLevelUpRewardTO>();
    [global::ProtoBuf.ProtoMember(6, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.ClanLevelUpRewardTO> rewards
    {
      get { return _rewards; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"ClanWarDeclaredTO")]
  public partial class ClanWarDeclaredTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ClanWarDeclaredTO records who declared a war, the declarer's name, the declaration time and
    /// a declaration type.
    /// </summary>
    public ClanWarDeclaredTO() {}
    
    private string _initiatorClide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"initiatorClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string initiatorClide
    {
      get { return _initiatorClide; }
      set { _initiatorClide = value; }
    }
    private string _initiatorName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"initiatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string initiatorName
    {
      get { return _initiatorName; }
      set { _initiatorName = value; }
    }
    /// <summary>
    /// declaredTime is required, so it is written even when zero. It is a varint long whose size
    /// grows with its magnitude.
    /// </summary>
    private long _declaredTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"declaredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long declaredTime
    {
      get { return _declaredTime; }
      set { _declaredTime = value; }
    }
    /// <summary>
    /// UnknownDeclareType is both the initial value and the omitted value. A declaration that never
    /// sets declareType arrives as UnknownDeclareType.
    /// </summary>
    private com.torvinex.panda.proto.DeclareTypeTO _declareType = com.torvinex.panda.proto.DeclareTypeTO.UnknownDeclareType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"declareType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(com.torvinex.panda.proto.DeclareTypeTO.UnknownDeclareType)]
    public com.torvinex.panda.proto.DeclareTypeTO declareType
    {
      get { return _declareType; }
      set { _declareType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"ContestTO")]
  public partial class ContestTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ContestTO is a contest's state. All six members are required, so each is written on every
    /// serialize, including zero scores and times.
    /// </summary>
    public ContestTO() {}
    
    private string _contestId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    private long _enrollTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enrollTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long enrollTime
    {
      get { return _enrollTime; }
      set { _enrollTime = value; }
    }
    /// <summary>
    /// Nothing here enforces that score stays at or below maxScore. Both are plain settable ints.
    /// </summary>
    private int _maxScore;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"maxScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxScore 
    {
      get { return _maxScore; }
      set { _maxScore = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private long _endTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    /// <summary>
    /// status has no initializer, so a fresh object holds the enum's zero value. Because the member
    /// is required, that value is still written.
    /// </summary>
    private com.torvinex.panda.proto.ContestStatusTO _status;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.panda.proto.ContestStatusTO status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"ClanWarTO")]
  public partial class ClanWarTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ClanWarTO holds a war's time span, status, reward flag, optional ids and multiplier, and its
    /// rivals. The scalar members start at tag 2 because the rivals list, though declared last,
    /// owns tag 1. Since protobuf-net writes in ascending tag order, rival entries precede
    /// starttime on the wire.
    /// </summary>
    public ClanWarTO() {}

    
    private long _starttime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long starttime
    {
      get { return _starttime; }
      set { _starttime = value; }
    }
    private long _endtime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endtime
    {
      get { return _endtime; }
      set { _endtime = value; }
    }
    /// <summary>
    /// Like ContestTO.status, this required enum starts at its zero value and is always written.
    /// </summary>
    private com.torvinex.panda.proto.ClanWarStatusTO _clanwarStatus;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"clanwarStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.panda.proto.ClanWarStatusTO clanwarStatus
    {
      get { return _clanwarStatus; }
      set { _clanwarStatus = value; }
    }
    /// <summary>
    /// rewarded is written only when true. An absent tag 5 reads back as false.
    /// </summary>
    private bool _rewarded = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool rewarded
    {
      get { return _rewarded; }
      set { _rewarded = value; }
    }
    private string _warId = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"warId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string warId
    {
      get { return _warId; }
      set { _warId = value; }
    }
    private string _territoryWarTemplateId = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"territoryWarTemplateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string territoryWarTemplateId
    {
      get { return _territoryWarTemplateId; }
      set { _territoryWarTemplateId = value; }
    }
    /// <summary>
    /// isTerritoryWar and territoryWarTemplateId are separate optional members, and nothing in this
    /// class ties them together. A reader gets an empty id whenever tag 7 was not sent, whatever
    /// the flag says.
    /// </summary>
    private bool _isTerritoryWar = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isTerritoryWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isTerritoryWar
    {
      get { return _isTerritoryWar; }
      set { _isTerritoryWar = value; }
    }
    /// <summary>
    /// rewardMultiplier defaults to 0, not 1, and 0 is never written. An unset multiplier and an
    /// explicit zero therefore both arrive as 0.
    /// </summary>
    private float _rewardMultiplier = default(float);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rewardMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rewardMultiplier
    {
      get { return _rewardMultiplier; }
      set { _rewardMultiplier = value; }
    }
  
    /// <summary>
    /// rivals carries tag 1 even though it is declared after tag 9. The number is its identity on
    /// the wire, so changing it would make existing encoded data unreadable as this member.
    /// </summary>
    private readonly List<com.torvinex.panda.proto.ClanWarRivalTO> _rivals = new List<com.torvinex.panda.proto.ClanWarRivalTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rivals", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.ClanWarRivalTO> rivals
    {
      get { return _rivals; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::ProtoBuf.ProtoContract(Name=@"ClanWarRivalTO")]
  public partial class ClanWarRivalTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ClanWarRivalTO is one clan's entry in ClanWarTO.rivals. It has a required id, points and
    /// name, plus optional trophies, level, flag, placed weapons, chest, update time and finish
    /// position.
    /// </summary>
    public ClanWarRivalTO() {}
    
    private string _clanId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    /// <summary>
    /// warPoints is required, so a rival with zero points still sends the tag. Negative points
    /// would take ten bytes as a sign-extended varint.
    /// </summary>
    private int _warPoints;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"warPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warPoints
    {
      get { return _warPoints; }
      set { _warPoints = value; }
    }
    private int _startTrophies = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startTrophies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int startTrophies
    {
      get { return _startTrophies; }
      set { _startTrophies = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private com.torvinex.panda.proto.ClanFlagSettingTO _clanFlagSetting = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"clanFlagSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public com.torvinex.panda.proto.ClanFlagSettingTO clanFlagSetting
    {
      get { return _clanFlagSetting; }
      set { _clanFlagSetting = value; }
    }
    /// <summary>
    /// Obsolete only makes the compiler warn where the member is used in source. The ProtoMember
    /// attribute still applies, so a nonzero premiumPrize is still written under tag 6 and read
    /// back.
    /// </summary>
    private int _premiumPrize = default(int);
    [System.Obsolete]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"premiumPrize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int premiumPrize
    {
      get { return _premiumPrize; }
      set { _premiumPrize = value; }
    }
    /// <summary>
    /// clanName is required even though it is declared among optional members, so it is written on
    /// every serialize.
    /// </summary>
    private string _clanName;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }
    /// <summary>
    /// placedWeapons is filled through Add. On read, each tag 8 entry is appended in order.
    /// </summary>
    private readonly List<com.torvinex.panda.proto.ActiveWarWeaponTO> _placedWeapons = new List<com.torvinex.panda.proto.ActiveWarWeaponTO>();
    [global::ProtoBuf.ProtoMember(8, Name=@"placedWeapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.ActiveWarWeaponTO> placedWeapons
    {
      get { return _placedWeapons; }
    }
  
    /// <summary>
    /// chestInWar stays null unless it is set, and nothing is sent for tag 9 while it is null.
    /// </summary>
    private com.torvinex.panda.proto.WarChestTO _chestInWar = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"chestInWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public com.torvinex.panda.proto.WarChestTO chestInWar
    {
      get { return _chestInWar; }
      set { _chestInWar = value; }
    }
    /// <summary>
    /// The update time is kept as a string with an empty default, so an absent tag 10 yields an
    /// empty string rather than null. This class does no parsing of it.
    /// </summary>
    private string _lastPointsUpdateTime = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lastPointsUpdateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastPointsUpdateTime
    {
      get { return _lastPointsUpdateTime; }
      set { _lastPointsUpdateTime = value; }
    }
    /// <summary>
    /// A finishPosition of 0 equals the default and is not written. A reader sees 0 both when the
    /// position was never set and when it was set to 0.
    /// </summary>
    private int _finishPosition = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"finishPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finishPosition
    {
      get { return _finishPosition; }
      set { _finishPosition = value; }
    }
  
    /// <summary>
    /// This is the same extension buffer as in the other classes. Tags this class does not declare
    /// are kept when read and written out again on serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

/*
 * Describes one placed building as a protobuf-net message: four required fields (refID, x, y, id)
 * are always written, and every other scalar is optional and left out while it equals its
 * DefaultValue. Nested data comes in as ResourceTO and ProductionQueueTO references and as the
 * repeated resources and variantIds lists. On reading, protobuf-net runs the empty constructor, so
 * the field initializers below give the value of any field not present in the bytes. Tag numbers
 * skip 4, 17 and 27 to 50; fields carrying those numbers end up in extensionObject, which keeps
 * them so they are written back out.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BuildingTO")]
  public class BuildingTO : global::ProtoBuf.IExtensible
  {
    public BuildingTO() {}
    
    /// <summary>
    /// The required refID, x, y and id have no initializer, so a new instance starts with null and
    /// zeros until they are set or read.
    /// </summary>
    private string _refID;
    private int _x;
    private int _y;
    /// <summary>
    /// Each initializer must match the DefaultValue attribute on its property: a value equal to the
    /// default is never sent, and the reader falls back on the initializer, so a mismatch would
    /// change the value after a round trip.
    /// </summary>
    private long _buildFinishTime = 0L;
    private bool _isBeingBuilt = false;
    /// <summary>
    /// Read-only lists are filled in place by protobuf-net; reading into an instance that already
    /// has items adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingResourceTO> _resources = new global::System.Collections.Generic.List<BuildingResourceTO>();
    private ProductionQueueTO _productionQueue = null;
    private int _id;
    private string _upgradeId = "";
    private long _buildingDestroyTime = 0L;
    private bool _hasDestroyTimer = false;
    private string _prizeCollectionId = "";
    private int _trapChargesRemaining = 0;
    private ResourceTO _removalReward = null;
    private bool _missingTemplate = false;
    private readonly global::System.Collections.Generic.List<string> _variantIds = new global::System.Collections.Generic.List<string>();
    private string _activeVariantId = "";
    /// <summary>
    /// Enum fields start at UpgradeType.Level to match the DefaultValue below, so a Level value is
    /// not written.
    /// </summary>
    private UpgradeType _upgradeType = UpgradeType.Level;
    private long _boostFinishTime = 0L;
    private bool _battleBoostActive = false;
    private string _heroType = "";
    private bool _heroDefenceEnabled = false;
    private long _conversionFinishTime = 0L;
    private long _cooldownFinishTime = 0L;
    private string _macros = "";
    private string _flagsOnDestroy = "";
    private string _instanceName = "";
    /// <summary>
    /// IsRequired makes protobuf-net write refID, x, y and id even when they hold null-free default
    /// values such as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"refID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string refID
    {
      get { return _refID; }
      set { _refID = value; }
    }
    /// <summary>
    /// Coordinates use TwosComplement, so x = -1 takes 10 bytes on the wire, while x = 5 takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    /// <summary>
    /// Field 5 follows field 3; tag 4 has no property and is kept in the extension object if it
    /// arrives.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"buildFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long buildFinishTime
    {
      get { return _buildFinishTime; }
      set { _buildFinishTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"isBeingBuilt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isBeingBuilt
    {
      get { return _isBeingBuilt; }
      set { _isBeingBuilt = value; }
    }
    /// <summary>
    /// Each BuildingResourceTO is written as its own length-prefixed element under tag 7, in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingResourceTO> resources
    {
      get { return _resources; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"productionQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProductionQueueTO productionQueue
    {
      get { return _productionQueue; }
      set { _productionQueue = value; }
    }
    /// <summary>
    /// The id is field 9 and required, so it is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"upgradeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string upgradeId
    {
      get { return _upgradeId; }
      set { _upgradeId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"buildingDestroyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long buildingDestroyTime
    {
      get { return _buildingDestroyTime; }
      set { _buildingDestroyTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"hasDestroyTimer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool hasDestroyTimer
    {
      get { return _hasDestroyTimer; }
      set { _hasDestroyTimer = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"prizeCollectionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string prizeCollectionId
    {
      get { return _prizeCollectionId; }
      set { _prizeCollectionId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"trapChargesRemaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int trapChargesRemaining
    {
      get { return _trapChargesRemaining; }
      set { _trapChargesRemaining = value; }
    }
    /// <summary>
    /// A null removalReward is skipped on write, and reading leaves it null unless field 15 is
    /// present.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"removalReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO removalReward
    {
      get { return _removalReward; }
      set { _removalReward = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"missingTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool missingTemplate
    {
      get { return _missingTemplate; }
      set { _missingTemplate = value; }
    }
    /// <summary>
    /// Tags from 16 up need a two-byte key: variantIds at 18 with wire type 2 gives (18 &lt;&lt; 3)
    /// | 2 = 146, which is over 127 and so spans two varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(18, Name=@"variantIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> variantIds
    {
      get { return _variantIds; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"activeVariantId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activeVariantId
    {
      get { return _activeVariantId; }
      set { _activeVariantId = value; }
    }
    /// <summary>
    /// The enum is sent as its underlying number with TwosComplement, and left out while it equals
    /// Level.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"upgradeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UpgradeType.Level)]
    public UpgradeType upgradeType
    {
      get { return _upgradeType; }
      set { _upgradeType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"boostFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long boostFinishTime
    {
      get { return _boostFinishTime; }
      set { _boostFinishTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"battleBoostActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool battleBoostActive
    {
      get { return _battleBoostActive; }
      set { _battleBoostActive = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"heroType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string heroType
    {
      get { return _heroType; }
      set { _heroType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"heroDefenceEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool heroDefenceEnabled
    {
      get { return _heroDefenceEnabled; }
      set { _heroDefenceEnabled = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"conversionFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long conversionFinishTime
    {
      get { return _conversionFinishTime; }
      set { _conversionFinishTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"cooldownFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long cooldownFinishTime
    {
      get { return _cooldownFinishTime; }
      set { _cooldownFinishTime = value; }
    }
    /// <summary>
    /// Tags 51 to 53 also take two bytes: (51 &lt;&lt; 3) | 2 = 410 for the string macros, written
    /// only when it is not empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false, Name=@"macros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string macros
    {
      get { return _macros; }
      set { _macros = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(52, IsRequired = false, Name=@"flagsOnDestroy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string flagsOnDestroy
    {
      get { return _flagsOnDestroy; }
      set { _flagsOnDestroy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(53, IsRequired = false, Name=@"instanceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instanceName
    {
      get { return _instanceName; }
      set { _instanceName = value; }
    }
    /// <summary>
    /// Holds the fields with tag numbers this class does not declare; GetExtensionObject creates it
    /// on demand when createIfMissing is true, so unknown data survives a read and write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

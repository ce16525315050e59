/*
 * Describes one troop template as a protobuf-net message, so it can be read from and written to
 * the protocol-buffer wire format. Each property pairs a private backing field with a ProtoMember
 * attribute that sets its field number, schema name and encoding. Each optional member's field
 * starts at the same value its DefaultValue attribute names. Field 1 holds a nested
 * EntityTemplateTo, and fields 2 through 71 are flat ints, floats and strings. No accessor checks
 * or changes its value, so range rules are left to whatever reads the template. Fields this
 * contract does not know are kept in the extension object, so they are written back out on a later
 * serialization.
 */
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
  /// <summary>
  /// The contract Name sets the message name used when protobuf-net emits schema text. Only members
  /// carrying a ProtoMember attribute take part in serialization.
  /// </summary>
  [ProtoContract(Name="TroopTemplateTo")]
  public class TroopTemplateTo : IExtensible
  {
    /// <summary>
    /// This is the only member with no initializer, so on a newly constructed instance it is null
    /// until a reader or caller sets it.
    /// </summary>
    private EntityTemplateTo _entityTo;
    /// <summary>
    /// This is the only member marked IsRequired, so protobuf-net writes it whether or not it
    /// equals a default. As field 1 with the length-delimited wire type, its tag is the single byte
    /// (1 &lt;&lt; 3) | 2 = 10, followed by the nested message's length and bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="entityTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public EntityTemplateTo entityTo
    {
      get { return _entityTo; }
      // The setter accepts null and stores it as given, and does not check the nested template.
      set { _entityTo = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue below must stay equal. protobuf-net skips writing a
    /// value equal to the declared default, and a reader leaves an absent field at its initializer.
    /// If the two differ, a value that was skipped on write comes back as a different number on
    /// read.
    /// </summary>
    private int _spaceUsed = (int)0;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, spaceUsed = 5 goes out as tag
    /// (2 &lt;&lt; 3) | 0 = 0x10, then 0x05, while 0 is omitted entirely because it matches the
    /// default.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name="spaceUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue((int)0)]
    public int spaceUsed
    {
      get { return _spaceUsed; }
      set { _spaceUsed = value; }
    }

    private int _trainingTimeSec = (int)0;
    /// <summary>
    /// Any int is accepted here, including negatives, since neither accessor checks the range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "trainingTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int trainingTimeSec
    {
      get { return _trainingTimeSec; }
      set { _trainingTimeSec = value; }
    }

    private int _upgradeTimeSec = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "upgradeTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int upgradeTimeSec
    {
      get { return _upgradeTimeSec; }
      set { _upgradeTimeSec = value; }
    }

    /// <summary>
    /// String members start as "" and declare "" as their default, so an empty string is not
    /// written, and a missing field reads back as "". The setter also accepts null.
    /// </summary>
    private string _projectileUsed = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "projectileUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string projectileUsed
    {
      get { return _projectileUsed; }
      set { _projectileUsed = value; }
    }

    private string _smithType = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "smithType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string smithType
    {
      get { return _smithType; }
      set { _smithType = value; }
    }

    private int _smithLevelToUpgrade = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "smithLevelToUpgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int smithLevelToUpgrade
    {
      get { return _smithLevelToUpgrade; }
      set { _smithLevelToUpgrade = value; }
    }

    /// <summary>
    /// This pairs with smithLevelToUpgrade in field 7. The two are independent ints with their own
    /// tags, and nothing here keeps one related to the other.
    /// </summary>
    private int _smithLevelToBuild = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "smithLevelToBuild", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int smithLevelToBuild
    {
      get { return _smithLevelToBuild; }
      set { _smithLevelToBuild = value; }
    }

    private float _allyBuffRange = (float)0;
    /// <summary>
    /// FixedSize stores the float as four raw bytes regardless of magnitude. Field 9 uses wire type
    /// 5, giving the one-byte tag (9 &lt;&lt; 3) | 5 = 77, so any non-zero value here costs five
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "allyBuffRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float allyBuffRange
    {
      get { return _allyBuffRange; }
      set { _allyBuffRange = value; }
    }

    /// <summary>
    /// allyBuffType is free text. This contract does not parse or validate it against any list of
    /// types.
    /// </summary>
    private string _allyBuffType = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "allyBuffType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allyBuffType
    {
      get { return _allyBuffType; }
      set { _allyBuffType = value; }
    }

    private float _allyBuffTime = (float)0;
    /// <summary>
    /// The ally-buff floats in fields 11, 13, 14 and 16 share the same layout: 0 by default and
    /// omitted when 0, four bytes otherwise. No ordering between delay, cooldown and time is
    /// enforced here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "allyBuffTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float allyBuffTime
    {
      get { return _allyBuffTime; }
      set { _allyBuffTime = value; }
    }

    private int _allyBuffCap = (int)0;
    /// <summary>
    /// allyBuffCap is a varint like the other ints. A cap of 0 is the default and is never written,
    /// so a reader cannot tell an explicit 0 from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "allyBuffCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int allyBuffCap
    {
      get { return _allyBuffCap; }
      set { _allyBuffCap = value; }
    }

    private float _allyBuffDelay = (float)0;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "allyBuffDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float allyBuffDelay
    {
      get { return _allyBuffDelay; }
      set { _allyBuffDelay = value; }
    }

    private float _allyBuffCooldown = (float)0;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "allyBuffCooldown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float allyBuffCooldown
    {
      get { return _allyBuffCooldown; }
      set { _allyBuffCooldown = value; }
    }

    private string _buffImunity = "";
    /// <summary>
    /// The wire identifies this member only by the number 15. The Name string affects schema text,
    /// so renaming the C# property leaves existing data readable as long as the number stays.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "buffImunity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buffImunity
    {
      get { return _buffImunity; }
      set { _buffImunity = value; }
    }

    private float _allyBuffCastStopTime = (float)0;
    /// <summary>
    /// This is the first member whose tag needs two bytes. (16 &lt;&lt; 3) | 5 = 133 is above 127,
    /// so the varint tag is 0x85 0x01, and every later field also pays two tag bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "allyBuffCastStopTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float allyBuffCastStopTime
    {
      get { return _allyBuffCastStopTime; }
      set { _allyBuffCastStopTime = value; }
    }

    private int _prefersStraightLines = (int)0;
    /// <summary>
    /// This flag-like member is an int rather than a bool. The wire format and the setter both
    /// accept any int, not just 0 and 1, so whoever reads it decides what non-zero values mean.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "prefersStraightLines", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int prefersStraightLines
    {
      get { return _prefersStraightLines; }
      set { _prefersStraightLines = value; }
    }

    private string _upgradeKey = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "upgradeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string upgradeKey
    {
      get { return _upgradeKey; }
      set { _upgradeKey = value; }
    }

    private string _uiImage = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uiImage
    {
      get { return _uiImage; }
      set { _uiImage = value; }
    }

    private string _uiImageSmall = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "uiImageSmall", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uiImageSmall
    {
      get { return _uiImageSmall; }
      set { _uiImageSmall = value; }
    }

    private string _targetPref = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "targetPref", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string targetPref
    {
      get { return _targetPref; }
      set { _targetPref = value; }
    }

    private string _dojoType = "";
    /// <summary>
    /// dojoType is a plain string with an empty default, handled like the other string members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = "dojoType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string dojoType
    {
      get { return _dojoType; }
      set { _dojoType = value; }
    }

    private int _spellSpacedUsed = (int)0;
    /// <summary>
    /// spellSpacedUsed has its own tag, 23, and is not derived from spaceUsed in field 2. Both are
    /// stored and read independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = "spellSpacedUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int spellSpacedUsed
    {
      get { return _spellSpacedUsed; }
      set { _spellSpacedUsed = value; }
    }

    private int _isSpell = (int)0;
    /// <summary>
    /// isSpell is another int-valued flag, omitted when 0. Nothing ties the spell fields 25 through
    /// 30 to whether this is non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = "isSpell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int isSpell
    {
      get { return _isSpell; }
      set { _isSpell = value; }
    }

    private string _spellEffect = "";
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = "spellEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string spellEffect
    {
      get { return _spellEffect; }
      set { _spellEffect = value; }
    }

    private float _spellEffectDuration = (float)0;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = "spellEffectDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float spellEffectDuration
    {
      get { return _spellEffectDuration; }
      set { _spellEffectDuration = value; }
    }

    private float _spellEffectDelay = (float)0;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = "spellEffectDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float spellEffectDelay
    {
      get { return _spellEffectDelay; }
      set { _spellEffectDelay = value; }
    }

    private int _spellEffectRepetitions = (int)0;
    /// <summary>
    /// spellEffectRepetitions is an int paired with the float spellEffectRepeatTime in field 29.
    /// The two are stored separately, and no relation between them is checked.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = "spellEffectRepetitions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int spellEffectRepetitions
    {
      get { return _spellEffectRepetitions; }
      set { _spellEffectRepetitions = value; }
    }

    private float _spellEffectRepeatTime = (float)0;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = "spellEffectRepeatTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float spellEffectRepeatTime
    {
      get { return _spellEffectRepeatTime; }
      set { _spellEffectRepeatTime = value; }
    }

    private string _spellTargetType = "";
    /// <summary>
    /// spellTargetType is opaque text, handled like every other string member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = "spellTargetType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string spellTargetType
    {
      get { return _spellTargetType; }
      set { _spellTargetType = value; }
    }

    /// <summary>
    /// This is the only member whose default is not zero or empty. The initializer of 1 must match
    /// the DefaultValue of 1 below. If DefaultValue were changed to 0 and the initializer kept at
    /// 1, writing 0 would be skipped, and reading it back would yield 1.
    /// </summary>
    private float _knockbackMultiplier = (float)1;
    /// <summary>
    /// When the value is exactly 1, nothing is written and a reader restores 1 from the
    /// initializer. Any other value, including 0, is written as an explicit fixed 32-bit float.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = "knockbackMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)1)]
    public float knockbackMultiplier
    {
      get { return _knockbackMultiplier; }
      set { _knockbackMultiplier = value; }
    }

    private int _donationXpValue = (int)0;
    /// <summary>
    /// donationXpValue is an unchecked int, written as a varint when non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = "donationXpValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int donationXpValue
    {
      get { return _donationXpValue; }
      set { _donationXpValue = value; }
    }

    private int _ignoreOpposingTroops = (int)0;
    /// <summary>
    /// ignoreOpposingTroops and teleportsToTarget in field 34 are int flags with the same
    /// zero-default rule as the other flags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = "ignoreOpposingTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ignoreOpposingTroops
    {
      get { return _ignoreOpposingTroops; }
      set { _ignoreOpposingTroops = value; }
    }

    private int _teleportsToTarget = (int)0;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = "teleportsToTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int teleportsToTarget
    {
      get { return _teleportsToTarget; }
      set { _teleportsToTarget = value; }
    }

    private float _postTeleportTime = (float)0;
    /// <summary>
    /// The teleport timing floats in fields 35 and 36 are stored independently. A zero value for
    /// either is simply omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = "postTeleportTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float postTeleportTime
    {
      get { return _postTeleportTime; }
      set { _postTeleportTime = value; }
    }

    private float _preTeleportTime = (float)0;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = "preTeleportTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float preTeleportTime
    {
      get { return _preTeleportTime; }
      set { _preTeleportTime = value; }
    }

    private string _deathFrame = "";
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = "deathFrame", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deathFrame
    {
      get { return _deathFrame; }
      set { _deathFrame = value; }
    }

    private float _delayBetweenAttacks = (float)0;
    /// <summary>
    /// delayBetweenAttacks is an unchecked float, so negative or NaN values pass through the setter
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = "delayBetweenAttacks", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float delayBetweenAttacks
    {
      get { return _delayBetweenAttacks; }
      set { _delayBetweenAttacks = value; }
    }

    private int _honourRequired = (int)0;
    /// <summary>
    /// honourRequired is an int, written only when it differs from 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = "honourRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int honourRequired
    {
      get { return _honourRequired; }
      set { _honourRequired = value; }
    }

    private float _teleportRange = (float)0;
    /// <summary>
    /// teleportRange is a float in fixed four-byte form. The integer offsets that follow, in fields
    /// 41 and 42, are stored separately from it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = "teleportRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float teleportRange
    {
      get { return _teleportRange; }
      set { _teleportRange = value; }
    }

    private int _teleportToLeftOffsetX = (int)0;
    /// <summary>
    /// These offsets can plausibly hold negative values. Under TwosComplement, a negative int is
    /// sign-extended to 64 bits, so -1 takes ten varint bytes after the tag. Changing the
    /// DataFormat would change the bytes on the wire and misread data that was already written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = "teleportToLeftOffsetX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int teleportToLeftOffsetX
    {
      get { return _teleportToLeftOffsetX; }
      set { _teleportToLeftOffsetX = value; }
    }

    private int _teleportToAboveOffsetY = (int)0;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = "teleportToAboveOffsetY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int teleportToAboveOffsetY
    {
      get { return _teleportToAboveOffsetY; }
      set { _teleportToAboveOffsetY = value; }
    }

    private string _supportedFacingDirections = "";
    /// <summary>
    /// The contract treats supportedFacingDirections as opaque text and does not parse it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = "supportedFacingDirections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string supportedFacingDirections
    {
      get { return _supportedFacingDirections; }
      set { _supportedFacingDirections = value; }
    }

    private int _isFlying = (int)0;
    /// <summary>
    /// isFlying is an int flag like the others, so any value is accepted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = "isFlying", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int isFlying
    {
      get { return _isFlying; }
      set { _isFlying = value; }
    }

    private float _minimumAttackDuration = (float)0;
    /// <summary>
    /// minimumAttackDuration is a float, omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = "minimumAttackDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float minimumAttackDuration
    {
      get { return _minimumAttackDuration; }
      set { _minimumAttackDuration = value; }
    }

    private string _hudMessage = "";
    /// <summary>
    /// hudMessage is a plain string, kept as given and omitted when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = "hudMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hudMessage
    {
      get { return _hudMessage; }
      set { _hudMessage = value; }
    }

    private float _deployCooldown = (float)0;
    /// <summary>
    /// deployCooldown is a float, omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = "deployCooldown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float deployCooldown
    {
      get { return _deployCooldown; }
      set { _deployCooldown = value; }
    }

    private string _secondaryAttackProjectile = "";
    /// <summary>
    /// This pairs with numberOfSecondaryProjectiles in field 49. The count is not forced to be 0
    /// when this string is empty, or the reverse.
    /// </summary>
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = "secondaryAttackProjectile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string secondaryAttackProjectile
    {
      get { return _secondaryAttackProjectile; }
      set { _secondaryAttackProjectile = value; }
    }

    private int _numberOfSecondaryProjectiles = (int)0;
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = "numberOfSecondaryProjectiles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int numberOfSecondaryProjectiles
    {
      get { return _numberOfSecondaryProjectiles; }
      set { _numberOfSecondaryProjectiles = value; }
    }

    private string _giantBoulderProperties = "";
    /// <summary>
    /// This member and the other three *Properties members, in fields 51 through 53, each carry a
    /// single string. Whatever structure they hold is opaque to this contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = "giantBoulderProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string giantBoulderProperties
    {
      get { return _giantBoulderProperties; }
      set { _giantBoulderProperties = value; }
    }

    private string _coneDamageProperties = "";
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = "coneDamageProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string coneDamageProperties
    {
      get { return _coneDamageProperties; }
      set { _coneDamageProperties = value; }
    }

    private string _explosiveDeathProperties = "";
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = "explosiveDeathProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string explosiveDeathProperties
    {
      get { return _explosiveDeathProperties; }
      set { _explosiveDeathProperties = value; }
    }

    private string _powerScalingProperties = "";
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = "powerScalingProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string powerScalingProperties
    {
      get { return _powerScalingProperties; }
      set { _powerScalingProperties = value; }
    }

    private string _passiveBuffId = "";
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = "passiveBuffId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string passiveBuffId
    {
      get { return _passiveBuffId; }
      set { _passiveBuffId = value; }
    }

    private float _passiveBuffRange = (float)0;
    /// <summary>
    /// Fields 54 through 62 form a passive-buff group laid out like the ally-buff group in fields 9
    /// through 16. Each has its own tags, so changing one group does not affect the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = "passiveBuffRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float passiveBuffRange
    {
      get { return _passiveBuffRange; }
      set { _passiveBuffRange = value; }
    }

    private float _passiveBuffTime = (float)0;
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = "passiveBuffTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float passiveBuffTime
    {
      get { return _passiveBuffTime; }
      set { _passiveBuffTime = value; }
    }

    private string _passiveBuffTargetType = "";
    /// <summary>
    /// passiveBuffTargetType is free text, not checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = "passiveBuffTargetType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string passiveBuffTargetType
    {
      get { return _passiveBuffTargetType; }
      set { _passiveBuffTargetType = value; }
    }

    private int _passiveBuffCap = (int)0;
    /// <summary>
    /// passiveBuffCap is an int varint, omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = "passiveBuffCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int passiveBuffCap
    {
      get { return _passiveBuffCap; }
      set { _passiveBuffCap = value; }
    }

    private float _passiveBuffDelay = (float)0;
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = "passiveBuffDelay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float passiveBuffDelay
    {
      get { return _passiveBuffDelay; }
      set { _passiveBuffDelay = value; }
    }

    private float _passiveBuffCooldown = (float)0;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = "passiveBuffCooldown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float passiveBuffCooldown
    {
      get { return _passiveBuffCooldown; }
      set { _passiveBuffCooldown = value; }
    }

    private float _passiveBuffCastStopTime = (float)0;
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = "passiveBuffCastStopTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float passiveBuffCastStopTime
    {
      get { return _passiveBuffCastStopTime; }
      set { _passiveBuffCastStopTime = value; }
    }

    private float _passiveBuffHealthThreshold = (float)0;
    /// <summary>
    /// passiveBuffHealthThreshold is a float with no range check. Values outside any expected
    /// interval are stored and sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = "passiveBuffHealthThreshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float passiveBuffHealthThreshold
    {
      get { return _passiveBuffHealthThreshold; }
      set { _passiveBuffHealthThreshold = value; }
    }

    private int _resurrectTroopCap = (int)0;
    /// <summary>
    /// resurrectTroopCap pairs with the tile range and the troop id in fields 64 and 65. The three
    /// are stored independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = "resurrectTroopCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int resurrectTroopCap
    {
      get { return _resurrectTroopCap; }
      set { _resurrectTroopCap = value; }
    }

    private float _resurrectTroopTileRange = (float)0;
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = "resurrectTroopTileRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float resurrectTroopTileRange
    {
      get { return _resurrectTroopTileRange; }
      set { _resurrectTroopTileRange = value; }
    }

    private string _resurrectTroopId = "";
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = "resurrectTroopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string resurrectTroopId
    {
      get { return _resurrectTroopId; }
      set { _resurrectTroopId = value; }
    }

    private string _effects = "";
    /// <summary>
    /// effects and icon, in field 67, are plain strings, omitted when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = "effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string effects
    {
      get { return _effects; }
      set { _effects = value; }
    }

    private string _icon = "";
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = "icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    private float _salvoCooldown = (float)0;
    /// <summary>
    /// salvoCooldown pairs with salvoAttacksCount in field 69. No relation between the two is
    /// enforced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = "salvoCooldown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)0)]
    public float salvoCooldown
    {
      get { return _salvoCooldown; }
      set { _salvoCooldown = value; }
    }

    private int _salvoAttacksCount = (int)0;
    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = "salvoAttacksCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int salvoAttacksCount
    {
      get { return _salvoAttacksCount; }
      set { _salvoAttacksCount = value; }
    }

    private string _attackFxOnEnemy = "";
    /// <summary>
    /// attackFxOnEnemy is a plain string, omitted when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = "attackFxOnEnemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attackFxOnEnemy
    {
      get { return _attackFxOnEnemy; }
      set { _attackFxOnEnemy = value; }
    }

    private int _numberOfProjectiles = (int)0;
    /// <summary>
    /// This is the highest field number in the contract. Numbers 1 through 71 are all in use, so a
    /// new member needs an unused number. Reusing one would make previously written data load into
    /// the new member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = "numberOfProjectiles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int numberOfProjectiles
    {
      get { return _numberOfProjectiles; }
      set { _numberOfProjectiles = value; }
    }

    #region IExtensible Members
    /// <summary>
    /// This field stays null until the serializer meets a field number this contract does not
    /// declare, or a caller asks for the extension with createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. It hands the backing field by ref to Extensible.GetExtensionObject, which creates
    /// and stores a new extension when asked to and none exists yet.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}

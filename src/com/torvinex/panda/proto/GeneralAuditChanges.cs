/*
 * Collects protobuf-net message types for general player actions, one class per action, each with
 * a ProtoContract name equal to its class name. Every class follows one pattern: a parameterless
 * constructor for the deserializer, and private backing fields exposed through get/set properties
 * whose ProtoMember tags fix the wire layout. Each also has an extension object that keeps unknown
 * fields. Some classes mark their members IsRequired. The hero and conversion classes instead mark
 * them optional, with DefaultValue attributes that match the field initialisers. The classes share
 * no state and need no call order.
 */
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
    /// <summary>
    /// Records a homeland change as one required string. Because IsRequired is set, protobuf-net
    /// writes the field even when it holds an empty string.
    /// </summary>
    [ProtoContract(Name = "ChangeHomelandAuditChange")]
    public class ChangeHomelandAuditChange : IExtensible
    {
        public ChangeHomelandAuditChange() {}
        
        private string _homeland;
        [ProtoMember(1, IsRequired = true, Name = @"homeland", DataFormat = DataFormat.Default)]
        public string homeland
        {
            get { return _homeland; }
            set { _homeland = value; }
        }

        /// <summary>
        /// Backs the explicit IExtensible implementation. GetExtensionObject allocates it only when
        /// createIfMissing is true, and protobuf-net uses it to hold fields with unrecognised tags
        /// so that a read-then-write round trip keeps them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "SkipTroopRequestAuditChange")]
    public class SkipTroopRequestAuditChange : IExtensible
    {
        /// <summary>
        /// protobuf-net creates the message through this constructor before filling the properties
        /// from the stream, so it must stay parameterless.
        /// </summary>
        public SkipTroopRequestAuditChange() {}
        
        private int _premiumSpent;
        /// <summary>
        /// Encoded as a plain varint of the two's-complement value: 50 fits in one byte, 300 needs
        /// two, and any negative amount would take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"premiumSpent", DataFormat = DataFormat.TwosComplement)]
        public int premiumSpent
        {
            get { return _premiumSpent; }
            set { _premiumSpent = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "BuyShieldAuditChange")]
    public class BuyShieldAuditChange : IExtensible
    {
        public BuyShieldAuditChange() {}
        
        private string _shieldId;
        [ProtoMember(1, IsRequired = true, Name = @"shieldId", DataFormat = DataFormat.Default)]
        public string shieldId
        {
            get { return _shieldId; }
            set { _shieldId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a whole ProfileSettingsTO as tag 1. The setter keeps the reference it is given, so a
    /// caller's later changes to that object show up when this message is serialized.
    /// </summary>
    [ProtoContract(Name = "UpdateProfileSettingAuditChange")]
    public class UpdateProfileSettingAuditChange : IExtensible
    {
        public UpdateProfileSettingAuditChange() {}
        
        private ProfileSettingsTO _settings;
        [ProtoMember(1, IsRequired = true, Name = @"settings", DataFormat = DataFormat.Default)]
        public ProfileSettingsTO settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "UnlockStarterPackAuditChange")]
    public class UnlockStarterPackAuditChange : IExtensible
    {
        public UnlockStarterPackAuditChange() {}
        
        private string _starterPackId;
        [ProtoMember(1, IsRequired = true, Name = @"starterPackId", DataFormat = DataFormat.Default)]
        public string starterPackId
        {
            get { return _starterPackId; }
            set { _starterPackId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same layout as UnlockStarterPackAuditChange, a required starterPackId at tag 1. The
    /// payloads for the same id are therefore byte-identical, and only the type chosen at
    /// deserialization tells them apart.
    /// </summary>
    [ProtoContract(Name = "SetPackLastPopUpTimeAuditChange")]
    public class SetPackLastPopUpTimeAuditChange : IExtensible
    {
        public SetPackLastPopUpTimeAuditChange() {}
        
        private string _starterPackId;
        [ProtoMember(1, IsRequired = true, Name = @"starterPackId", DataFormat = DataFormat.Default)]
        public string starterPackId
        {
            get { return _starterPackId; }
            set { _starterPackId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "ClaimViralAuditChange")]
    public class ClaimViralAuditChange : IExtensible
    {
        public ClaimViralAuditChange() {}
        
        private string _viralId;
        [ProtoMember(1, IsRequired = true, Name = @"viralId", DataFormat = DataFormat.Default)]
        public string viralId
        {
            get { return _viralId; }
            set { _viralId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// No members, so a serialized instance is empty unless extension data was captured; the type
    /// itself is the whole record.
    /// </summary>
    [ProtoContract(Name = "RallyTheAllianceAuditChange")]
    public class RallyTheAllianceAuditChange : IExtensible
    {
        public RallyTheAllianceAuditChange() {}

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "BoostBuildingAuditChange")]
    public class BoostBuildingAuditChange : IExtensible
    {
        public BoostBuildingAuditChange() {}
        
        private int _buildingId;
        /// <summary>
        /// IsRequired means buildingId is written even when it is 0. The optional buildingId
        /// members further down are omitted at 0 instead.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"buildingId", DataFormat = DataFormat.TwosComplement)]
        public int buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds the energy state after a recharge at tag 1 and before it at tag 2. This is
    /// new-then-old order, the reverse of the before/after order in BattleStartAuditChange.
    /// </summary>
    [ProtoContract(Name = "RechargeEnergyAuditChange")]
    public class RechargeEnergyAuditChange : IExtensible
    {
        public RechargeEnergyAuditChange() {}
        
        private EnergyStateTO _newEnergyState;
        [ProtoMember(1, IsRequired = true, Name = @"newEnergyState", DataFormat = DataFormat.Default)]
        public EnergyStateTO newEnergyState
        {
            get { return _newEnergyState; }
            set { _newEnergyState = value; }
        }

        private EnergyStateTO _oldEnergyState;
        [ProtoMember(2, IsRequired = true, Name = @"oldEnergyState", DataFormat = DataFormat.Default)]
        public EnergyStateTO oldEnergyState
        {
            get { return _oldEnergyState; }
            set { _oldEnergyState = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "BuyRewardTokenAuditChange")]
    public class BuyRewardTokenAuditChange : IExtensible
    {
        public BuyRewardTokenAuditChange() {}
        
        private string _RewardTokenId;
        /// <summary>
        /// The Name value here starts with an upper-case letter, unlike the other members. It
        /// matters only for schema output; the wire uses tag 1 alone.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"RewardTokenId", DataFormat = DataFormat.Default)]
        public string RewardTokenId
        {
            get { return _RewardTokenId; }
            set { _RewardTokenId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another memberless message: it serializes to nothing beyond any captured extension fields.
    /// </summary>
    [ProtoContract(Name = "EnrollLeagueAuditChange")]
    public class EnrollLeagueAuditChange : IExtensible
    {
        public EnrollLeagueAuditChange() {}

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "UnlockBadgeAuditChange")]
    public class UnlockBadgeAuditChange : IExtensible
    {
        public UnlockBadgeAuditChange() {}
        
        private string _badgeId;
        [ProtoMember(1, IsRequired = true, Name = @"badgeId", DataFormat = DataFormat.Default)]
        public string badgeId
        {
            get { return _badgeId; }
            set { _badgeId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as UnlockBadgeAuditChange, a required badgeId at tag 1, so equal ids give
    /// identical bytes for both types.
    /// </summary>
    [ProtoContract(Name = "SelectBadgeAuditChange")]
    public class SelectBadgeAuditChange : IExtensible
    {
        public SelectBadgeAuditChange() {}
        
        private string _badgeId;
        [ProtoMember(1, IsRequired = true, Name = @"badgeId", DataFormat = DataFormat.Default)]
        public string badgeId
        {
            get { return _badgeId; }
            set { _badgeId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "SelectHeroAuditChange")]
    public class SelectHeroAuditChange : IExtensible
    {
        public SelectHeroAuditChange() {}
        
        /// <summary>
        /// Starts at 0 to match DefaultValue(0). A buildingId of 0 is not written, and a message
        /// without tag 1 reads back as 0, so an explicit 0 cannot be told apart from an unset
        /// value.
        /// </summary>
        private int _buildingId = 0;
        [ProtoMember(1, IsRequired = false, Name = @"buildingId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }

        /// <summary>
        /// An empty heroId is likewise omitted, and an absent one reads back as empty. It is never
        /// null unless a caller assigns null through the setter.
        /// </summary>
        private string _heroId = "";
        [ProtoMember(2, IsRequired = false, Name = @"heroId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "SkipHeroRechargeAuditChange")]
    public class SkipHeroRechargeAuditChange : IExtensible
    {
        public SkipHeroRechargeAuditChange() {}
        
        private string _heroId = "";
        [ProtoMember(1, IsRequired = false, Name = @"heroId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        /// <summary>
        /// Null by default. A null costToSkip writes no tag 2, and a message lacking tag 2 leaves
        /// it null, so readers must check it before use.
        /// </summary>
        private ResourceTO _costToSkip = null;
        [ProtoMember(2, IsRequired = false, Name = @"costToSkip", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public ResourceTO costToSkip
        {
            get { return _costToSkip; }
            set { _costToSkip = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "StartUpgradingHeroAuditChange")]
    public class StartUpgradingHeroAuditChange : IExtensible
    {
        public StartUpgradingHeroAuditChange() {}
        
        /// <summary>
        /// The start, skip and finish upgrade messages all key on heroType at tag 1. Start and skip
        /// add an optional ResourceTO cost at tag 2, while finish carries no cost.
        /// </summary>
        private string _heroType = "";
        [ProtoMember(1, IsRequired = false, Name = @"heroType", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string heroType
        {
            get { return _heroType; }
            set { _heroType = value; }
        }

        private ResourceTO _costToUpgrade = null;
        [ProtoMember(2, IsRequired = false, Name = @"costToUpgrade", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public ResourceTO costToUpgrade
        {
            get { return _costToUpgrade; }
            set { _costToUpgrade = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "SkipUpgradingHeroAuditChange")]
    public class SkipUpgradingHeroAuditChange : IExtensible
    {
        public SkipUpgradingHeroAuditChange() {}
        
        private string _heroType = "";
        [ProtoMember(1, IsRequired = false, Name = @"heroType", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string heroType
        {
            get { return _heroType; }
            set { _heroType = value; }
        }

        private ResourceTO _costToSkip = null;
        [ProtoMember(2, IsRequired = false, Name = @"costToSkip", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public ResourceTO costToSkip
        {
            get { return _costToSkip; }
            set { _costToSkip = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "FinishUpgradingHeroAuditChange")]
    public class FinishUpgradingHeroAuditChange : IExtensible
    {
        public FinishUpgradingHeroAuditChange() {}
        
        private string _heroType = "";
        [ProtoMember(1, IsRequired = false, Name = @"heroType", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string heroType
        {
            get { return _heroType; }
            set { _heroType = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "SetHeroDefenceEnabledAuditChange")]
    public class SetHeroDefenceEnabledAuditChange : IExtensible
    {
        public SetHeroDefenceEnabledAuditChange() {}
        
        private int _buildingId = 0;
        [ProtoMember(1, IsRequired = false, Name = @"buildingId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }

        /// <summary>
        /// Defaults to false, so setting enabled to false writes no tag 2. If buildingId is also 0,
        /// the payload is empty, and a reader gets false from the initialiser.
        /// </summary>
        private bool _enabled = false;
        [ProtoMember(2, IsRequired = false, Name = @"enabled", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "StartConversionAuditChange")]
    public class StartConversionAuditChange : IExtensible
    {
        public StartConversionAuditChange() {}
        
        /// <summary>
        /// StartConversionAuditChange and ClaimConversionAuditChange share one optional buildingId
        /// at tag 1. For either, a building id of 0 produces an empty payload.
        /// </summary>
        private int _buildingId = 0;
        [ProtoMember(1, IsRequired = false, Name = @"buildingId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "ClaimConversionAuditChange")]
    public class ClaimConversionAuditChange : IExtensible
    {
        public ClaimConversionAuditChange() {}
        
        private int _buildingId = 0;
        [ProtoMember(1, IsRequired = false, Name = @"buildingId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "SkipConversionAuditChange")]
    public class SkipConversionAuditChange : IExtensible
    {
        public SkipConversionAuditChange() {}
        
        private int _buildingId = 0;
        [ProtoMember(1, IsRequired = false, Name = @"buildingId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }

        /// <summary>
        /// Optional like the hero skip costs. When left null, only the buildingId tag, or nothing
        /// at all, is written.
        /// </summary>
        private ResourceTO _costToSkip = null;
        [ProtoMember(2, IsRequired = false, Name = @"costToSkip", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public ResourceTO costToSkip
        {
            get { return _costToSkip; }
            set { _costToSkip = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = "SkipCampCooldownAuditChange")]
    public class SkipCampCooldownAuditChange : IExtensible
    {
        public SkipCampCooldownAuditChange() {}
        
        /// <summary>
        /// Unlike the hero and conversion skips, both members here are required and have no
        /// initialisers. buildingId is written even at 0, and costToSkip stays null until a caller
        /// sets it.
        /// </summary>
        private int _buildingId;
        [ProtoMember(1, IsRequired = true, Name = @"buildingId", DataFormat = DataFormat.TwosComplement)]
        public int buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }

        private ResourceTO _costToSkip;
        [ProtoMember(2, IsRequired = true, Name = @"costToSkip", DataFormat = DataFormat.Default)]
        public ResourceTO costToSkip
        {
            get { return _costToSkip; }
            set { _costToSkip = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torvinex.panda.proto
{

    /// <summary>
    /// The contract Name is the message name protobuf-net uses for NodeTemplate in schemas. The
    /// field numbers below, not the property names, identify members on the wire, so renaming a
    /// property keeps existing data readable but changing a number does not.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"NodeTemplate")]
    public class NodeTemplate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike every other string in this class, _id has no initializer, so a new NodeTemplate
        /// starts with id set to null rather than an empty string.
        /// </summary>
        private string _id;
        /// <summary>
        /// IsRequired = true makes protobuf-net write field 1 even when it holds a default value.
        /// That is why id carries no DefaultValue attribute, unlike the optional members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// The initializer and the DefaultValue("") attribute below must stay equal. If only one
        /// changed, a value equal to the attribute would be skipped on write and then read back as
        /// the initializer instead.
        /// </summary>
        private string _predecessor = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"predecessor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string predecessor
        {
            get => _predecessor;
            set => _predecessor = value;
        }

        /// <summary>
        /// Holds a free-form string with no parsing or validation here; an empty string is the
        /// default and is not written to the stream.
        /// </summary>
        private string _nodeType = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nodeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nodeType
        {
            get => _nodeType;
            set => _nodeType = value;
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint. For example, 300 takes two bytes, while
        /// any negative value such as -1 is sign-extended to ten bytes. Zero matches the default
        /// and is omitted entirely.
        /// </summary>
        private int _XPReward = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"XPReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int XPReward
        {
            get => _XPReward;
            set => _XPReward = value;
        }

        private string _rewardTokenId = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rewardTokenId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rewardTokenId
        {
            get => _rewardTokenId;
            set => _rewardTokenId = value;
        }

        /// <summary>
        /// Optional string at field 6; like the other strings, an empty value costs nothing on the
        /// wire.
        /// </summary>
        private string _battleVillageId = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"battleVillageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string battleVillageId
        {
            get => _battleVillageId;
            set => _battleVillageId = value;
        }

        /// <summary>
        /// battleResourcesLiquid and battleResourcesSolid are separate fields, 7 and 8, with the
        /// same varint encoding and a zero default.
        /// </summary>
        private int _battleResourcesLiquid = default;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"battleResourcesLiquid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleResourcesLiquid
        {
            get => _battleResourcesLiquid;
            set => _battleResourcesLiquid = value;
        }

        private int _battleResourcesSolid = default;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"battleResourcesSolid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleResourcesSolid
        {
            get => _battleResourcesSolid;
            set => _battleResourcesSolid = value;
        }

        /// <summary>
        /// A value of 0 here cannot be told apart from an absent field after a round trip, because
        /// zero is the default and is never written.
        /// </summary>
        private int _honorRequiredToPass = default;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"honorRequiredToPass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honorRequiredToPass
        {
            get => _honorRequiredToPass;
            set => _honorRequiredToPass = value;
        }

        private int _clanLevelRequired = default;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"clanLevelRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int clanLevelRequired
        {
            get => _clanLevelRequired;
            set => _clanLevelRequired = value;
        }

        /// <summary>
        /// nodeSprite, mainImage and the other asset-like strings are plain strings; serialization
        /// does not check that they name anything.
        /// </summary>
        private string _nodeSprite = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"nodeSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nodeSprite
        {
            get => _nodeSprite;
            set => _nodeSprite = value;
        }

        private string _CTANameKey = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"CTANameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string CTANameKey
        {
            get => _CTANameKey;
            set => _CTANameKey = value;
        }

        private string _mainImage = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mainImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mainImage
        {
            get => _mainImage;
            set => _mainImage = value;
        }

        /// <summary>
        /// revealedBy is stored as a plain string. Nothing in this class links it to another node's
        /// id.
        /// </summary>
        private string _revealedBy = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"revealedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string revealedBy
        {
            get => _revealedBy;
            set => _revealedBy = value;
        }

        private string _resourceType = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"resourceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resourceType
        {
            get => _resourceType;
            set => _resourceType = value;
        }

        /// <summary>
        /// resourceCost is stored independently of resourceType at field 15, so the two can be set
        /// or cleared separately.
        /// </summary>
        private int _resourceCost = default;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"resourceCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int resourceCost
        {
            get => _resourceCost;
            set => _resourceCost = value;
        }

        private string _homeland = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"homeland", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string homeland
        {
            get => _homeland;
            set => _homeland = value;
        }

        /// <summary>
        /// Field numbers skip from 17 to 21. No member of this class uses 18, 19 or 20, and a new
        /// member must not reuse any number already listed here.
        /// </summary>
        private string _playerTroops = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"playerTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playerTroops
        {
            get => _playerTroops;
            set => _playerTroops = value;
        }

        /// <summary>
        /// Like playerTroops, this holds a single string rather than a repeated field, so any list
        /// inside it is not split by the serializer.
        /// </summary>
        private string _defensiveTroops = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"defensiveTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string defensiveTroops
        {
            get => _defensiveTroops;
            set => _defensiveTroops = value;
        }

        private string _customResultScreen = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"customResultScreen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string customResultScreen
        {
            get => _customResultScreen;
            set => _customResultScreen = value;
        }

        private string _customLoseScreen = "";
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"customLoseScreen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string customLoseScreen
        {
            get => _customLoseScreen;
            set => _customLoseScreen = value;
        }

        private string _replenishTroopsPrompt = "";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"replenishTroopsPrompt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string replenishTroopsPrompt
        {
            get => _replenishTroopsPrompt;
            set => _replenishTroopsPrompt = value;
        }

        /// <summary>
        /// disallowOwnTroops is an int, not a bool. Any non-zero value is written as a varint, and
        /// 0 is the omitted default.
        /// </summary>
        private int _disallowOwnTroops = default;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"disallowOwnTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int disallowOwnTroops
        {
            get => _disallowOwnTroops;
            set => _disallowOwnTroops = value;
        }

        /// <summary>
        /// Same int-as-flag encoding as disallowOwnTroops, at field 27.
        /// </summary>
        private int _onlyFightDefences = default;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"onlyFightDefences", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int onlyFightDefences
        {
            get => _onlyFightDefences;
            set => _onlyFightDefences = value;
        }

        /// <summary>
        /// winPrompts, losePrompts and introPrompts are three independent strings, each holding
        /// whatever single text value is assigned.
        /// </summary>
        private string _winPrompts = "";
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"winPrompts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string winPrompts
        {
            get => _winPrompts;
            set => _winPrompts = value;
        }

        private string _losePrompts = "";
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"losePrompts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string losePrompts
        {
            get => _losePrompts;
            set => _losePrompts = value;
        }

        private string _introPrompts = "";
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"introPrompts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string introPrompts
        {
            get => _introPrompts;
            set => _introPrompts = value;
        }

        /// <summary>
        /// positions is a string at field 31, separate from the float list positionsCache at field
        /// 33. The serializer does nothing to keep the two consistent.
        /// </summary>
        private string _positions = "";
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string positions
        {
            get => _positions;
            set => _positions = value;
        }

        /// <summary>
        /// sortOrder is a varint int; a negative order would cost ten bytes on the wire.
        /// </summary>
        private int _sortOrder = default;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"sortOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortOrder
        {
            get => _sortOrder;
            set => _sortOrder = value;
        }

        /// <summary>
        /// Declared before fields 33 to 35, but its number is 36. Declaration order does not set
        /// field numbers, so moving this property in the source has no effect on the format.
        /// </summary>
        private string _tags = "";
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tags
        {
            get => _tags;
            set => _tags = value;
        }

        /// <summary>
        /// The list is readonly and created up front, so positionsCache is never null. On read,
        /// protobuf-net adds decoded elements to this existing instance, so deserializing into an
        /// object that already has entries appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<float> _positionsCache = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// FixedSize writes each float as 4 raw bytes. Because IsPacked is not set, every element
        /// carries its own two-byte key for field 33 (33*8+5 = 269), so three floats take 3*(2+4) =
        /// 18 bytes. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, Name = @"positionsCache", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> positionsCache => _positionsCache;

        /// <summary>
        /// battleFailKey and battleSuccessKey are plain optional strings at fields 34 and 35.
        /// </summary>
        private string _battleFailKey = "";
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"battleFailKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string battleFailKey
        {
            get => _battleFailKey;
            set => _battleFailKey = value;
        }

        private string _battleSuccessKey = "";
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"battleSuccessKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string battleSuccessKey
        {
            get => _battleSuccessKey;
            set => _battleSuccessKey = value;
        }

        /// <summary>
        /// abGroups is one string, not a repeated field, so any grouping inside it is outside the
        /// serializer's concern.
        /// </summary>
        private string _abGroups = "";
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"abGroups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string abGroups
        {
            get => _abGroups;
            set => _abGroups = value;
        }

        /// <summary>
        /// diamondReward is a varint int at field 38 with a zero default, like XPReward.
        /// </summary>
        private int _diamondReward = default;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"diamondReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamondReward
        {
            get => _diamondReward;
            set => _diamondReward = value;
        }

        /// <summary>
        /// hidden is an int used as a flag. Only non-zero values reach the stream.
        /// </summary>
        private int _hidden = default;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"hidden", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hidden
        {
            get => _hidden;
            set => _hidden = value;
        }

        /// <summary>
        /// canvasSize, at field 40, is the highest field number in this class.
        /// </summary>
        private string _canvasSize = "";
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"canvasSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string canvasSize
        {
            get => _canvasSize;
            set => _canvasSize = value;
        }
        /// <summary>
        /// Holds protobuf-net's store of fields read from the stream that match no member above, so
        /// they can be written back out unchanged. It stays null until something asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so this is only reachable through the IExtensible interface. The
        /// helper creates the store in extensionObject only when createIfMissing is true; otherwise
        /// it returns whatever is already there.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// An independent message with its own field numbering. Numbers here do not collide with
    /// NodeTemplate's, because protobuf field numbers are scoped to each message type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"InAppPurchaseTemplate")]
    public class InAppPurchaseTemplate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// As in NodeTemplate, id starts as null and field 1 is written even when it holds a
        /// default value.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get => _id;
            set => _id = value;
        }

        private string _nameKey = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nameKey
        {
            get => _nameKey;
            set => _nameKey = value;
        }

        /// <summary>
        /// appleIdentifier and androidIdentifier are two separate optional strings, at fields 3 and
        /// 7. Setting one does not affect the other.
        /// </summary>
        private string _appleIdentifier = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"appleIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string appleIdentifier
        {
            get => _appleIdentifier;
            set => _appleIdentifier = value;
        }

        /// <summary>
        /// currencyAmount is a varint int. Zero is omitted and reads back as the initializer's
        /// zero.
        /// </summary>
        private int _currencyAmount = default;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"currencyAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyAmount
        {
            get => _currencyAmount;
            set => _currencyAmount = value;
        }

        /// <summary>
        /// FixedSize stores the float as exactly 4 bytes, which is also the only protobuf encoding
        /// a float has. A value of 0 matches the default and is not written.
        /// </summary>
        private float _USDAmount = default;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"USDAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float USDAmount
        {
            get => _USDAmount;
            set => _USDAmount = value;
        }

        /// <summary>
        /// hideInShop is an int flag at field 6, while hideFromHUD at field 21 is a real bool. The
        /// two are encoded differently, so changing either type would change its wire format.
        /// </summary>
        private int _hideInShop = default;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"hideInShop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hideInShop
        {
            get => _hideInShop;
            set => _hideInShop = value;
        }

        private string _androidIdentifier = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"androidIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string androidIdentifier
        {
            get => _androidIdentifier;
            set => _androidIdentifier = value;
        }

        private string _descKey = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"descKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string descKey
        {
            get => _descKey;
            set => _descKey = value;
        }

        private string _shopSprite = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"shopSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shopSprite
        {
            get => _shopSprite;
            set => _shopSprite = value;
        }

        /// <summary>
        /// starterPackAvailableMinutes and starterPackAvailableQuantity are plain varint ints with
        /// a zero default. Nothing here enforces a range on them.
        /// </summary>
        private int _starterPackAvailableMinutes = default;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"starterPackAvailableMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int starterPackAvailableMinutes
        {
            get => _starterPackAvailableMinutes;
            set => _starterPackAvailableMinutes = value;
        }

        private int _starterPackAvailableQuantity = default;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"starterPackAvailableQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int starterPackAvailableQuantity
        {
            get => _starterPackAvailableQuantity;
            set => _starterPackAvailableQuantity = value;
        }

        /// <summary>
        /// starterPackReqFlags and starterPackNotFlags are single strings. Any flag list inside
        /// them is kept intact and never split or checked on read.
        /// </summary>
        private string _starterPackReqFlags = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"starterPackReqFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string starterPackReqFlags
        {
            get => _starterPackReqFlags;
            set => _starterPackReqFlags = value;
        }

        private string _starterPackNotFlags = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"starterPackNotFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string starterPackNotFlags
        {
            get => _starterPackNotFlags;
            set => _starterPackNotFlags = value;
        }

        /// <summary>
        /// bonusBundleIds is one string at field 14, not a repeated field, so several ids travel as
        /// whatever single text is stored.
        /// </summary>
        private string _bonusBundleIds = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"bonusBundleIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bonusBundleIds
        {
            get => _bonusBundleIds;
            set => _bonusBundleIds = value;
        }

        private string _starterPackImage = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"starterPackImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string starterPackImage
        {
            get => _starterPackImage;
            set => _starterPackImage = value;
        }

        private string _starterPackIcon = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"starterPackIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string starterPackIcon
        {
            get => _starterPackIcon;
            set => _starterPackIcon = value;
        }

        private string _lotteryPackAbGroups = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"lotteryPackAbGroups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string lotteryPackAbGroups
        {
            get => _lotteryPackAbGroups;
            set => _lotteryPackAbGroups = value;
        }

        /// <summary>
        /// starterPackType is a free string rather than an enum, so any value survives
        /// serialization unchanged.
        /// </summary>
        private string _starterPackType = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"starterPackType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string starterPackType
        {
            get => _starterPackType;
            set => _starterPackType = value;
        }

        /// <summary>
        /// macroConditions is stored verbatim as one string at field 19.
        /// </summary>
        private string _macroConditions = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"macroConditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string macroConditions
        {
            get => _macroConditions;
            set => _macroConditions = value;
        }

        /// <summary>
        /// onyxAmount, at field 20, is a separate varint counter from currencyAmount at field 4.
        /// </summary>
        private int _onyxAmount = default;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"onyxAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int onyxAmount
        {
            get => _onyxAmount;
            set => _onyxAmount = value;
        }

        /// <summary>
        /// A bool with DataFormat.Default is written as a varint of 1 when true. False equals the
        /// default and is omitted, so an absent field reads as false.
        /// </summary>
        private bool _hideFromHUD = default;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"hideFromHUD", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hideFromHUD
        {
            get => _hideFromHUD;
            set => _hideFromHUD = value;
        }

        /// <summary>
        /// Uses field 22 here, while NodeTemplate's sortOrder uses 32. Each class's numbering is
        /// independent, so the two properties share only a name.
        /// </summary>
        private int _sortOrder = default;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"sortOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortOrder
        {
            get => _sortOrder;
            set => _sortOrder = value;
        }

        /// <summary>
        /// cooldownTimeInMins and expiryPopUpMinutes are varint ints with a zero default, and a
        /// zero value is never written.
        /// </summary>
        private int _cooldownTimeInMins = default;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"cooldownTimeInMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cooldownTimeInMins
        {
            get => _cooldownTimeInMins;
            set => _cooldownTimeInMins = value;
        }

        private int _expiryPopUpMinutes = default;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"expiryPopUpMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expiryPopUpMinutes
        {
            get => _expiryPopUpMinutes;
            set => _expiryPopUpMinutes = value;
        }

        /// <summary>
        /// customAnalyticsEvent is the last member, at field 25. It is an optional string that is
        /// omitted when empty.
        /// </summary>
        private string _customAnalyticsEvent = "";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"customAnalyticsEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string customAnalyticsEvent
        {
            get => _customAnalyticsEvent;
            set => _customAnalyticsEvent = value;
        }
        /// <summary>
        /// Same unknown-field store as in NodeTemplate. Each InAppPurchaseTemplate instance keeps
        /// its own, created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net's helper, which fills extensionObject through the ref argument
        /// only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

/*
 * Maps persisted game state to the protocol buffer wire format through protobuf-net contracts. The
 * messages cover news feed stories, shield purchases, tournament entries, starter pack and gacha
 * claim records, building rewards, territory war nodes with their clans and weapons, entity
 * parameters, energy and heroes. Each class pairs private backing fields with properties whose
 * ProtoMember numbers fix the wire tags. List classes nest item classes, so serializing a
 * TerritoryWarTO walks its nodes and then each node's clans in one pass. Every class implements
 * IExtensible, so fields under tags a class does not declare are kept in a per-instance extension
 * object and written back out on the next serialization instead of being dropped.
 */
namespace com.torvinex.panda.proto
{
    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="NewsFeedTO")]
    public class NewsFeedTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null; protobuf-net fills it through GetExtensionObject only when it meets a tag
        /// this class does not declare, so instances without unknown fields carry no extra buffer.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created up front, so the get-only property is never null; protobuf-net adds
        /// decoded items into this same list, which means deserializing into an instance that
        /// already holds stories appends to them rather than replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<global::com.torvinex.panda.proto.NewsFeedStoryTO> _stories = new System.Collections.Generic.List<global::com.torvinex.panda.proto.NewsFeedStoryTO>();
        /// <summary>
        /// Repeated tag 1: each story is written as its own length-prefixed entry under the same
        /// tag, in list order, and an empty list writes nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"stories", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::com.torvinex.panda.proto.NewsFeedStoryTO> stories
        {
            get { return _stories; }
        }
  
        /// <summary>
        /// With IsRequired false, this DefaultValue lets protobuf-net skip writing version when it
        /// is 0, so a message holding version 0 and one without the field read back the same.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            // The backing field is only ever assigned a non-null value, from its initializer or
            // from the setter, so the fallback after ?? is never reached and the getter returns
            // the stored number.
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        /// <summary>
        /// Starts at 0 so the getter and the DefaultValue above agree before anything is set or
        /// decoded.
        /// </summary>
        private int? _version = default(int);

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference; with
        /// createIfMissing false it hands back the current buffer, which may be null, and with true
        /// it allocates one into extensionObject by reference so later calls see the same buffer.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="ShieldPurchaseTO")]
    public class ShieldPurchaseTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1 with no initializer, so the string stays null until it is set or decoded.
        /// </summary>
        private string _shieldId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shieldId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string shieldId
        {
            get { return _shieldId; }
            set { _shieldId = value; }
        }
        private long _purchaseTime;
        /// <summary>
        /// TwosComplement is a plain varint: a value of 300 encodes as the two bytes AC 02, while
        /// any negative value takes ten bytes because its sign bits fill all 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"purchaseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long purchaseTime
        {
            get { return _purchaseTime; }
            set { _purchaseTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same lazy extension lookup as the other classes; the ref argument lets the library store
        /// a newly created buffer straight into this instance's field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="PlayerTournamentTO")]
    public class PlayerTournamentTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 and 9 are required and identify the entry with its score and level; tag 5 is
        /// repeated, and tags 6 to 8, 10 and 11 are optional and fall back to their defaults when
        /// absent.
        /// </summary>
        private string _clide;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clide
        {
            get { return _clide; }
            set { _clide = value; }
        }
        private string _tournamentRoomId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tournamentRoomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tournamentRoomId
        {
            get { return _tournamentRoomId; }
            set { _tournamentRoomId = value; }
        }
        private string _contestId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string contestId
        {
            get { return _contestId; }
            set { _contestId = value; }
        }
        private int _score;
        /// <summary>
        /// As an int written with TwosComplement, a score of 1 costs one byte, but a negative score
        /// is sign-extended to 64 bits and costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Repeated strings under tag 5, one entry per id in list order; because this is a List,
        /// duplicate ids are kept and written as separate entries.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _rewardId = new System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(5, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> rewardId
        {
            get { return _rewardId; }
        }
  
        /// <summary>
        /// The initializer below equals this DefaultValue, so an unset username reads back as an
        /// empty string rather than null and is not written by protobuf-net.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _username = "";

        /// <summary>
        /// Optional like username; a decoded entry with no tag 7 keeps the initial value of the
        /// backing field.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clanId
        {
            get { return _clanId; }
            set { _clanId = value; }
        }
        private string _clanId = "";

        /// <summary>
        /// Optional tag 8, handled the same way as clanId.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clanName
        {
            get { return _clanName; }
            set { _clanName = value; }
        }
        private string _clanName = "";

        /// <summary>
        /// Required even though its tag number comes after the optional ones; protobuf-net writes
        /// members in tag order, so level still appears after clanName on the wire.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// A bool with DataFormat.Default is a one-byte varint, 0 or 1; false matches the
        /// DefaultValue and is left out of the output.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool rewarded
        {
            get { return _rewarded ?? default(bool); }
            set { _rewarded = value; }
        }
        /// <summary>
        /// Starts false, and the setter only stores non-null values, so the getter's fallback to
        /// default(bool) is never used.
        /// </summary>
        private bool? _rewarded = false;

        /// <summary>
        /// Tag 11 still fits a one-byte key: (11 &lt;&lt; 3) | 2 = 90, which is below 128.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"tiebreaker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tiebreaker
        {
            get { return _tiebreaker; }
            set { _tiebreaker = value; }
        }
        private string _tiebreaker = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="StarterPackDetailListTO")]
    public class StarterPackDetailListTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Extension buffer for unknown tags, created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly list, so callers fill or clear it in place; protobuf-net appends decoded packs
        /// to whatever it already holds.
        /// </summary>
        private readonly System.Collections.Generic.List<global::com.torvinex.panda.proto.StarterPackDetailsTO> _starterPacks = new System.Collections.Generic.List<global::com.torvinex.panda.proto.StarterPackDetailsTO>();
        /// <summary>
        /// Each StarterPackDetailsTO is written as a nested, length-prefixed message under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"starterPacks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::com.torvinex.panda.proto.StarterPackDetailsTO> starterPacks
        {
            get { return _starterPacks; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="StarterPackDetailsTO")]
    public class StarterPackDetailsTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tags 1 to 3 have no initializers, so a fresh instance holds null and zeros
        /// until set or decoded.
        /// </summary>
        private string _inAppPurchaseId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inAppPurchaseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string inAppPurchaseId
        {
            get { return _inAppPurchaseId; }
            set { _inAppPurchaseId = value; }
        }
        private long _unlockedTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unlockedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long unlockedTime
        {
            get { return _unlockedTime; }
            set { _unlockedTime = value; }
        }
        /// <summary>
        /// A plain int with TwosComplement; a quantity of 0 is still written because the member is
        /// required.
        /// </summary>
        private int _purchasedQuantity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"purchasedQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int purchasedQuantity
        {
            get { return _purchasedQuantity; }
            set { _purchasedQuantity = value; }
        }
        /// <summary>
        /// Optional: a value of 0 matches the DefaultValue and is omitted, so a stored 0 and an
        /// absent field decode identically.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"purchasedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long purchasedTime
        {
            get { return _purchasedTime ?? default(long); }
            set { _purchasedTime = value; }
        }
        /// <summary>
        /// Initialized to 0 so the getter reports 0 before any set, matching the DefaultValue
        /// above.
        /// </summary>
        private long? _purchasedTime = (long)0;

        /// <summary>
        /// Follows the same optional-long pattern as purchasedTime: 0 is never written, and any
        /// other value is encoded as a varint.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lastPopUpTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lastPopUpTime
        {
            get { return _lastPopUpTime ?? default(long); }
            set { _lastPopUpTime = value; }
        }
        private long? _lastPopUpTime = (long)0;

        /// <summary>
        /// Same optional-long handling; a record decoded from data that lacks tag 6 reads back 0
        /// here.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lastSessionStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lastSessionStartTime
        {
            get { return _lastSessionStartTime ?? default(long); }
            set { _lastSessionStartTime = value; }
        }
        private long? _lastSessionStartTime = (long)0;

        /// <summary>
        /// Holds any fields under tags other than 1 to 6 until the object is written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="GachaClaimTimeListTO")]
    public class GachaClaimTimeListTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly list of nested GachaClaimTimeTO messages; each item carries its own template id
        /// and last claim time.
        /// </summary>
        private readonly System.Collections.Generic.List<global::com.torvinex.panda.proto.GachaClaimTimeTO> _gachaClaimTimes = new System.Collections.Generic.List<global::com.torvinex.panda.proto.GachaClaimTimeTO>();
        /// <summary>
        /// Repeated tag 1; an empty list together with a null extension object serializes to zero
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"gachaClaimTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::com.torvinex.panda.proto.GachaClaimTimeTO> gachaClaimTimes
        {
            get { return _gachaClaimTimes; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="ClaimedGachaRewardIdsListTO")]
    public class ClaimedGachaRewardIdsListTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The message has only this repeated field, so zero ids serialize to zero bytes, and
        /// duplicate ids are written once per occurrence.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _claimedGachaRewardTemplateIds = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Strings with DataFormat.Default are written as length-prefixed UTF-8 bytes, one entry
        /// per id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"claimedGachaRewardTemplateIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> claimedGachaRewardTemplateIds
        {
            get { return _claimedGachaRewardTemplateIds; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="GachaClaimTimeTO")]
    public class GachaClaimTimeTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1; left null until set or decoded, since the field has no initializer.
        /// </summary>
        private string _gachaTemplateId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gachaTemplateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gachaTemplateId
        {
            get { return _gachaTemplateId; }
            set { _gachaTemplateId = value; }
        }
        /// <summary>
        /// Optional long: a claim time of 0 is not written, so it reads back the same as a record
        /// that never had the field.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastClaimedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lastClaimedTime
        {
            get { return _lastClaimedTime ?? default(long); }
            set { _lastClaimedTime = value; }
        }
        /// <summary>
        /// Starts at 0, matching the DefaultValue above.
        /// </summary>
        private long? _lastClaimedTime = (long)0;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="GenericBuildingRewardTO")]
    public class GenericBuildingRewardTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required string naming the building template; null until assigned.
        /// </summary>
        private string _buildingTemplateId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingTemplateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildingTemplateId
        {
            get { return _buildingTemplateId; }
            set { _buildingTemplateId = value; }
        }
        /// <summary>
        /// Required int, so even 0 days is written as tag 2 with value 0.
        /// </summary>
        private int _timeDays;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timeDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timeDays
        {
            get { return _timeDays; }
            set { _timeDays = value; }
        }
        /// <summary>
        /// Tag 20 needs a two-byte key: (20 &lt;&lt; 3) | 0 = 160, which is 128 or more and so
        /// encodes as A0 01, one byte more than the tags below 16.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"claimed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool claimed
        {
            get { return _claimed ?? default(bool); }
            set { _claimed = value; }
        }
        /// <summary>
        /// Starts false so the getter and the DefaultValue agree; false is never written.
        /// </summary>
        private bool? _claimed = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="BuildingUpgradeRewardTO")]
    public class BuildingUpgradeRewardTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only declared member is this required string; any other tag goes to extensionObject.
        /// </summary>
        private string _buildingType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="TerritoryWarTO")]
    public class TerritoryWarTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1; null until set or decoded.
        /// </summary>
        private string _territoryWarTemplateId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"territoryWarTemplateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string territoryWarTemplateId
        {
            get { return _territoryWarTemplateId; }
            set { _territoryWarTemplateId = value; }
        }
        /// <summary>
        /// Nodes nest their own clan lists, so a single TerritoryWarTO holds the whole node and
        /// clan tree and serializes it in one pass.
        /// </summary>
        private readonly System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeTO> _nodes = new System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeTO>();
        /// <summary>
        /// Repeated tag 2; nodes are written in list order, and decoding appends them in the order
        /// they arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeTO> nodes
        {
            get { return _nodes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="TerritoryNodeTO")]
    public class TerritoryNodeTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1; null until set or decoded.
        /// </summary>
        private string _nodeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nodeId
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }
        /// <summary>
        /// Readonly list of TerritoryNodeClanTO items under tag 2, each with its own points and
        /// clides.
        /// </summary>
        private readonly System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeClanTO> _clans = new System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeClanTO>();
        [global::ProtoBuf.ProtoMember(2, Name=@"clans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeClanTO> clans
        {
            get { return _clans; }
        }
  
        /// <summary>
        /// Optional: a node decoded without tag 3 keeps ownedClanId at its initial empty string
        /// rather than null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ownedClanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ownedClanId
        {
            get { return _ownedClanId; }
            set { _ownedClanId = value; }
        }
        private string _ownedClanId = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="ActiveWarWeaponTO")]
    public class ActiveWarWeaponTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three members are optional with defaults that match their initializers, so an
        /// instance left at those values writes no bytes at all.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weaponId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string weaponId
        {
            get { return _weaponId; }
            set { _weaponId = value; }
        }
        private string _weaponId = "";

        /// <summary>
        /// Optional tag 2; same default handling as weaponId.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ownerClanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ownerClanId
        {
            get { return _ownerClanId; }
            set { _ownerClanId = value; }
        }
        private string _ownerClanId = "";

        /// <summary>
        /// Optional tag 3; same default handling as weaponId.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nodeId
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }
        private string _nodeId = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="TerritoryNodeClanTO")]
    public class TerritoryNodeClanTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1; null until set or decoded.
        /// </summary>
        private string _clanId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clanId
        {
            get { return _clanId; }
            set { _clanId = value; }
        }
        /// <summary>
        /// Required int, so 0 points is still written; negative points cost ten bytes under
        /// TwosComplement.
        /// </summary>
        private int _points;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int points
        {
            get { return _points; }
            set { _points = value; }
        }
        /// <summary>
        /// Readonly list of strings under repeated tag 3, one entry per value in list order.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _clides = new System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name=@"clides", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> clides
        {
            get { return _clides; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="TerritoryNodeClanChangeNotificationTO")]
    public class TerritoryNodeClanChangeNotificationTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All four members are required, so each one is written on every serialization.
        /// </summary>
        private string _clanId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clanId
        {
            get { return _clanId; }
            set { _clanId = value; }
        }
        private string _nodeId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nodeId
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }
        /// <summary>
        /// Required int under TwosComplement; 0 is written rather than omitted.
        /// </summary>
        private int _points;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int points
        {
            get { return _points; }
            set { _points = value; }
        }
        /// <summary>
        /// Required, so false is still written as tag 4 with value 0, unlike rewarded in
        /// PlayerTournamentTO, which is omitted when false.
        /// </summary>
        private bool _owned;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"owned", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool owned
        {
            get { return _owned; }
            set { _owned = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="TerritoryNodeWeaponChangeNotificationTO")]
    public class TerritoryNodeWeaponChangeNotificationTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly list whose items are ActiveWarWeaponTO messages; decoding appends to it.
        /// </summary>
        private readonly System.Collections.Generic.List<global::com.torvinex.panda.proto.ActiveWarWeaponTO> _weapons = new System.Collections.Generic.List<global::com.torvinex.panda.proto.ActiveWarWeaponTO>();
        /// <summary>
        /// Tag 2 is the only declared member, so data arriving under tag 1 or any other tag is not
        /// bound to a property and is kept in extensionObject instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"weapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::com.torvinex.panda.proto.ActiveWarWeaponTO> weapons
        {
            get { return _weapons; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="EntityParamTO")]
    public class EntityParamTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 3 are required and have no initializers, so version is 0 and checksum and
        /// signature are null until set or decoded.
        /// </summary>
        private int _version;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private string _checksum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"checksum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string checksum
        {
            get { return _checksum; }
            set { _checksum = value; }
        }
        private string _signature;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// Optional tag 4; the initializer matches the DefaultValue, so an unset lookupId is not
        /// written.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lookupId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string lookupId
        {
            get { return _lookupId; }
            set { _lookupId = value; }
        }
        private string _lookupId = "";

        /// <summary>
        /// Tags jump from 4 to 10, so tags 5 to 9 are not bound here; values under them are kept
        /// only in the extension object.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"troopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string troopId
        {
            get { return _troopId; }
            set { _troopId = value; }
        }
        private string _troopId = "";

        /// <summary>
        /// Optional tag 11 with the same empty-string default handling as the other optional ids
        /// here.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildingId
        {
            get { return _buildingId; }
            set { _buildingId = value; }
        }
        private string _buildingId = "";

        /// <summary>
        /// Optional tag 12, handled the same way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"projectileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string projectileId
        {
            get { return _projectileId; }
            set { _projectileId = value; }
        }
        private string _projectileId = "";

        /// <summary>
        /// Optional tag 13, handled the same way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"troopVariationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string troopVariationId
        {
            get { return _troopVariationId; }
            set { _troopVariationId = value; }
        }
        private string _troopVariationId = "";

        /// <summary>
        /// Optional tag 14, handled the same way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"buildingVariationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildingVariationId
        {
            get { return _buildingVariationId; }
            set { _buildingVariationId = value; }
        }
        private string _buildingVariationId = "";

        /// <summary>
        /// Optional tag 15, the last tag that still fits a one-byte key: (15 &lt;&lt; 3) | 2 = 122.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"buildingBoostId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildingBoostId
        {
            get { return _buildingBoostId; }
            set { _buildingBoostId = value; }
        }
        private string _buildingBoostId = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="EnergyStateTO")]
    public class EnergyStateTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1; the remaining three members are optional.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Optional int: a quantity of 0 is not written, and the getter returns the stored value
        /// because the backing field is never null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quantity
        {
            get { return _quantity ?? default(int); }
            set { _quantity = value; }
        }
        private int? _quantity = default(int);

        /// <summary>
        /// Optional long defaulting to 0; a nonzero start time is written as a varint, for example
        /// 300 becomes AC 02.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rechargeStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long rechargeStartTime
        {
            get { return _rechargeStartTime ?? default(long); }
            set { _rechargeStartTime = value; }
        }
        private long? _rechargeStartTime = (long)0;

        /// <summary>
        /// Optional string under tag 4, with the same empty-string default handling as the other
        /// optional strings here.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"warId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string warId
        {
            get { return _warId; }
            set { _warId = value; }
        }
        private string _warId = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // declared as extendable
    [global::ProtoBuf.ProtoContract(Name="HeroTO")]
    public class HeroTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every member of HeroTO is optional, so a hero with an empty type, level 0 and both times
        /// 0 serializes to zero bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _type = "";

        /// <summary>
        /// Optional int that reads back 0 when tag 2 is absent.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        private int? _level = default(int);

        /// <summary>
        /// Optional long; a value of 0 is left out of the output, so it reads the same as a record
        /// with no tag 3.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rechargeFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long rechargeFinishTime
        {
            get { return _rechargeFinishTime ?? default(long); }
            set { _rechargeFinishTime = value; }
        }
        private long? _rechargeFinishTime = (long)0;

        /// <summary>
        /// Same optional-long handling under tag 4; any negative value costs ten bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"upgradeFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long upgradeFinishTime
        {
            get { return _upgradeFinishTime ?? default(long); }
            set { _upgradeFinishTime = value; }
        }
        private long? _upgradeFinishTime = (long)0;

        /// <summary>
        /// Holds unknown tags until the object is written again, so they survive a decode and
        /// re-encode round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

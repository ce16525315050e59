/*
 * Declares protobuf-net data contracts for a clan record and for battle data, so these objects can
 * be written to and read back from the protobuf wire format. ClanTO is the root on the clan side.
 * It holds ClanMemberTO entries and optional nested messages such as ClanSettingsTO, which in turn
 * holds ClanFlagSettingTO, and ClanRecruitmentTO. On the battle side, OngoingBattleTO and
 * BattleReplayTO each carry an ordered list of BattleInputTO, OngoingBattleTO also lists
 * TroopUnitTO, and BattleResultTOList wraps a list of results. Every class is a plain holder with
 * no logic beyond property access, so all wire behaviour comes from the ProtoMember attributes and
 * the library.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
	/// <summary>
	/// The contract Name fixes the message name protobuf-net uses for this type, for example when
	/// it generates a schema. The wire bytes themselves carry only field numbers, never member
	/// names or this class name.
	/// </summary>
	[ProtoContract(Name="ClanTO")]
	public class ClanTO : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor before filling in
		/// fields. The field initializers below are therefore the values that any field absent from
		/// the input keeps.
		/// </summary>
		public ClanTO() {}
		
		/// <summary>
		/// Field 1 is required, so the library writes it even when it holds a default value. The
		/// string starts as null until it is set or read.
		/// </summary>
		private string _id;
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name;
		/// <summary>
		/// Tags need not follow declaration order: name is tag 7, while xp to trophies use tags 2
		/// to 4 and settings uses 6. Renumbering any tag changes the wire format and breaks reading
		/// data written before, so a new member needs a tag that no other member of this class
		/// uses.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _xp;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. For example, 300 becomes the two bytes
		/// AC 02, while any negative value such as -1 is sign-extended to ten bytes, as the
		/// protobuf standard specifies for int32.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int xp
		{
			get { return _xp; }
			set { _xp = value; }
		}
		private int _level;
		[ProtoMember(3, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _trophies;
		[ProtoMember(4, IsRequired = true, Name="trophies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int trophies
		{
			get { return _trophies; }
			set { _trophies = value; }
		}
		/// <summary>
		/// Repeated field 5 has no setter, so the list is created once and protobuf-net adds each
		/// decoded member to this same instance. Reading into an object that already has members
		/// therefore appends rather than replaces. Each element goes out as its own tag-5 entry,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly List<ClanMemberTO> _members = new List<ClanMemberTO>();
		[ProtoMember(5, Name="members", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ClanMemberTO> members
		{
			get { return _members; }
		}

		/// <summary>
		/// For this optional nested message, DefaultValue(null) matches the initializer. A null
		/// reference is left out of the output, and an absent field stays null after reading, so
		/// readers must check for null before use.
		/// </summary>
		private ClanSettingsTO _clanSettings = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="clanSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ClanSettingsTO clanSettings
		{
			get { return _clanSettings; }
			set { _clanSettings = value; }
		}
		private ClanRecruitmentTO _clanRecruitment = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="clanRecruitment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ClanRecruitmentTO clanRecruitment
		{
			get { return _clanRecruitment; }
			set { _clanRecruitment = value; }
		}
		/// <summary>
		/// For optional scalars the initializer and DefaultValue must agree. protobuf-net omits a
		/// member that equals its DefaultValue, and on reading, an absent member keeps its
		/// initializer. With both at 0, warsFought = 0 writes no bytes and reads back as 0. If the
		/// two disagreed, a value equal to DefaultValue would come back as the initializer instead.
		/// </summary>
		private int _warsFought = (int)0;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="warsFought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int warsFought
		{
			get { return _warsFought; }
			set { _warsFought = value; }
		}
		private int _warsWon = (int)0;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="warsWon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int warsWon
		{
			get { return _warsWon; }
			set { _warsWon = value; }
		}
		private int _warStreak = (int)0;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="warStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int warStreak
		{
			get { return _warStreak; }
			set { _warStreak = value; }
		}
		private int _warBestStreak = (int)0;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="warBestStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int warBestStreak
		{
			get { return _warBestStreak; }
			set { _warBestStreak = value; }
		}
		private ContestTO _contest = null;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="contest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ContestTO contest
		{
			get { return _contest; }
			set { _contest = value; }
		}
		private WarChestTO _warChest = null;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="warChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public WarChestTO warChest
		{
			get { return _warChest; }
			set { _warChest = value; }
		}
		private int _totalCastleLevel = (int)0;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="totalCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalCastleLevel
		{
			get { return _totalCastleLevel; }
			set { _totalCastleLevel = value; }
		}
		private int _territoryWarsFought = (int)0;
		/// <summary>
		/// From tag 16 on, the field key no longer fits in one byte. Tag 15 as a varint gives key
		/// (15 &lt;&lt; 3) | 0 = 120, which is one byte, while tag 16 gives 128, which needs two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="territoryWarsFought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int territoryWarsFought
		{
			get { return _territoryWarsFought; }
			set { _territoryWarsFought = value; }
		}
		private int _territoryWarsWon = (int)0;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="territoryWarsWon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int territoryWarsWon
		{
			get { return _territoryWarsWon; }
			set { _territoryWarsWon = value; }
		}
		private int _territoryWarStreak = (int)0;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="territoryWarStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int territoryWarStreak
		{
			get { return _territoryWarStreak; }
			set { _territoryWarStreak = value; }
		}
		private int _territoryWarBestStreak = (int)0;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="territoryWarBestStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int territoryWarBestStreak
		{
			get { return _territoryWarBestStreak; }
			set { _territoryWarBestStreak = value; }
		}
		/// <summary>
		/// A long with TwosComplement uses the same varint encoding as an int. Each varint byte
		/// carries seven bits, so a score of 1,000,000 takes three bytes, because it lies between
		/// 2^14 = 16,384 and 2^21 = 2,097,152.
		/// </summary>
		private long _tournamentScore = (long)0L;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="tournamentScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long tournamentScore
		{
			get { return _tournamentScore; }
			set { _tournamentScore = value; }
		}
		/// <summary>
		/// The empty string is both initializer and DefaultValue, so an empty tournamentId is left
		/// out of the output and comes back as empty, not null.
		/// </summary>
		private string _tournamentId = "";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="tournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tournamentId
		{
			get { return _tournamentId; }
			set { _tournamentId = value; }
		}
		private int _totalWeightedCastleLevel = (int)0;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="totalWeightedCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalWeightedCastleLevel
		{
			get { return _totalWeightedCastleLevel; }
			set { _totalWeightedCastleLevel = value; }
		}
		private long _lastUpdateTime = (long)0L;
		/// <summary>
		/// Tag 100 leaves a gap after 22, and gaps cost nothing on the wire. Its key is (100
		/// &lt;&lt; 3) | 0 = 800, which as a varint takes two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name="lastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastUpdateTime
		{
			get { return _lastUpdateTime; }
			set { _lastUpdateTime = value; }
		}
		/// <summary>
		/// Holds fields read from input whose tags this class does not declare, so that serializing
		/// the object again writes them back. It stays null until the library asks for it with
		/// createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so it is reachable only through an
		/// IExtensible reference. The shared helper takes the field by ref so that it can store a
		/// newly created extension here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tags in this class start at 6. Numbering is per message, so these tags do not clash with
	/// ClanTO's tags of the same numbers.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="ClanSettingsTO")]
	public class ClanSettingsTO : global::ProtoBuf.IExtensible
	{
		public ClanSettingsTO() {}
		
		/// <summary>
		/// The initializer is ApprovalOnlyClan, the same value named in DefaultValue, so that type
		/// is never written and is what a reader gets when the field is absent. Other enum values
		/// go on the wire as an integer varint.
		/// </summary>
		private ClanTypeTO _clanType = ClanTypeTO.ApprovalOnlyClan;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="clanType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ClanTypeTO.ApprovalOnlyClan)]
		public ClanTypeTO clanType
		{
			get { return _clanType; }
			set { _clanType = value; }
		}
		private string _clanDescription = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="clanDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string clanDescription
		{
			get { return _clanDescription; }
			set { _clanDescription = value; }
		}
		private string _clanMotD = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="clanMotD", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string clanMotD
		{
			get { return _clanMotD; }
			set { _clanMotD = value; }
		}
		private string _clanWebsite = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="clanWebsite", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string clanWebsite
		{
			get { return _clanWebsite; }
			set { _clanWebsite = value; }
		}
		/// <summary>
		/// Flag appearance is a further nested message. It is null when unset and is then omitted
		/// from the settings message.
		/// </summary>
		private ClanFlagSettingTO _flagSetting = null;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="flagSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ClanFlagSettingTO flagSetting
		{
			get { return _flagSetting; }
			set { _flagSetting = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Unlike most members with a default, expiryTime and minHonour are required, so they are
	/// written even when zero; only message can be omitted.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="ClanRecruitmentTO")]
	public class ClanRecruitmentTO : global::ProtoBuf.IExtensible
	{
		public ClanRecruitmentTO() {}
		
		private string _message = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string message
		{
			get { return _message; }
			set { _message = value; }
		}
		private long _expiryTime;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="expiryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long expiryTime
		{
			get { return _expiryTime; }
			set { _expiryTime = value; }
		}
		private int _minHonour;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="minHonour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int minHonour
		{
			get { return _minHonour; }
			set { _minHonour = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// All four members are optional strings defaulting to empty, so a flag setting with nothing
	/// chosen has no content of its own. It still appears in ClanSettingsTO as key (10 &lt;&lt; 3)
	/// | 2 = 82 plus a zero length, which is two bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="ClanFlagSettingTO")]
	public class ClanFlagSettingTO : global::ProtoBuf.IExtensible
	{
		public ClanFlagSettingTO() {}
		
		private string _flagIcon = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="flagIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string flagIcon
		{
			get { return _flagIcon; }
			set { _flagIcon = value; }
		}
		private string _flagIconColor = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="flagIconColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string flagIconColor
		{
			get { return _flagIconColor; }
			set { _flagIconColor = value; }
		}
		private string _flag = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private string _flagColor = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="flagColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string flagColor
		{
			get { return _flagColor; }
			set { _flagColor = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Each instance is one entry of ClanTO.members. Six of its members are required and always
	/// written; role, pointsContributed, lastActiveTime and skillPointsUnlocked are optional.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="ClanMemberTO")]
	public class ClanMemberTO : global::ProtoBuf.IExtensible
	{
		public ClanMemberTO() {}
		
		/// <summary>
		/// clide is field 1 and required. Like the other required strings here, it starts as null.
		/// </summary>
		private string _clide;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string clide
		{
			get { return _clide; }
			set { _clide = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _xpContribution;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="xpContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int xpContribution
		{
			get { return _xpContribution; }
			set { _xpContribution = value; }
		}
		private int _trophies;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="trophies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int trophies
		{
			get { return _trophies; }
			set { _trophies = value; }
		}
		/// <summary>
		/// role starts at ClanRoleTO.None, which is also its DefaultValue, so a member holding that
		/// role carries no role field on the wire.
		/// </summary>
		private ClanRoleTO _role = ClanRoleTO.None;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ClanRoleTO.None)]
		public ClanRoleTO role
		{
			get { return _role; }
			set { _role = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _troopsDonated;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="troopsDonated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int troopsDonated
		{
			get { return _troopsDonated; }
			set { _troopsDonated = value; }
		}
		private int _pointsContributed = (int)0;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="pointsContributed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pointsContributed
		{
			get { return _pointsContributed; }
			set { _pointsContributed = value; }
		}
		private long _lastActiveTime = (long)0L;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="lastActiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long lastActiveTime
		{
			get { return _lastActiveTime; }
			set { _lastActiveTime = value; }
		}
		private int _skillPointsUnlocked = (int)0;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="skillPointsUnlocked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillPointsUnlocked
		{
			get { return _skillPointsUnlocked; }
			set { _skillPointsUnlocked = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tracks a battle in progress: the defender's clide, the start time, the inputs so far and the
	/// donated troops. The power and score values are optional and are omitted while they are zero.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="OngoingBattleTO")]
	public class OngoingBattleTO : global::ProtoBuf.IExtensible
	{
		public OngoingBattleTO() {}
		
		private string _defenderClide;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="defenderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string defenderClide
		{
			get { return _defenderClide; }
			set { _defenderClide = value; }
		}
		/// <summary>
		/// Inputs keep their list order through serialization, because repeated entries are written
		/// and read back in sequence.
		/// </summary>
		private readonly List<BattleInputTO> _battleInputs = new List<BattleInputTO>();
		[global::ProtoBuf.ProtoMember(2, Name="battleInputs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleInputTO> battleInputs
		{
			get { return _battleInputs; }
		}
	
		private long _startTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}
		/// <summary>
		/// attackPower and defensivePower use default(long), which is the same 0 as the (long)0L
		/// used for the combat scores. All four therefore follow the same omit-when-zero rule.
		/// </summary>
		private long _attackPower = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="attackPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long attackPower
		{
			get { return _attackPower; }
			set { _attackPower = value; }
		}
		private long _defensivePower = default(long);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="defensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long defensivePower
		{
			get { return _defensivePower; }
			set { _defensivePower = value; }
		}
		private long _attackCombatScore = (long)0L;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="attackCombatScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long attackCombatScore
		{
			get { return _attackCombatScore; }
			set { _attackCombatScore = value; }
		}
		private long _defensiveCombatScore = (long)0L;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="defensiveCombatScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long defensiveCombatScore
		{
			get { return _defensiveCombatScore; }
			set { _defensiveCombatScore = value; }
		}
		/// <summary>
		/// A bool is written as a varint 0 or 1. With a default of false, it is written only when
		/// true.
		/// </summary>
		private bool _hacked = default(bool);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="hacked", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hacked
		{
			get { return _hacked; }
			set { _hacked = value; }
		}
		private string _territoryNodeId = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="territoryNodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string territoryNodeId
		{
			get { return _territoryNodeId; }
			set { _territoryNodeId = value; }
		}
		/// <summary>
		/// This uses the same getter-only pattern as battleInputs, so TroopUnitTO entries are
		/// appended to this list on reading.
		/// </summary>
		private readonly List<TroopUnitTO> _donatedTroops = new List<TroopUnitTO>();
		[global::ProtoBuf.ProtoMember(10, Name="donatedTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TroopUnitTO> donatedTroops
		{
			get { return _donatedTroops; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// troopRefID is required. count is optional and defaults to 0, so a unit with count 0 writes
	/// only its id.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="TroopUnitTO")]
	public class TroopUnitTO : global::ProtoBuf.IExtensible
	{
		public TroopUnitTO() {}
		
		private string _troopRefID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="troopRefID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string troopRefID
		{
			get { return _troopRefID; }
			set { _troopRefID = value; }
		}
		private int _count = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps a list so that a whole set of results can be sent as one message. With an empty list
	/// the message has no bytes at all.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="BattleResultTOList")]
	public class BattleResultTOList : global::ProtoBuf.IExtensible
	{
		public BattleResultTOList() {}
		
		private readonly List<BattleResultTO> _battleResults = new List<BattleResultTO>();
		[global::ProtoBuf.ProtoMember(1, Name="battleResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleResultTO> battleResults
		{
			get { return _battleResults; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name="BattleReplayTO")]
	public class BattleReplayTO : global::ProtoBuf.IExtensible
	{
		public BattleReplayTO() {}
		
		private readonly List<BattleInputTO> _battleInputs = new List<BattleInputTO>();
		[global::ProtoBuf.ProtoMember(1, Name="battleInputs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleInputTO> battleInputs
		{
			get { return _battleInputs; }
		}
	
		/// <summary>
		/// Both player states are optional and null by default, so code reading a replay has to
		/// handle either one being missing.
		/// </summary>
		private PlayerStateTO _defenderState = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="defenderState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerStateTO defenderState
		{
			get { return _defenderState; }
			set { _defenderState = value; }
		}
		private PlayerStateTO _attackerState = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="attackerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerStateTO attackerState
		{
			get { return _attackerState; }
			set { _attackerState = value; }
		}
		/// <summary>
		/// ltCushion is the only member in this class with a non-zero default. Initializer and
		/// DefaultValue are both 1, so 1 is never written and an absent field reads back as 1, not
		/// 0. FixedSize stores the float as four little-endian bytes, whatever its value.
		/// </summary>
		private float _ltCushion = (float)1;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="ltCushion", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue((float)1)]
		public float ltCushion
		{
			get { return _ltCushion; }
			set { _ltCushion = value; }
		}
		private string _replayId = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="replayId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string replayId
		{
			get { return _replayId; }
			set { _replayId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Each instance is one step of a battle. type is required, and the payload goes in the
	/// optional sub-messages at tags 10 to 17. The class does not link type to payload: every
	/// non-null payload is written, and any of them can be null.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="BattleInputTO")]
	public class BattleInputTO : global::ProtoBuf.IExtensible
	{
		public BattleInputTO() {}
		
		/// <summary>
		/// The required type field has no initializer, so a new instance starts at the enum's zero
		/// value until it is set.
		/// </summary>
		private BattleInputTypeTO _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BattleInputTypeTO type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Each payload message is null by default and adds nothing to the output while null.
		/// Payload tags start at 10, so tags 1 and 3 to 9 are unused in this class.
		/// </summary>
		private AddUnitTO _addUnit = null;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="addUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AddUnitTO addUnit
		{
			get { return _addUnit; }
			set { _addUnit = value; }
		}
		private EndBattleTO _endBattle = null;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="endBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public EndBattleTO endBattle
		{
			get { return _endBattle; }
			set { _endBattle = value; }
		}
		private AddDonatedUnitsTO _addDonatedUnits = null;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="addDonatedUnits", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AddDonatedUnitsTO addDonatedUnits
		{
			get { return _addDonatedUnits; }
			set { _addDonatedUnits = value; }
		}
		private AddBonusUnitsTO _addBonusUnits = null;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="addBonusUnits", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AddBonusUnitsTO addBonusUnits
		{
			get { return _addBonusUnits; }
			set { _addBonusUnits = value; }
		}
		private SelectCollectableTO _selectCollectable = null;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="selectCollectable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SelectCollectableTO selectCollectable
		{
			get { return _selectCollectable; }
			set { _selectCollectable = value; }
		}
		private AddUnitFromDragTO _addUnitFromDrag = null;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="addUnitFromDrag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AddUnitFromDragTO addUnitFromDrag
		{
			get { return _addUnitFromDrag; }
			set { _addUnitFromDrag = value; }
		}
		private BattleIntervalInputTO _intervalInput = null;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="intervalInput", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BattleIntervalInputTO intervalInput
		{
			get { return _intervalInput; }
			set { _intervalInput = value; }
		}
		private AddHeroTO _addHero = null;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="addHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AddHeroTO addHero
		{
			get { return _addHero; }
			set { _addHero = value; }
		}
		/// <summary>
		/// Keeps unknown tags, so an input read from data with payload kinds this class does not
		/// declare still carries them when it is written back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

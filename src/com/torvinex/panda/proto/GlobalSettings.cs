using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using ProtoBuf;
using ProtoBuf.Meta;

namespace com.torvinex.panda.proto
{
	#region GlobalSettings
	/// <summary>
	/// Wire contract for the server-tunable settings. Each ProtoMember number, not the property
	/// name, identifies a field on the wire. Renaming a property is harmless, but renumbering one,
	/// or giving a used number a different type, makes old payloads decode into the wrong setting.
	/// </summary>
	[ProtoContract(Name="GlobalSettings")]
	public class GlobalSettings : IExtensible
	{
		/// <summary>
		/// Holds fields whose numbers this class does not declare. protobuf-net fills it lazily
		/// through GetExtensionObject below.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Every field initializer below must equal the DefaultValue on its property. protobuf-net
		/// skips writing a value that equals DefaultValue. A receiver that does not get the field
		/// then keeps its own initializer, so a mismatch would silently change the value on the far
		/// side.
		/// </summary>
		private int _seededPremium = default(int);
		private int _seededSolidRes = default(int);
		private int _seededLiquidRes = default(int);
		/// <summary>
		/// Floats use DataFormat.FixedSize and always take 4 bytes on the wire when written. Ints
		/// use TwosComplement varints, where a negative int takes 10 bytes.
		/// </summary>
		private float _battleResourceRatioStorage = default(float);
		private float _battleResourceRatioMine = default(float);
		private int _timeSkipMin = default(int);
		private int _timeSkipWeek = default(int);
		private int _timeSkipDay = default(int);
		private int _timeSkipHour = default(int);
		private float _troopDeployDelay = default(float);
		private float _troopDeployFrequency = default(float);
		private float _troopDeployThreshold = default(float);
		private float _honourRatingModifierDenominator = 400F;
		private float _honourEarnedScalerConstant = 600F;
		private float _honourEarnedScalerExponent = 0.8F;
		private float _honourAttackWinMultiplier = 10F;
		private float _honourAttackLossModifier = 5F;
		/// <summary>
		/// Seconds. 60 means one minute of pause before reload. The existing comment says 0
		/// disables it.
		/// </summary>
		private int _userInactivityReloadSecs = 60;
		/// <summary>
		/// Minutes. 30 blocks a second request for half an hour.
		/// </summary>
		private int _troopRequestBlockMinutes = 30;
		/// <summary>
		/// Minutes. 60 is the one hour the property comment refers to.
		/// </summary>
		private int _troopRequestFeedExpiryMinutes = 60;
		private int _maxLengthOfClanName = 10;
		private int _maxMembersPerClan = 40;
		private int _maxEldersPerClan = 10;
		private int _maxTroopDonation = 5;
		private int _emptyTileWalkCost = 10;
		private int _wallCrossBaseCost = 150;
		private float _wallCrossCostPerHP = 0.01F;
		private int _wallDeployabilityBoundary = 10;
		private int _buildingDeployabilityBoundary = 10;
		private float _characterScaleFactor = 1F;
		private float _buildingScaleFactor = 1F;
		private int _tileMapDeployableEdgeSize = 3;
		private int _shortRangeMapThreshold = 3;
		private int _longRangeMapThreshold = 6;
		/// <summary>
		/// Seconds. With battleTime at 180 a full battle runs up to 30 + 180 = 210 s, plus the 2 s
		/// post-battle delay.
		/// </summary>
		private float _preBattleTime = 30F;
		private float _battleTime = 180F;
		private float _resConvBase = 6F;
		private float _resConvCo = 1.2F;
		/// <summary>
		/// A min/max pair in seconds. The default range is 0.5 to 1.1 s, and low is expected to
		/// stay at or below high.
		/// </summary>
		private float _attackCooldownLow = 0.5F;
		private float _attackCooldownHigh = 1.1F;
		private int _clanWarBarMinPoints = 1000;
		/// <summary>
		/// Int used as a boolean. Because the default is 1, a payload that omits it keeps the
		/// carpenter requirement.
		/// </summary>
		private int _modeSwitchNeedsCarpenter = 1;
		/// <summary>
		/// Percentages 0 to 100 on the int scale, unlike the 0..1 floats used for chances.
		/// </summary>
		private int _percentage1Star = 50;
		private int _percentage2Star = 100;
		private int _percentage3Star = default(int);
		private int _starForCastle = 1;
		private float _villagerStopAtBuildingTime = 15F;
		/// <summary>
		/// With the default of 4 base villagers and one more per 4 buildings, 12 buildings would
		/// give 4 + 12 / 4 = 7, if the two are combined additively.
		/// </summary>
		private int _baseNumVillagers = 4;
		private int _buildingsPerVillager = 4;
		private int _maxLengthOfVillageName = 20;
		private int _aiStraightBias = 90;
		private int _aiContinueBias = 90;
		private float _postBattleDisplayDelay = 2F;
		private int _abGroup = 1;
		/// <summary>
		/// Empty by default. Because "" equals DefaultValue it is never written, so any empty
		/// string reads back as "".
		/// </summary>
		private string _fakePvpNode = "";
		/// <summary>
		/// Comma-separated fractions with no spaces in the default. Each one is read as a share:
		/// 0.1 is 10 %, 1 is 100 %.
		/// </summary>
		private string _buyResourceTiers = "0.1,0.5,1";
		private int _buyResourceMinimum = 100;
		private int _clanWarStartHonourPoint = 1000;
		/// <summary>
		/// Probability 0..1. 0.5 is a 50 % chance.
		/// </summary>
		private float _portalSpawnRate = 0.5F;
		/// <summary>
		/// Number of sections per throne. bundledMapSections is expected not to exceed it; both
		/// default to 9, so all sections ship bundled.
		/// </summary>
		private int _numberOfMapSections = 9;
		private int _bundledMapSections = 9;
		private string _siegeTroops = "";
		private string _siegeBuildingTroops = "";
		private int _siegeTroopMax = 80;
		private int _siegeModeMinTime = default(int);
		private int _siegeModeMaxTime = default(int);
		private string _siegeBuff = "";
		/// <summary>
		/// The existing comment says 0 disables in-stream download. The default 1 keeps it on.
		/// </summary>
		private int _clideInStreamDownload = 1;
		private int _honourTransferCap = 50;
		private int _siegeEnabled = default(int);
		private float _commsUpdateActivitySeconds = 5F;
		private float _commsAuditFrameSeconds = 3F;
		/// <summary>
		/// Fraction of health 0..1. At 0.9 a building under 90 % health is shown as destroyed.
		/// </summary>
		private float _buildingLooksDestroyedHealth = 0.9F;
		/// <summary>
		/// Written as an int flag. 1 here means enabled, so a payload that omits the field leaves
		/// it on.
		/// </summary>
		private int _logstashEnabled = 1;
		private int _feedbackEnabled= 0;
		private int _levelPopupsEnabled = 0;
		private float _knockbackNoMoveRatio = 0.4F;
		private string _faqLink = "";
		private string _supportEmail = "";
		private string _battleContentVersion = "";
		private string _forumFeedbackLink = "";
		private float _retentionNotificationHours = 24F;
		/// <summary>
		/// Per the existing comment, 1 disables the host config cache. The default 0 keeps it.
		/// </summary>
		private int _resetHostConfigCache = 0;
		/// <summary>
		/// Probability 0..1. 0.25 means one attack in four on average.
		/// </summary>
		private float _shakeChance = 0.25F;
		private float _shakeTime = 0.15F;
		/// <summary>
		/// Milliseconds: 20000 is a 20 s full shake period, unlike shakeTime, which is in seconds.
		/// </summary>
		private float _shakePeriod = 20000F;
		private float _shakeMagnitude = 0.005F;
		private float _deathKnockbackForce = 6F;
		private float _deathKnockbackTime = 0.5F;
		private float _deathVertVel = 20F;
		private float _deathVertStop = 0.2F;
		private int _emptyTileDiagonalWalkCost = 0;
		private int _recommendedTroopsForBattle = 0;
		private float _topUpTroopMultiplier = 0F;
		/// <summary>
		/// Caps the feed at 32 items, the same as the global chat feed below.
		/// </summary>
		private int _maxFeedItemCount = 32;
		private int _nodeAbGroup = 0;
		private int _fbFriendsCap = 20;
		private int _useClientResourceScaling = 0;
		private string _requiredBuildingForAlliance = "";
		private int _recruitMaxHonour = 0;
		private float _recruitmentCapClanSize = 0F;
		private int _recruitmentDurationMins = 0;
		private int _recruitmentCoolDownMins = 0;
		private int _recruitmentMessageCap = 64;
		/// <summary>
		/// Int used as a flag. The default 1 means clearing is on unless a payload sends 0.
		/// </summary>
		private int _emptyToggleClearsPrompt = 1;
		private int _numberOfLoadingTips = 8;
		private int _botDetectMinutes = 8000;
		private string _phoneWorldZoomRange = "4-21";
		private string _tabletWorldZoomRange = "6-21";
		private string _lowPerformanceDevices = "";
		private string _textBuggedDevices = "";
		/// <summary>
		/// Scale multiplier for sprites. 0.333 is about one third of full size.
		/// </summary>
		private float _lowPerformanceSpriteScale = 0.333F;
		/// <summary>
		/// Reused by the range and device settings: string defaults other than "" are returned when
		/// the field is absent.
		/// </summary>
		private string _lowMemoryDevices = "iPad2,1 | iPad2,2 | iPad2,3 | iPad2,4 | iPad2,5 | iPad2,6 | iPad2,7";
		/// <summary>
		/// Four comma-separated fractions, applied in order. The first default value is negative
		/// (-0.5), so a parser must accept a leading minus sign.
		/// </summary>
		private string _warPointGainPercentages = "-0.5,0.5,0.75,1";
		private int _warNumLeaders = 0;
		private float _warLeaderMultiplier = 0F;
		/// <summary>
		/// 63 is 1+2+4+8+16+32, so by default all six flag bits are set. Clearing a bit means
		/// subtracting its value, for example 63 - 4 = 59 clears the 4 bit.
		/// </summary>
		private int _commsRetryEnabled = 1;
		/// <summary>
		/// Any time-valued int in milliseconds caps at int.MaxValue, about 24.8 days. This long
		/// field has no such limit.
		/// </summary>
		private int _commsCommandTimeout = 10000;
		private int _commsAuditCommandTimeout = 30000;
		/// <summary>
		/// 4000 ms is 4 s for a middleware RPC.
		/// </summary>
		private int _commsRPCTimeout = 4000;
		/// <summary>
		/// Per the existing comment, 0 or 1 turns off the bot feed. The default of 5 keeps it on.
		/// </summary>
		private int _newsFeedCastleLevel = 5;
		private int _commsWaitTime = 400;
		/// <summary>
		/// "key:value" pairs. The default sets only the level key to 10.
		/// </summary>
		private string _advancedPlayerRequirement = "level:10";
		/// <summary>
		/// Minutes between content checks. 15 gives four checks an hour.
		/// </summary>
		private int _contentDiffCheckMins = 15;
		/// <summary>
		/// Per the existing comment, 0 shows no popup and any value above 0 shows it.
		/// </summary>
		private int _showDiamondConfirm = 0;
		/// <summary>
		/// Comma-separated codes. The default holds a single code with no comma.
		/// </summary>
		private string _ignoredErrorCodes = "1004";
		private int _roomLeaderboardCacheSeconds = 30;
		private int _canBuyStarterPack = 0;
		private int _maxPlayerPerTournamentRoom = 0;
		private int _maxAuditCount = 0;
		private int _forceReplayMinutes = 0;
		/// <summary>
		/// Declared as float but used as a 0/1 mode switch. It defaults to 0, so both sides must
		/// compare with the same literal.
		/// </summary>
		private float _unthreadedNetwork = default(float);
		/// <summary>
		/// Both GC timeouts are in seconds. The default keeps cached items 120 s without the other
		/// mode and 5 s with it. The existing comment says 0 disables the cache entirely.
		/// </summary>
		private int _riskyFeatures = 63;
		private long _staggeredHighLoadMillis = default(long);
		/// <summary>
		/// The existing comment lists three options. The default "default" is written only when it
		/// differs, so an unset value reads back as "default", not empty.
		/// </summary>
		private string _splitTestLocalNotifications = "default";
		private int _onlineStatusActiveThreshold = default(int);
		private int _onlineStatusIdleThreshold = default(int);
		/// <summary>
		/// Seconds thresholds in increasing order. The default 120,300,432000 is 2 minutes, 5
		/// minutes and 5 days (432000 / 86400). A parser that assumes ascending order will
		/// misclassify if the order is broken.
		/// </summary>
		private string _allianceMemberActivitySteps = "120,300,432000";
		private int _lotteryPackAbGroup = default(int);
		/// <summary>
		/// Days. 14 is two weeks between grants.
		/// </summary>
		private int _lotteryTimeInDays = 14;
		private int _viralOffersAbGroup = default(int);
		/// <summary>
		/// Same rule as showDiamondConfirm: 0 shows no popup.
		/// </summary>
		private int _troopSkipDiamondConfirmThreshold = default(int);
		/// <summary>
		/// Read-only and created once. protobuf-net adds decoded items to this existing list
		/// instead of replacing it, so deserializing into a reused instance appends to what is
		/// already there.
		/// </summary>
		private readonly List<string> _featuresEnabled = new List<string>();
		private float _inhibitHealthBarDurationSeconds = default(float);
		private string _logstashChannels = "";
		private float _stunSwayAmountInDeg = default(float);
		private float _stunSwaySpeedInDegPerSecond = default(float);
		private string _supportEmailJp = "";
		private int _gcTimeoutNoCinta = 120;
		private int _gcTimeoutWithCinta = 5;
		private string _solidRewardImage = "";
		private string _liquidRewardImage = "";
		private float _iceSuperEffectiveMultiplier = 1F;
		private float _extraIceSuperEffectiveDamage = default(float);
		private string _activeTerritoryWarTemplateId = "";
		/// <summary>
		/// Unix seconds stored as long, so a value past 2038 still fits. Per the existing comment,
		/// 0 means no active war, which is also the default.
		/// </summary>
		private long _territoryWarStartUnixTime = default(long);
		/// <summary>
		/// Unix seconds like the start time, with the same 0 default. It is not checked here
		/// against the start time.
		/// </summary>
		private long _territoryWarEndUnixTime = default(long);
		private int _warChestEnabled = default(int);
		private int _warChestCapSolid = default(int);
		private int _warChestCapLiquid = default(int);
		/// <summary>
		/// Per the existing comment, 0 keeps the default respec costs and any other value overrides
		/// them.
		/// </summary>
		private int _maxNotifications = default(int);
		private float _heroRechargeSkipCostFactor = default(float);
		private string _deepLinkValidMacros = "";
		private float _conversionPayToSkipMultiplier = default(float);
		/// <summary>
		/// Character limits for clan texts. Description and MOTD allow 512, the URL 256.
		/// </summary>
		private int _maxLengthOfClanDescription = 512;
		private int _maxLengthOfClanMOTD = 512;
		private int _maxLengthOfClanURL = 256;
		private int _tapJoyVideoPayout = default(int);
		private int _tapJoyVideoCap = default(int);
		private int _tapJoyVideoAdABGroup = default(int);
		private int _globalPackCooldownInMins = default(int);
		private int _eventIndicatorABGroup = default(int);
		private string _newsFeedABGroup = "";
		private float _campCooldownSkipCostFactor = default(float);
		private int _globalChatFeatureFlagOverride = default(int);
		private int _maxGlobalChatFeedItemCount = 32;
		private int _costToRespecPerSkillPoint = default(int);
		private int _baseCostToRespecSkillPoints = default(int);
		/// <summary>
		/// Per the existing comment this value may only increase. Lowering it would not load new
		/// perks configuration.
		/// </summary>
		private int _perksVersion = 1;
		/// <summary>
		/// A value of 0 or below means unlimited, so the default 0 leaves the cache unbounded.
		/// </summary>
		private int _uiMaxImagesInCache = default(int);
		private int _fyberABGroup = default(int);
		private string _unityAdsIos = "";
		private string _unityAdsAndroid = "";
		private int _warChestCapPremium = default(int);

        /// <summary>
        /// Debug Cheat. Value of bundled game resource.
        /// </summary>
        [DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"seededPremium", DataFormat = DataFormat.TwosComplement)]
		public int seededPremium
		{
			get { return _seededPremium; }
			set { _seededPremium = value; }
		}

        /// <summary>
        /// Debug Cheat. Value of bundled game resource.
        /// </summary>
        [DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"seededSolidRes", DataFormat = DataFormat.TwosComplement)]
		public int seededSolidRes
		{
			get { return _seededSolidRes; }
			set { _seededSolidRes = value; }
		}

        /// <summary>
        /// Debug Cheat. Value of bundled game resource.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"seededLiquidRes", DataFormat = DataFormat.TwosComplement)]
        public int seededLiquidRes
		{
			get { return _seededLiquidRes; }
			set { _seededLiquidRes = value; }
		}

        /// <summary>
        /// Ratio of loot being added to user res when battle is complete.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(5, IsRequired = false, Name = @"battleResourceRatioStorage", DataFormat = DataFormat.FixedSize)]
        public float battleResourceRatioStorage
		{
			get { return _battleResourceRatioStorage; }
			set { _battleResourceRatioStorage = value; }
		}

        /// <summary>
        /// Ratio of loot being added to user res when battle is complete.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(6, IsRequired = false, Name = @"battleResourceRatioMine", DataFormat = DataFormat.FixedSize)]
        public float battleResourceRatioMine
		{
			get { return _battleResourceRatioMine; }
			set { _battleResourceRatioMine = value; }
		}

        /// <summary>
        /// Debug Cheat.
        /// </summary>
        [DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"timeSkipMin", DataFormat = DataFormat.TwosComplement)]
		public int timeSkipMin
		{
			get { return _timeSkipMin; }
			set { _timeSkipMin = value; }
		}

        /// <summary>
        /// Debug Cheat.
        /// </summary>
        [DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"timeSkipWeek", DataFormat = DataFormat.TwosComplement)]
		public int timeSkipWeek
		{
			get { return _timeSkipWeek; }
			set { _timeSkipWeek = value; }
		}

        /// <summary>
        /// Debug Cheat.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"timeSkipDay", DataFormat = DataFormat.TwosComplement)]
        public int timeSkipDay
		{
			get { return _timeSkipDay; }
			set { _timeSkipDay = value; }
		}

        /// <summary>
        /// Debug Cheat.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name = @"timeSkipHour", DataFormat = DataFormat.TwosComplement)]
        public int timeSkipHour
		{
			get { return _timeSkipHour; }
			set { _timeSkipHour = value; }
		}

        /// <summary>
        /// Time interval between adjacent troop deployments.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(11, IsRequired = false, Name = @"troopDeployDelay", DataFormat = DataFormat.FixedSize)]
        public float troopDeployDelay
		{
			get { return _troopDeployDelay; }
			set { _troopDeployDelay = value; }
		}

        /// <summary>
        /// frequency of single troop deployment while holding down deploy button. (deploys per sec)
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(12, IsRequired = false, Name = @"troopDeployFrequency", DataFormat = DataFormat.FixedSize)]
        public float troopDeployFrequency
		{
			get { return _troopDeployFrequency; }
			set { _troopDeployFrequency = value; }
		}

        /// <summary>
        /// If a tap is shorter than this time, a single troop will be deployed
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(13, IsRequired = false, Name = @"troopDeployThreshold", DataFormat = DataFormat.FixedSize)]
        public float troopDeployThreshold
		{
			get { return _troopDeployThreshold; }
			set { _troopDeployThreshold = value; }
		}

        /// <summary>
        /// An operand of the arbitrary formula for calculating honour gain after a victory on attack.
        /// </summary>
        [DefaultValue(400f)]
        [ProtoMember(14, IsRequired = false, Name = @"honourRatingModifierDenominator", DataFormat = DataFormat.FixedSize)]
        public float honourRatingModifierDenominator
		{
			get { return _honourRatingModifierDenominator; }
			set { _honourRatingModifierDenominator = value; }
		}

        /// <summary>
        /// The constant for the scaler when calculating honour bonuses. Defaults to OldScalerConstant, but can be set to NewScalerConstant
        /// </summary>
        [DefaultValue(600f)]
        [ProtoMember(15, IsRequired = false, Name = @"honourEarnedScalerConstant", DataFormat = DataFormat.FixedSize)]
        public float honourEarnedScalerConstant
		{
			get { return _honourEarnedScalerConstant; }
			set { _honourEarnedScalerConstant = value; }
		}

        /// <summary>
        /// The exponent for the scaler when calculating honour bonuses. Defaults to OldScalerExponent, but can be set to NewScalerExponent
        /// </summary>
        [DefaultValue(0.8f)]
        [ProtoMember(16, IsRequired = false, Name = @"honourEarnedScalerExponent", DataFormat = DataFormat.FixedSize)]
        public float honourEarnedScalerExponent
		{
			get { return _honourEarnedScalerExponent; }
			set { _honourEarnedScalerExponent = value; }
		}

        /// <summary>
        /// The multiplier victory for the base honour gain formula
        /// </summary>
        [DefaultValue(10f)]
        [ProtoMember(17, IsRequired = false, Name = @"honourAttackWinMultiplier", DataFormat = DataFormat.FixedSize)]
        public float honourAttackWinMultiplier
		{
			get { return _honourAttackWinMultiplier; }
			set { _honourAttackWinMultiplier = value; }
		}

        /// <summary>
        /// The modifier for losing on attack for the base honour gain formula
        /// </summary>
        [DefaultValue(5f)]
        [ProtoMember(18, IsRequired = false, Name = @"honourAttackLossModifier", DataFormat = DataFormat.FixedSize)]
        public float honourAttackLossModifier
		{
			get { return _honourAttackLossModifier; }
			set { _honourAttackLossModifier = value; }
		}

        /// <summary>
        /// The time in seconds before the game reloads if it receives a game pause event. Stops lingering for massive queues on NodeJS. 0 to disable
        /// </summary>
        [DefaultValue(60)]
        [ProtoMember(19, IsRequired = false, Name = @"userInactivityReloadSecs", DataFormat = DataFormat.TwosComplement)]
        public int userInactivityReloadSecs
		{
			get { return _userInactivityReloadSecs; }
			set { _userInactivityReloadSecs = value; }
		}

        /// <summary>
        /// After a player deploys a troop request, this is the amount of time he/she cannot deploy another request until
        /// </summary>
        [DefaultValue(30)]
        [ProtoMember(20, IsRequired = false, Name = @"troopRequestBlockMinutes", DataFormat = DataFormat.TwosComplement)]
        public int troopRequestBlockMinutes
		{
			get { return _troopRequestBlockMinutes; }
			set { _troopRequestBlockMinutes = value; }
		}

        /// <summary>
        /// If a troop request message is received over an hour old ago then it will not be shown
        /// </summary>
        [DefaultValue(60)]
        [ProtoMember(21, IsRequired = false, Name = @"troopRequestFeedExpiryMinutes", DataFormat = DataFormat.TwosComplement)]
        public int troopRequestFeedExpiryMinutes
		{
			get { return _troopRequestFeedExpiryMinutes; }
			set { _troopRequestFeedExpiryMinutes = value; }
		}

        [DefaultValue(10)]
        [ProtoMember(22, IsRequired = false, Name = @"maxLengthOfClanName", DataFormat = DataFormat.TwosComplement)]
        public int maxLengthOfClanName
		{
			get { return _maxLengthOfClanName; }
			set { _maxLengthOfClanName = value; }
		}

        [DefaultValue(40)]
        [ProtoMember(23, IsRequired = false, Name = @"maxMembersPerClan", DataFormat = DataFormat.TwosComplement)]
        public int maxMembersPerClan
		{
			get { return _maxMembersPerClan; }
			set { _maxMembersPerClan = value; }
		}

        [DefaultValue(10)]
        [ProtoMember(24, IsRequired = false, Name = @"maxEldersPerClan", DataFormat = DataFormat.TwosComplement)]
        public int maxEldersPerClan
		{
			get { return _maxEldersPerClan; }
			set { _maxEldersPerClan = value; }
		}

        [DefaultValue(5)]
        [ProtoMember(25, IsRequired = false, Name = @"maxTroopDonation", DataFormat = DataFormat.TwosComplement)]
        public int maxTroopDonation
		{
			get { return _maxTroopDonation; }
			set { _maxTroopDonation = value; }
		}

        /// <summary>
        /// The cost to walk through empty tile during battle
        /// </summary>
        [DefaultValue(10)]
        [ProtoMember(26, IsRequired = false, Name = @"emptyTileWalkCost", DataFormat = DataFormat.TwosComplement)]
        public int emptyTileWalkCost
		{
			get { return _emptyTileWalkCost; }
			set { _emptyTileWalkCost = value; }
		}

        /// <summary>
        /// The base cost path finding algorithm walks through wall segment
        /// </summary>
        [DefaultValue(150)]
        [ProtoMember(27, IsRequired = false, Name = @"wallCrossBaseCost", DataFormat = DataFormat.TwosComplement)]
        public int wallCrossBaseCost
		{
			get { return _wallCrossBaseCost; }
			set { _wallCrossBaseCost = value; }
		}

        /// <summary>
        /// The cost per hp; this is multiplied with the wall segment hp
        /// </summary>
        [DefaultValue(0.01f)]
        [ProtoMember(28, IsRequired = false, Name = @"wallCrossCostPerHP", DataFormat = DataFormat.FixedSize)]
        public float wallCrossCostPerHP
		{
			get { return _wallCrossCostPerHP; }
			set { _wallCrossCostPerHP = value; }
		}

        /// <summary>
        /// levels at/above this level are considered T2 for the purpose of troop deployability
        /// </summary>
        [DefaultValue(10)]
        [ProtoMember(29, IsRequired = false, Name = @"wallDeployabilityBoundary", DataFormat = DataFormat.TwosComplement)]
        public int wallDeployabilityBoundary
		{
			get { return _wallDeployabilityBoundary; }
			set { _wallDeployabilityBoundary = value; }
		}

        /// <summary>
        /// levels at/above this level are considered T2 for the purpose of troop deployability
        /// </summary>
        [DefaultValue(10)]
        [ProtoMember(30, IsRequired = false, Name = @"buildingDeployabilityBoundary", DataFormat = DataFormat.TwosComplement)]
        public int buildingDeployabilityBoundary
		{
			get { return _buildingDeployabilityBoundary; }
			set { _buildingDeployabilityBoundary = value; }
		}

        /// <summary>
        /// Scaling factor of character based on map
        /// </summary>
        [DefaultValue(1f)]
        [ProtoMember(31, IsRequired = false, Name = @"characterScaleFactor", DataFormat = DataFormat.FixedSize)]
        public float characterScaleFactor
		{
			get { return _characterScaleFactor; }
			set { _characterScaleFactor = value; }
		}

        /// <summary>
        /// scale factor of building map
        /// </summary>
        [DefaultValue(1f)]
        [ProtoMember(32, IsRequired = false, Name = @"buildingScaleFactor", DataFormat = DataFormat.FixedSize)]
        public float buildingScaleFactor
		{
			get { return _buildingScaleFactor; }
			set { _buildingScaleFactor = value; }
		}

        /// <summary>
        /// the amount of deployable tile in the edge of the map, both side
        /// </summary>
        [DefaultValue(3)]
        [ProtoMember(33, IsRequired = false, Name = @"tileMapDeployableEdgeSize", DataFormat = DataFormat.TwosComplement)]
        public int tileMapDeployableEdgeSize
		{
			get { return _tileMapDeployableEdgeSize; }
			set { _tileMapDeployableEdgeSize = value; }
		}

        /// <summary>
        /// Show short range tile map layer when zoom level is greater or equals to this value
        /// </summary>
        [DefaultValue(3)]
        [ProtoMember(35, IsRequired = false, Name = @"shortRangeMapThreshold", DataFormat = DataFormat.TwosComplement)]
        public int shortRangeMapThreshold
		{
			get { return _shortRangeMapThreshold; }
			set { _shortRangeMapThreshold = value; }
		}

        /// <summary>
        /// Show long range tiles (splat map) when zoom level is greater or equals to this value
        /// </summary>
        [DefaultValue(6)]
        [ProtoMember(36, IsRequired = false, Name = @"longRangeMapThreshold", DataFormat = DataFormat.TwosComplement)]
        public int longRangeMapThreshold
		{
			get { return _longRangeMapThreshold; }
			set { _longRangeMapThreshold = value; }
		}

        /// <summary>
        /// time of pre-battle state in seconds
        /// </summary>
        [DefaultValue(30f)]
        [ProtoMember(37, IsRequired = false, Name = @"preBattleTime", DataFormat = DataFormat.FixedSize)]
        public float preBattleTime
		{
			get { return _preBattleTime; }
			set { _preBattleTime = value; }
		}

        /// <summary>
        /// Max time of battle state in seconds
        /// </summary>
        [DefaultValue(180f)]
        [ProtoMember(38, IsRequired = false, Name = @"battleTime", DataFormat = DataFormat.FixedSize)]
        public float battleTime
		{
			get { return _battleTime; }
			set { _battleTime = value; }
		}

        /// <summary>
        /// Base resource converted from gold during resource purchase.
        /// </summary>
        [DefaultValue(6f)]
        [ProtoMember(39, IsRequired = false, Name = @"resConvBase", DataFormat = DataFormat.FixedSize)]
        public float resConvBase
		{
			get { return _resConvBase; }
			set { _resConvBase = value; }
		}

        /// <summary>
        /// Resource converted from gold is a multiple of the Base value to the power of Y.
        /// </summary>
        [DefaultValue(1.2f)]
        [ProtoMember(40, IsRequired = false, Name = @"resConvCo", DataFormat = DataFormat.FixedSize)]
        public float resConvCo
		{
			get { return _resConvCo; }
			set { _resConvCo = value; }
		}

        /// <summary>
        /// Troop deploy cooldown min
        /// </summary>
        [DefaultValue(0.5f)]
        [ProtoMember(41, IsRequired = false, Name = @"attackCooldownLow", DataFormat = DataFormat.FixedSize)]
        public float attackCooldownLow
		{
			get { return _attackCooldownLow; }
			set { _attackCooldownLow = value; }
		}

        /// <summary>
        /// Troop deploy cooldown max
        /// </summary>
        [DefaultValue(1.1f)]
        [ProtoMember(42, IsRequired = false, Name = @"attackCooldownHigh", DataFormat = DataFormat.FixedSize)]
        public float attackCooldownHigh
		{
			get { return _attackCooldownHigh; }
			set { _attackCooldownHigh = value; }
		}

        /// <summary>
        /// minimum number of points on each side that will cause the bar to display
        /// </summary>
        [DefaultValue(1000)]
        [ProtoMember(44, IsRequired = false, Name = @"clanWarBarMinPoints", DataFormat = DataFormat.TwosComplement)]
        public int clanWarBarMinPoints
		{
			get { return _clanWarBarMinPoints; }
			set { _clanWarBarMinPoints = value; }
		}

        /// <summary>
        /// true if the mode switch option needs an available carpenter worker (default version)
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(45, IsRequired = false, Name = @"modeSwitchNeedsCarpenter", DataFormat = DataFormat.TwosComplement)]
        public int modeSwitchNeedsCarpenter
		{
			get { return _modeSwitchNeedsCarpenter; }
			set { _modeSwitchNeedsCarpenter = value; }
		}

        /// <summary>
        /// Clan Wars: Minimum percentage of resource required for 1 star
        /// </summary>
        [DefaultValue(50)]
        [ProtoMember(46, IsRequired = false, Name = @"percentage1Star", DataFormat = DataFormat.TwosComplement)]
        public int percentage1Star
		{
			get { return _percentage1Star; }
			set { _percentage1Star = value; }
		}

        /// <summary>
        /// Clan Wars: Minimum percentage of resource required for 2 stars
        /// </summary>
        [DefaultValue(100)]
        [ProtoMember(47, IsRequired = false, Name = @"percentage2Star", DataFormat = DataFormat.TwosComplement)]
        public int percentage2Star
		{
			get { return _percentage2Star; }
			set { _percentage2Star = value; }
		}

        /// <summary>
        /// Clan Wars: Minimum percentage of resource required for 3 stars
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(48, IsRequired = false, Name = @"percentage3Star", DataFormat = DataFormat.TwosComplement)]
        public int percentage3Star
		{
			get { return _percentage3Star; }
			set { _percentage3Star = value; }
		}

        /// <summary>
        /// Clan Wars: Number of star required for Coalition 
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(49, IsRequired = false, Name = @"starForCastle", DataFormat = DataFormat.TwosComplement)]
        public int starForCastle
		{
			get { return _starForCastle; }
			set { _starForCastle = value; }
		}

        /// <summary>
        /// Time after a died villager to stop when a object is built
        /// </summary>
        [DefaultValue(15f)]
        [ProtoMember(50, IsRequired = false, Name = @"villagerStopAtBuildingTime", DataFormat = DataFormat.FixedSize)]
        public float villagerStopAtBuildingTime
		{
			get { return _villagerStopAtBuildingTime; }
			set { _villagerStopAtBuildingTime = value; }
		}

        /// <summary>
        /// base villagers
        /// </summary>
        [DefaultValue(4)]
        [ProtoMember(51, IsRequired = false, Name = @"baseNumVillagers", DataFormat = DataFormat.TwosComplement)]
        public int baseNumVillagers
		{
			get { return _baseNumVillagers; }
			set { _baseNumVillagers = value; }
		}

        /// <summary>
        /// buildings per villager
        /// </summary>
        [DefaultValue(4)]
        [ProtoMember(52, IsRequired = false, Name = @"buildingsPerVillager", DataFormat = DataFormat.TwosComplement)]
        public int buildingsPerVillager
		{
			get { return _buildingsPerVillager; }
			set { _buildingsPerVillager = value; }
		}

        /// <summary>
        /// length of small corner of the village
        /// </summary>
        [DefaultValue(20)]
        [ProtoMember(53, IsRequired = false, Name = @"maxLengthOfVillageName", DataFormat = DataFormat.TwosComplement)]
        public int maxLengthOfVillageName
		{
			get { return _maxLengthOfVillageName; }
			set { _maxLengthOfVillageName = value; }
		}

        /// <summary>
        /// Smartness value for A*  algorithm, require a bit of high change to go straight
        /// </summary>
        [DefaultValue(90)]
        [ProtoMember(54, IsRequired = false, Name = @"aiStraightBias", DataFormat = DataFormat.TwosComplement)]
        public int aiStraightBias
		{
			get { return _aiStraightBias; }
			set { _aiStraightBias = value; }
		}

        /// <summary>
        /// Smartness value for A*  algorithm, require a bit of high change to go straight
        /// </summary>
        [DefaultValue(90)]
        [ProtoMember(55, IsRequired = false, Name = @"aiContinueBias", DataFormat = DataFormat.TwosComplement)]
        public int aiContinueBias
		{
			get { return _aiContinueBias; }
			set { _aiContinueBias = value; }
		}

        /// <summary>
        /// delay between battle end and summary screen displayed in seconds
        /// </summary>
        [DefaultValue(2f)]
        [ProtoMember(56, IsRequired = false, Name = @"postBattleDisplayDelay", DataFormat = DataFormat.FixedSize)]
        public float postBattleDisplayDelay
		{
			get { return _postBattleDisplayDelay; }
			set { _postBattleDisplayDelay = value; }
		}

        /// <summary>
        /// ab test grouping value - incremental enum.
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(57, IsRequired = false, Name = @"abGroup", DataFormat = DataFormat.TwosComplement)]
        public int abGroup
		{
			get { return _abGroup; }
			set { _abGroup = value; }
		}

        /// <summary>
        /// BLANK BY DEFAULT. Set if you want to facilitate fake PvP battles by forcing the game to always load a prespecified node. Set this to the node's Room ID (Room Name as seen it the lobby app).
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(58, IsRequired = false, Name = @"fakePvpNode", DataFormat = DataFormat.Default)]
        public string fakePvpNode
		{
			get { return _fakePvpNode; }
			set { _fakePvpNode = value; }
		}

        /// <summary>
        /// List of percent values for buying resources. Ex. "0.1, 0.5, 1" 
        /// </summary>
        [DefaultValue("0.1,0.5,1")]
        [ProtoMember(59, IsRequired = false, Name = @"buyResourceTiers", DataFormat = DataFormat.Default)]
        public string buyResourceTiers
		{
			get { return _buyResourceTiers; }
			set { _buyResourceTiers = value; }
		}

        /// <summary>
        /// Min Threshold for buying gold
        /// </summary>
        [DefaultValue(100)]
        [ProtoMember(60, IsRequired = false, Name = @"buyResourceMinimum", DataFormat = DataFormat.TwosComplement)]
        public int buyResourceMinimum
		{
			get { return _buyResourceMinimum; }
			set { _buyResourceMinimum = value; }
		}

        /// <summary>
        /// Players below this honour can not join a Clan War
        /// </summary>
        [DefaultValue(1000)]
        [ProtoMember(61, IsRequired = false, Name = @"clanWarStartHonourPoint", DataFormat = DataFormat.TwosComplement)]
        public int clanWarStartHonourPoint
		{
			get { return _clanWarStartHonourPoint; }
			set { _clanWarStartHonourPoint = value; }
		}

        /// <summary>
        /// Chance of spawning a portal when a player leaves; a value of 0.9 would mean a player has a 90% chance to drop one coin
        /// </summary>
        [DefaultValue(0.5f)]
        [ProtoMember(62, IsRequired = false, Name = @"portalSpawnRate", DataFormat = DataFormat.FixedSize)]
        public float portalSpawnRate
		{
			get { return _portalSpawnRate; }
			set { _portalSpawnRate = value; }
		}

        /// <summary>
        /// The number of map sections per throne
        /// </summary>
        [DefaultValue(9)]
        [ProtoMember(63, IsRequired = false, Name = @"numberOfMapSections", DataFormat = DataFormat.TwosComplement)]
        public int numberOfMapSections
		{
			get { return _numberOfMapSections; }
			set { _numberOfMapSections = value; }
		}

        /// <summary>
        /// The first N map sections (per theme) that get included in the bundle
        /// </summary>
        [DefaultValue(9)]
        [ProtoMember(64, IsRequired = false, Name = @"bundledMapSections", DataFormat = DataFormat.TwosComplement)]
        public int bundledMapSections
		{
			get { return _bundledMapSections; }
			set { _bundledMapSections = value; }
		}

        /// <summary>
        /// Comma separated. Units that defend AGAINST coalition attack
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(65, IsRequired = false, Name = @"siegeTroops", DataFormat = DataFormat.Default)]
        public string siegeTroops
		{
			get { return _siegeTroops; }
			set { _siegeTroops = value; }
		}

        /// <summary>
        /// Coalition Siege against building
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(66, IsRequired = false, Name = @"siegeBuildingTroops", DataFormat = DataFormat.Default)]
        public string siegeBuildingTroops
		{
			get { return _siegeBuildingTroops; }
			set { _siegeBuildingTroops = value; }
		}

        /// <summary>
        /// Coalition Siege against troops
        /// </summary>
        [DefaultValue(80)]
        [ProtoMember(67, IsRequired = false, Name = @"siegeTroopMax", DataFormat = DataFormat.TwosComplement)]
        public int siegeTroopMax
		{
			get { return _siegeTroopMax; }
			set { _siegeTroopMax = value; }
		}

        /// <summary>
        /// Any threat to menace a player continiously in a period of time trigger Siege. Minimum time in milliseconds
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(68, IsRequired = false, Name = @"siegeModeMinTime", DataFormat = DataFormat.TwosComplement)]
        public int siegeModeMinTime
		{
			get { return _siegeModeMinTime; }
			set { _siegeModeMinTime = value; }
		}

        /// <summary>
        /// Any threat to menace a player continuosly in a period of time trigger Siege. Maximum time in milliseconds
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(69, IsRequired = false, Name = @"siegeModeMaxTime", DataFormat = DataFormat.TwosComplement)]
        public int siegeModeMaxTime
		{
			get { return _siegeModeMaxTime; }
			set { _siegeModeMaxTime = value; }
		}

        [DefaultValue("")]
        [ProtoMember(70, IsRequired = false, Name = @"siegeBuff", DataFormat = DataFormat.Default)]
        public string siegeBuff
		{
			get { return _siegeBuff; }
			set { _siegeBuff = value; }
		}

        /// <summary>
        /// 0 to disable in stream downloading
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(71, IsRequired = false, Name = @"clideInStreamDownload", DataFormat = DataFormat.TwosComplement)]
        public int clideInStreamDownload
		{
			get { return _clideInStreamDownload; }
			set { _clideInStreamDownload = value; }
		}

        /// <summary>
        /// Maximum Honour a player can transfer to The Keep
        /// </summary>
        [DefaultValue(50)]
        [ProtoMember(72, IsRequired = false, Name = @"honourTransferCap", DataFormat = DataFormat.TwosComplement)]
        public int honourTransferCap
		{
			get { return _honourTransferCap; }
			set { _honourTransferCap = value; }
		}

        /// <summary>
        /// Whether or not to use new siege mode
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(73, IsRequired = false, Name = @"siegeEnabled", DataFormat = DataFormat.TwosComplement)]
        public int siegeEnabled
		{
			get { return _siegeEnabled; }
			set { _siegeEnabled = value; }
		}

        [DefaultValue(5f)]
        [ProtoMember(74, IsRequired = false, Name = @"commsUpdateActivitySeconds", DataFormat = DataFormat.FixedSize)]
        public float commsUpdateActivitySeconds
		{
			get { return _commsUpdateActivitySeconds; }
			set { _commsUpdateActivitySeconds = value; }
		}

        [DefaultValue(3f)]
        [ProtoMember(75, IsRequired = false, Name = @"commsAuditFrameSeconds", DataFormat = DataFormat.FixedSize)]
        public float commsAuditFrameSeconds
		{
			get { return _commsAuditFrameSeconds; }
			set { _commsAuditFrameSeconds = value; }
		}

        /// <summary>
        /// Buildings with health less than this will be considered destroyed for the sake of UI
        /// </summary>
        [DefaultValue(0.9f)]
        [ProtoMember(76, IsRequired = false, Name = @"buildingLooksDestroyedHealth", DataFormat = DataFormat.FixedSize)]
        public float buildingLooksDestroyedHealth
		{
			get { return _buildingLooksDestroyedHealth; }
			set { _buildingLooksDestroyedHealth = value; }
		}

        /// <summary>
        /// feature can only be enabled if logstash is also enabled
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(77, IsRequired = false, Name = @"logstashEnabled", DataFormat = DataFormat.TwosComplement)]
        public int logstashEnabled
		{
			get { return _logstashEnabled; }
			set { _logstashEnabled = value; }
		}

        /// <summary>
        /// Enable and disable the feedback forum feature in app
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(78, IsRequired = false, Name = @"feedbackEnabled", DataFormat = DataFormat.TwosComplement)]
        public int feedbackEnabled
		{
			get { return _feedbackEnabled; }
			set { _feedbackEnabled = value; }
		}

        /// <summary>
        /// when user hits level-up, should we show an alert
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(79, IsRequired = false, Name = @"levelPopupsEnabled", DataFormat = DataFormat.TwosComplement)]
        public int levelPopupsEnabled
		{
			get { return _levelPopupsEnabled; }
			set { _levelPopupsEnabled = value; }
		}

        /// <summary>
        /// ratio of knockback during attack for non-stationary enemys
        /// </summary>
        [DefaultValue(0.4f)]
        [ProtoMember(80, IsRequired = false, Name = @"knockbackNoMoveRatio", DataFormat = DataFormat.FixedSize)]
        public float knockbackNoMoveRatio
		{
			get { return _knockbackNoMoveRatio; }
			set { _knockbackNoMoveRatio = value; }
		}

        /// <summary>
        /// the URL path to open when the FAQ button is pressed
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(81, IsRequired = false, Name = @"faqLink", DataFormat = DataFormat.Default)]
        public string faqLink
		{
			get { return _faqLink; }
			set { _faqLink = value; }
		}

        /// <summary>
        /// where to send mail when user wants to complain
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(82, IsRequired = false, Name = @"supportEmail", DataFormat = DataFormat.Default)]
        public string supportEmail
		{
			get { return _supportEmail; }
			set { _supportEmail = value; }
		}

        /// <summary>
        /// if the battle content version exceeds this, game is out of date
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(83, IsRequired = false, Name = @"battleContentVersion", DataFormat = DataFormat.Default)]
        public string battleContentVersion
		{
			get { return _battleContentVersion; }
			set { _battleContentVersion = value; }
		}

        /// <summary>
        /// where to send user when user wants to see feedback forum
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(84, IsRequired = false, Name = @"forumFeedbackLink", DataFormat = DataFormat.Default)]
        public string forumFeedbackLink
		{
			get { return _forumFeedbackLink; }
			set { _forumFeedbackLink = value; }
		}

        /// <summary>
        /// after this time user gets a game out of resource notificaiton (hours)
        /// </summary>
        [DefaultValue(24f)]
        [ProtoMember(85, IsRequired = false, Name = @"retentionNotificationHours", DataFormat = DataFormat.FixedSize)]
        public float retentionNotificationHours
		{
			get { return _retentionNotificationHours; }
			set { _retentionNotificationHours = value; }
		}

        /// <summary>
        /// 1 to disable host config cache
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(86, IsRequired = false, Name = @"resetHostConfigCache", DataFormat = DataFormat.TwosComplement)]
        public int resetHostConfigCache
		{
			get { return _resetHostConfigCache; }
			set { _resetHostConfigCache = value; }
		}

        /// <summary>
        /// probability an attack causes this shake effect
        /// </summary>
        [DefaultValue(0.25f)]
        [ProtoMember(87, IsRequired = false, Name = @"shakeChance", DataFormat = DataFormat.FixedSize)]
        public float shakeChance
		{
			get { return _shakeChance; }
			set { _shakeChance = value; }
		}

        /// <summary>
        /// time in seconds that a shake effect lasts
        /// </summary>
        [DefaultValue(0.15f)]
        [ProtoMember(88, IsRequired = false, Name = @"shakeTime", DataFormat = DataFormat.FixedSize)]
        public float shakeTime
		{
			get { return _shakeTime; }
			set { _shakeTime = value; }
		}

        /// <summary>
        /// period of a full shake, in milliseconds
        /// </summary>
        [DefaultValue(20000f)]
        [ProtoMember(89, IsRequired = false, Name = @"shakePeriod", DataFormat = DataFormat.FixedSize)]
        public float shakePeriod
		{
			get { return _shakePeriod; }
			set { _shakePeriod = value; }
		}

        /// <summary>
        /// fraction of horizontal distance that a full shake will cover
        /// </summary>
        [DefaultValue(0.005f)]
        [ProtoMember(90, IsRequired = false, Name = @"shakeMagnitude", DataFormat = DataFormat.FixedSize)]
        public float shakeMagnitude
		{
			get { return _shakeMagnitude; }
			set { _shakeMagnitude = value; }
		}

        /// <summary>
        /// force of knockback caused by player death, measured in units per second
        /// </summary>
        [DefaultValue(6f)]
        [ProtoMember(91, IsRequired = false, Name = @"deathKnockbackForce", DataFormat = DataFormat.FixedSize)]
        public float deathKnockbackForce
		{
			get { return _deathKnockbackForce; }
			set { _deathKnockbackForce = value; }
		}

        /// <summary>
        /// time to complete any knockback caused by player death, in seconds
        /// </summary>
        [DefaultValue(0.5f)]
        [ProtoMember(92, IsRequired = false, Name = @"deathKnockbackTime", DataFormat = DataFormat.FixedSize)]
        public float deathKnockbackTime
		{
			get { return _deathKnockbackTime; }
			set { _deathKnockbackTime = value; }
		}

        /// <summary>
        /// upward velocity of player upon death
        /// </summary>
        [DefaultValue(20f)]
        [ProtoMember(93, IsRequired = false, Name = @"deathVertVel", DataFormat = DataFormat.FixedSize)]
        public float deathVertVel
		{
			get { return _deathVertVel; }
			set { _deathVertVel = value; }
		}

        /// <summary>
        /// time below which motion no longer registers upon player death
        /// </summary>
        [DefaultValue(0.2f)]
        [ProtoMember(94, IsRequired = false, Name = @"deathVertStop", DataFormat = DataFormat.FixedSize)]
        public float deathVertStop
		{
			get { return _deathVertStop; }
			set { _deathVertStop = value; }
		}

        /// <summary>
        /// the cost to walk off-diagonal through empty tile during battle
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(95, IsRequired = false, Name = @"emptyTileDiagonalWalkCost", DataFormat = DataFormat.TwosComplement)]
        public int emptyTileDiagonalWalkCost
		{
			get { return _emptyTileDiagonalWalkCost; }
			set { _emptyTileDiagonalWalkCost = value; }
		}

        /// <summary>
        /// the number of generic troops to send to someone when we request troops but don't have a preference.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(96, IsRequired = false, Name = @"recommendedTroopsForBattle", DataFormat = DataFormat.TwosComplement)]
        public int recommendedTroopsForBattle
		{
			get { return _recommendedTroopsForBattle; }
			set { _recommendedTroopsForBattle = value; }
		}

        /// <summary>
        /// the top up troop multiplier, to decide how many troops to use during top up command
        /// </summary>
        [DefaultValue(0f)]
        [ProtoMember(97, IsRequired = false, Name = @"topUpTroopMultiplier", DataFormat = DataFormat.FixedSize)]
        public float topUpTroopMultiplier
		{
			get { return _topUpTroopMultiplier; }
			set { _topUpTroopMultiplier = value; }
		}

        /// <summary>
        /// the maximum number of feed items
        /// </summary>
        [DefaultValue(32)]
        [ProtoMember(98, IsRequired = false, Name = @"maxFeedItemCount", DataFormat = DataFormat.TwosComplement)]
        public int maxFeedItemCount
		{
			get { return _maxFeedItemCount; }
			set { _maxFeedItemCount = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(99, IsRequired = false, Name = @"nodeAbGroup", DataFormat = DataFormat.TwosComplement)]
        public int nodeAbGroup
		{
			get { return _nodeAbGroup; }
			set { _nodeAbGroup = value; }
		}

        [DefaultValue(20)]
        [ProtoMember(100, IsRequired = false, Name = @"fbFriendsCap", DataFormat = DataFormat.TwosComplement)]
        public int fbFriendsCap
		{
			get { return _fbFriendsCap; }
			set { _fbFriendsCap = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(101, IsRequired = false, Name = @"useClientResourceScaling", DataFormat = DataFormat.TwosComplement)]
        public int useClientResourceScaling
		{
			get { return _useClientResourceScaling; }
			set { _useClientResourceScaling = value; }
		}

        [DefaultValue("")]
        [ProtoMember(102, IsRequired = false, Name = @"requiredBuildingForAlliance", DataFormat = DataFormat.Default)]
        public string requiredBuildingForAlliance
		{
			get { return _requiredBuildingForAlliance; }
			set { _requiredBuildingForAlliance = value; }
		}

        /// <summary>
        /// the maximum number of honour a user can stake in “Recruit Me”
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(103, IsRequired = false, Name = @"recruitMaxHonour", DataFormat = DataFormat.TwosComplement)]
        public int recruitMaxHonour
		{
			get { return _recruitMaxHonour; }
			set { _recruitMaxHonour = value; }
		}

        /// <summary>
        /// cap this percentage of honour you can transfer to keep from the clan size
        /// </summary>
        [DefaultValue(0f)]
        [ProtoMember(104, IsRequired = false, Name = @"recruitmentCapClanSize", DataFormat = DataFormat.FixedSize)]
        public float recruitmentCapClanSize
		{
			get { return _recruitmentCapClanSize; }
			set { _recruitmentCapClanSize = value; }
		}

        /// <summary>
        /// Duration in minutes for which a player's “Recruit Me” status is active
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(105, IsRequired = false, Name = @"recruitmentDurationMins", DataFormat = DataFormat.TwosComplement)]
        public int recruitmentDurationMins
		{
			get { return _recruitmentDurationMins; }
			set { _recruitmentDurationMins = value; }
		}

        /// <summary>
        /// time since last user posting “Recruit Me” for which a user can post again
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(106, IsRequired = false, Name = @"recruitmentCoolDownMins", DataFormat = DataFormat.TwosComplement)]
        public int recruitmentCoolDownMins
		{
			get { return _recruitmentCoolDownMins; }
			set { _recruitmentCoolDownMins = value; }
		}

        /// <summary>
        /// the max length of the recruitment message
        /// </summary>
        [DefaultValue(64)]
        [ProtoMember(107, IsRequired = false, Name = @"recruitmentMessageCap", DataFormat = DataFormat.TwosComplement)]
        public int recruitmentMessageCap
		{
			get { return _recruitmentMessageCap; }
			set { _recruitmentMessageCap = value; }
		}

        /// <summary>
        /// 0 if toggling worker should not clear an outstanding prompt, 1 if it should
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(108, IsRequired = false, Name = @"emptyToggleClearsPrompt", DataFormat = DataFormat.TwosComplement)]
        public int emptyToggleClearsPrompt
		{
			get { return _emptyToggleClearsPrompt; }
			set { _emptyToggleClearsPrompt = value; }
		}

        /// <summary>
        /// number of loading tips for ui screen
        /// </summary>
        [DefaultValue(8)]
        [ProtoMember(109, IsRequired = false, Name = @"numberOfLoadingTips", DataFormat = DataFormat.TwosComplement)]
        public int numberOfLoadingTips
		{
			get { return _numberOfLoadingTips; }
			set { _numberOfLoadingTips = value; }
		}

        [DefaultValue(8000)]
        [ProtoMember(110, IsRequired = false, Name = @"botDetectMinutes", DataFormat = DataFormat.TwosComplement)]
        public int botDetectMinutes
		{
			get { return _botDetectMinutes; }
			set { _botDetectMinutes = value; }
		}

        /// <summary>
        /// Lower and upper bounds joined by '-', so "4-21" means 4 to 21. A negative bound would
        /// make the single '-' separator ambiguous.
        /// </summary>
        [DefaultValue("4-21")]
        [ProtoMember(111, IsRequired = false, Name = @"phoneWorldZoomRange", DataFormat = DataFormat.Default)]
        public string phoneWorldZoomRange
		{
			get { return _phoneWorldZoomRange; }
			set { _phoneWorldZoomRange = value; }
		}

        /// <summary>
        /// Same "low-high" form as the phone range; the default allows 6 to 21.
        /// </summary>
        [DefaultValue("6-21")]
        [ProtoMember(112, IsRequired = false, Name = @"tabletWorldZoomRange", DataFormat = DataFormat.Default)]
        public string tabletWorldZoomRange
		{
			get { return _tabletWorldZoomRange; }
			set { _tabletWorldZoomRange = value; }
		}

        [DefaultValue("")]
        [ProtoMember(113, IsRequired = false, Name = @"lowPerformanceDevices", DataFormat = DataFormat.Default)]
        public string lowPerformanceDevices
		{
			get { return _lowPerformanceDevices; }
			set { _lowPerformanceDevices = value; }
		}

        [DefaultValue("")]
        [ProtoMember(114, IsRequired = false, Name = @"textBuggedDevices", DataFormat = DataFormat.Default)]
        public string textBuggedDevices
		{
			get { return _textBuggedDevices; }
			set { _textBuggedDevices = value; }
		}

        [DefaultValue(0.333f)]
        [ProtoMember(115, IsRequired = false, Name = @"lowPerformanceSpriteScale", DataFormat = DataFormat.FixedSize)]
        public float lowPerformanceSpriteScale
		{
			get { return _lowPerformanceSpriteScale; }
			set { _lowPerformanceSpriteScale = value; }
		}

        /// <summary>
        /// Entries already contain commas, so the separator is " | ". Splitting on commas would cut
        /// each entry in two. The default has seven entries.
        /// </summary>
        [DefaultValue("iPad2,1 | iPad2,2 | iPad2,3 | iPad2,4 | iPad2,5 | iPad2,6 | iPad2,7")]
        [ProtoMember(116, IsRequired = false, Name = @"lowMemoryDevices", DataFormat = DataFormat.Default)]
        public string lowMemoryDevices
		{
			get { return _lowMemoryDevices; }
			set { _lowMemoryDevices = value; }
		}

        /// <summary>
        /// Clan Wars War Point gain as percentages based on resource percentage gain
        /// </summary>
        [DefaultValue("-0.5,0.5,0.75,1")]
        [ProtoMember(117, IsRequired = false, Name = @"warPointGainPercentages", DataFormat = DataFormat.Default)]
        public string warPointGainPercentages
		{
			get { return _warPointGainPercentages; }
			set { _warPointGainPercentages = value; }
		}

        /// <summary>
        /// Clan Wars number of leaders to gain a score bonus for
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(118, IsRequired = false, Name = @"warNumLeaders", DataFormat = DataFormat.TwosComplement)]
        public int warNumLeaders
		{
			get { return _warNumLeaders; }
			set { _warNumLeaders = value; }
		}

        /// <summary>
        /// Clan Wars score bonus to clan per leader if member has the highest honour within top N honour users in the clan
        /// </summary>
        [DefaultValue(0f)]
        [ProtoMember(119, IsRequired = false, Name = @"warLeaderMultiplier", DataFormat = DataFormat.FixedSize)]
        public float warLeaderMultiplier
		{
			get { return _warLeaderMultiplier; }
			set { _warLeaderMultiplier = value; }
		}

        /// <summary>
        /// 1 to enable comms retries
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(120, IsRequired = false, Name = @"commsRetryEnabled", DataFormat = DataFormat.TwosComplement)]
        public int commsRetryEnabled
		{
			get { return _commsRetryEnabled; }
			set { _commsRetryEnabled = value; }
		}

        /// <summary>
        /// time to wait on a normal command (realtime command)
        /// </summary>
        [DefaultValue(10000)]
        [ProtoMember(121, IsRequired = false, Name = @"commsCommandTimeout", DataFormat = DataFormat.TwosComplement)]
        public int commsCommandTimeout
		{
			get { return _commsCommandTimeout; }
			set { _commsCommandTimeout = value; }
		}

        /// <summary>
        /// time to wait on responding to an audit command (not realtime command)
        /// </summary>
        [DefaultValue(30000)]
        [ProtoMember(122, IsRequired = false, Name = @"commsAuditCommandTimeout", DataFormat = DataFormat.TwosComplement)]
        public int commsAuditCommandTimeout
		{
			get { return _commsAuditCommandTimeout; }
			set { _commsAuditCommandTimeout = value; }
		}

        /// <summary>
        /// time to wait on a middleware rpc response
        /// </summary>
        [DefaultValue(4000)]
        [ProtoMember(123, IsRequired = false, Name = @"commsRPCTimeout", DataFormat = DataFormat.TwosComplement)]
        public int commsRPCTimeout
		{
			get { return _commsRPCTimeout; }
			set { _commsRPCTimeout = value; }
		}

        /// <summary>
        /// Castle level at which the feed shows the castle data. Set to 0 or 1 for no bot feed.
        /// </summary>
        [DefaultValue(5)]
        [ProtoMember(124, IsRequired = false, Name = @"newsFeedCastleLevel", DataFormat = DataFormat.TwosComplement)]
        public int newsFeedCastleLevel
		{
			get { return _newsFeedCastleLevel; }
			set { _newsFeedCastleLevel = value; }
		}

        /// <summary>
        /// PINGTIME_WAITOVERTIME
        /// </summary>
        [DefaultValue(400)]
        [ProtoMember(125, IsRequired = false, Name = @"commsWaitTime", DataFormat = DataFormat.TwosComplement)]
        public int commsWaitTime
		{
			get { return _commsWaitTime; }
			set { _commsWaitTime = value; }
		}

        /// <summary>
        /// Format: e.g. level:10, throneType:2
        /// </summary>
        [DefaultValue("level:10")]
        [ProtoMember(126, IsRequired = false, Name = @"advancedPlayerRequirement", DataFormat = DataFormat.Default)]
        public string advancedPlayerRequirement
		{
			get { return _advancedPlayerRequirement; }
			set { _advancedPlayerRequirement = value; }
		}

        /// <summary>
        /// time between checks for app updates (in minutes)
        /// </summary>
        [DefaultValue(15)]
        [ProtoMember(127, IsRequired = false, Name = @"contentDiffCheckMins", DataFormat = DataFormat.TwosComplement)]
        public int contentDiffCheckMins
		{
			get { return _contentDiffCheckMins; }
			set { _contentDiffCheckMins = value; }
		}

        /// <summary>
        /// Show diamond confirmation popup threshold 0 = no popup, greater than 0 shows popup 
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(128, IsRequired = false, Name = @"showDiamondConfirm", DataFormat = DataFormat.TwosComplement)]
        public int showDiamondConfirm
		{
			get { return _showDiamondConfirm; }
			set { _showDiamondConfirm = value; }
		}

        /// <summary>
        /// errors that should not be displayed in the setting error trigger - comma separated error codes
        /// </summary>
        [DefaultValue("1004")]
        [ProtoMember(129, IsRequired = false, Name = @"ignoredErrorCodes", DataFormat = DataFormat.Default)]
        public string ignoredErrorCodes
		{
			get { return _ignoredErrorCodes; }
			set { _ignoredErrorCodes = value; }
		}

        [DefaultValue(30)]
        [ProtoMember(130, IsRequired = false, Name = @"roomLeaderboardCacheSeconds", DataFormat = DataFormat.TwosComplement)]
        public int roomLeaderboardCacheSeconds
		{
			get { return _roomLeaderboardCacheSeconds; }
			set { _roomLeaderboardCacheSeconds = value; }
		}

        /// <summary>
        /// Can user purchase bundle packs to bypass global cooldown
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(131, IsRequired = false, Name = @"canBuyStarterPack", DataFormat = DataFormat.TwosComplement)]
        public int canBuyStarterPack
		{
			get { return _canBuyStarterPack; }
			set { _canBuyStarterPack = value; }
		}

        /// <summary>
        /// Max number of players per tournament room.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(132, IsRequired = false, Name = @"maxPlayerPerTournamentRoom", DataFormat = DataFormat.TwosComplement)]
        public int maxPlayerPerTournamentRoom
		{
			get { return _maxPlayerPerTournamentRoom; }
			set { _maxPlayerPerTournamentRoom = value; }
		}

        /// <summary>
        /// If playback must be a sane size (like non-catastrophicly built up game payloads)
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(133, IsRequired = false, Name = @"maxAuditCount", DataFormat = DataFormat.TwosComplement)]
        public int maxAuditCount
		{
			get { return _maxAuditCount; }
			set { _maxAuditCount = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(134, IsRequired = false, Name = @"forceReplayMinutes", DataFormat = DataFormat.TwosComplement)]
        public int forceReplayMinutes
		{
			get { return _forceReplayMinutes; }
			set { _forceReplayMinutes = value; }
		}

        /// <summary>
        /// 0 is using threaded network (default), 1 using coroutine based network
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(135, IsRequired = false, Name = @"unthreadedNetwork", DataFormat = DataFormat.FixedSize)]
        public float unthreadedNetwork
		{
			get { return _unthreadedNetwork; }
			set { _unthreadedNetwork = value; }
		}

        /// <summary>
        /// 1-2-4-8-16-32 = offers, quickstart, verification, ftue, selling, fbVerify, multiInstall flag bit enum
        /// </summary>
        [DefaultValue(63)]
        [ProtoMember(136, IsRequired = false, Name = @"riskyFeatures", DataFormat = DataFormat.TwosComplement)]
        public int riskyFeatures
		{
			get { return _riskyFeatures; }
			set { _riskyFeatures = value; }
		}

        /// <summary>
        /// When staggering large events over time, this is the minmal time to reprise
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(137, IsRequired = false, Name = @"staggeredHighLoadMillis", DataFormat = DataFormat.TwosComplement)]
        public long staggeredHighLoadMillis
		{
			get { return _staggeredHighLoadMillis; }
			set { _staggeredHighLoadMillis = value; }
		}

        /// <summary>
        /// options "default" or "withclicks" or "noclicks"
        /// </summary>
        [DefaultValue("default")]
        [ProtoMember(138, IsRequired = false, Name = @"splitTestLocalNotifications", DataFormat = DataFormat.Default)]
        public string splitTestLocalNotifications
		{
			get { return _splitTestLocalNotifications; }
			set { _splitTestLocalNotifications = value; }
		}

        /// <summary>
        /// minutes, if network contact was less than this time, member is active
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(139, IsRequired = false, Name = @"onlineStatusActiveThreshold", DataFormat = DataFormat.TwosComplement)]
        public int onlineStatusActiveThreshold
		{
			get { return _onlineStatusActiveThreshold; }
			set { _onlineStatusActiveThreshold = value; }
		}

        /// <summary>
        /// minutes, if network contact was less than this time, member is idle
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(140, IsRequired = false, Name = @"onlineStatusIdleThreshold", DataFormat = DataFormat.TwosComplement)]
        public int onlineStatusIdleThreshold
		{
			get { return _onlineStatusIdleThreshold; }
			set { _onlineStatusIdleThreshold = value; }
		}

        /// <summary>
        /// seconds for coma-separated threshold times in increasing order
        /// </summary>
        [DefaultValue("120,300,432000")]
        [ProtoMember(141, IsRequired = false, Name = @"allianceMemberActivitySteps", DataFormat = DataFormat.Default)]
        public string allianceMemberActivitySteps
		{
			get { return _allianceMemberActivitySteps; }
			set { _allianceMemberActivitySteps = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(142, IsRequired = false, Name = @"lotteryPackAbGroup", DataFormat = DataFormat.TwosComplement)]
        public int lotteryPackAbGroup
		{
			get { return _lotteryPackAbGroup; }
			set { _lotteryPackAbGroup = value; }
		}

        /// <summary>
        /// Days between granting user's available for gift lottery
        /// </summary>
        [DefaultValue(14)]
        [ProtoMember(143, IsRequired = false, Name = @"lotteryTimeInDays", DataFormat = DataFormat.TwosComplement)]
        public int lotteryTimeInDays
		{
			get { return _lotteryTimeInDays; }
			set { _lotteryTimeInDays = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(144, IsRequired = false, Name = @"viralOffersAbGroup", DataFormat = DataFormat.TwosComplement)]
        public int viralOffersAbGroup
		{
			get { return _viralOffersAbGroup; }
			set { _viralOffersAbGroup = value; }
		}

        /// <summary>
        /// Troop Skip diamond confirmation threshold 0 = no popup, greater than 0 shows popup if queue skip time is greater than this value or the value returned by the back-end (default troop-skip-diamond-confirm-threshold)
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(145, IsRequired = false, Name = @"troopSkipDiamondConfirmThreshold", DataFormat = DataFormat.TwosComplement)]
        public int troopSkipDiamondConfirmThreshold
		{
			get { return _troopSkipDiamondConfirmThreshold; }
			set { _troopSkipDiamondConfirmThreshold = value; }
		}

        /// <summary>
        /// No DefaultValue and no setter. A repeated field is written only when the list has items,
        /// and an empty list round-trips as empty, never as null.
        /// </summary>
        [ProtoMember(146, Name = @"featuresEnabled", DataFormat = DataFormat.Default)]
        public List<string> featuresEnabled
		{
			get { return _featuresEnabled; }
		}

        /// <summary>
        /// PINGTIME_INHIBITHEALTHBARDURATIONSEC
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(147, IsRequired = false, Name = @"inhibitHealthBarDurationSeconds", DataFormat = DataFormat.FixedSize)]
        public float inhibitHealthBarDurationSeconds
		{
			get { return _inhibitHealthBarDurationSeconds; }
			set { _inhibitHealthBarDurationSeconds = value; }
		}

        /// <summary>
        /// PINGTIME_LOGSTASHCHANNELS
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(148, IsRequired = false, Name = @"logstashChannels", DataFormat = DataFormat.Default)]
        public string logstashChannels
		{
			get { return _logstashChannels; }
			set { _logstashChannels = value; }
		}

        /// <summary>
        /// PINGTIME_STUN_SWAY_AMOUNT_IN_DEG
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(149, IsRequired = false, Name = @"stunSwayAmountInDeg", DataFormat = DataFormat.FixedSize)]
        public float stunSwayAmountInDeg
		{
			get { return _stunSwayAmountInDeg; }
			set { _stunSwayAmountInDeg = value; }
		}

        /// <summary>
        /// PINGTIME_STUN_SWAY_SPEED_IN_DEG_PER_SECOND
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(150, IsRequired = false, Name = @"stunSwaySpeedInDegPerSecond", DataFormat = DataFormat.FixedSize)]
        public float stunSwaySpeedInDegPerSecond
		{
			get { return _stunSwaySpeedInDegPerSecond; }
			set { _stunSwaySpeedInDegPerSecond = value; }
		}

        /// <summary>
        /// where to send mail for Japan when user wants to complain
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(151, IsRequired = false, Name = @"supportEmailJp", DataFormat = DataFormat.Default)]
        public string supportEmailJp
		{
			get { return _supportEmailJp; }
			set { _supportEmailJp = value; }
		}

        /// <summary>
        /// How many seconds until the GC collects items from the cache. Set to 0 to disable this caching completely (this will include possible image leaks)
        /// </summary>
        [DefaultValue(120)]
        [ProtoMember(152, IsRequired = false, Name = @"gcTimeoutNoCinta", DataFormat = DataFormat.TwosComplement)]
        public int gcTimeoutNoCinta
		{
			get { return _gcTimeoutNoCinta; }
			set { _gcTimeoutNoCinta = value; }
		}

        [DefaultValue(5)]
        [ProtoMember(153, IsRequired = false, Name = @"gcTimeoutWithCinta", DataFormat = DataFormat.TwosComplement)]
        public int gcTimeoutWithCinta
		{
			get { return _gcTimeoutWithCinta; }
			set { _gcTimeoutWithCinta = value; }
		}

        /// <summary>
        /// Solid Resources regain reward image
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(154, IsRequired = false, Name = @"solidRewardImage", DataFormat = DataFormat.Default)]
        public string solidRewardImage
		{
			get { return _solidRewardImage; }
			set { _solidRewardImage = value; }
		}

        /// <summary>
        /// Liquid Resources regain reward image
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(155, IsRequired = false, Name = @"liquidRewardImage", DataFormat = DataFormat.Default)]
        public string liquidRewardImage
		{
			get { return _liquidRewardImage; }
			set { _liquidRewardImage = value; }
		}

        [DefaultValue(1f)]
        [ProtoMember(156, IsRequired = false, Name = @"iceSuperEffectiveMultiplier", DataFormat = DataFormat.FixedSize)]
        public float iceSuperEffectiveMultiplier
		{
			get { return _iceSuperEffectiveMultiplier; }
			set { _iceSuperEffectiveMultiplier = value; }
		}

        [DefaultValue(default(float))]
        [ProtoMember(157, IsRequired = false, Name = @"extraIceSuperEffectiveDamage", DataFormat = DataFormat.FixedSize)]
        public float extraIceSuperEffectiveDamage
		{
			get { return _extraIceSuperEffectiveDamage; }
			set { _extraIceSuperEffectiveDamage = value; }
		}

        /// <summary>
        /// The current active template, if any. Do not set this manually, use the territory war creation bot.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(158, IsRequired = false, Name = @"activeTerritoryWarTemplateId", DataFormat = DataFormat.Default)]
        public string activeTerritoryWarTemplateId
		{
			get { return _activeTerritoryWarTemplateId; }
			set { _activeTerritoryWarTemplateId = value; }
		}

        /// <summary>
        /// time in unix seconds when the active war started, or 0 if we are not in a war.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(159, IsRequired = false, Name = @"territoryWarStartUnixTime", DataFormat = DataFormat.TwosComplement)]
        public long territoryWarStartUnixTime
		{
			get { return _territoryWarStartUnixTime; }
			set { _territoryWarStartUnixTime = value; }
		}

        [DefaultValue(default(long))]
        [ProtoMember(160, IsRequired = false, Name = @"territoryWarEndUnixTime", DataFormat = DataFormat.TwosComplement)]
        public long territoryWarEndUnixTime
		{
			get { return _territoryWarEndUnixTime; }
			set { _territoryWarEndUnixTime = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(161, IsRequired = false, Name = @"warChestEnabled", DataFormat = DataFormat.TwosComplement)]
        public int warChestEnabled
		{
			get { return _warChestEnabled; }
			set { _warChestEnabled = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(162, IsRequired = false, Name = @"warChestCapSolid", DataFormat = DataFormat.TwosComplement)]
        public int warChestCapSolid
		{
			get { return _warChestCapSolid; }
			set { _warChestCapSolid = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(163, IsRequired = false, Name = @"warChestCapLiquid", DataFormat = DataFormat.TwosComplement)]
        public int warChestCapLiquid
		{
			get { return _warChestCapLiquid; }
			set { _warChestCapLiquid = value; }
		}

        /// <summary>
        /// The maximum number of local notifications that can be scheduled on iOS
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(164, IsRequired = false, Name = @"maxNotifications", DataFormat = DataFormat.TwosComplement)]
        public int maxNotifications
		{
			get { return _maxNotifications; }
			set { _maxNotifications = value; }
		}

        [DefaultValue(default(float))]
        [ProtoMember(165, IsRequired = false, Name = @"heroRechargeSkipCostFactor", DataFormat = DataFormat.FixedSize)]
        public float heroRechargeSkipCostFactor
		{
			get { return _heroRechargeSkipCostFactor; }
			set { _heroRechargeSkipCostFactor = value; }
		}

        /// <summary>
        /// comma separated list of macros which should not be removed from deeplinks.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(166, IsRequired = false, Name = @"deepLinkValidMacros", DataFormat = DataFormat.Default)]
        public string deepLinkValidMacros
		{
			get { return _deepLinkValidMacros; }
			set { _deepLinkValidMacros = value; }
		}

        [DefaultValue(default(float))]
        [ProtoMember(167, IsRequired = false, Name = @"conversionPayToSkipMultiplier", DataFormat = DataFormat.FixedSize)]
        public float conversionPayToSkipMultiplier
		{
			get { return _conversionPayToSkipMultiplier; }
			set { _conversionPayToSkipMultiplier = value; }
		}

        /// <summary>
        /// Stops UI user forming a large Description
        /// </summary>
        [DefaultValue(512)]
        [ProtoMember(168, IsRequired = false, Name = @"maxLengthOfClanDescription", DataFormat = DataFormat.TwosComplement)]
        public int maxLengthOfClanDescription
		{
			get { return _maxLengthOfClanDescription; }
			set { _maxLengthOfClanDescription = value; }
		}

        /// <summary>
        /// Stops UI user forming a large Message Of the Day
        /// </summary>
        [DefaultValue(512)]
        [ProtoMember(169, IsRequired = false, Name = @"maxLengthOfClanMOTD", DataFormat = DataFormat.TwosComplement)]
        public int maxLengthOfClanMOTD
		{
			get { return _maxLengthOfClanMOTD; }
			set { _maxLengthOfClanMOTD = value; }
		}

        /// <summary>
        /// Stops UI user forming a large URL
        /// </summary>
        [DefaultValue(256)]
        [ProtoMember(170, IsRequired = false, Name = @"maxLengthOfClanURL", DataFormat = DataFormat.TwosComplement)]
        public int maxLengthOfClanURL
		{
			get { return _maxLengthOfClanURL; }
			set { _maxLengthOfClanURL = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(171, IsRequired = false, Name = @"tapJoyVideoPayout", DataFormat = DataFormat.TwosComplement)]
        public int tapJoyVideoPayout
		{
			get { return _tapJoyVideoPayout; }
			set { _tapJoyVideoPayout = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(172, IsRequired = false, Name = @"tapJoyVideoCap", DataFormat = DataFormat.TwosComplement)]
        public int tapJoyVideoCap
		{
			get { return _tapJoyVideoCap; }
			set { _tapJoyVideoCap = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(173, IsRequired = false, Name = @"tapJoyVideoAdABGroup", DataFormat = DataFormat.TwosComplement)]
        public int tapJoyVideoAdABGroup
		{
			get { return _tapJoyVideoAdABGroup; }
			set { _tapJoyVideoAdABGroup = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(174, IsRequired = false, Name = @"globalPackCooldownInMins", DataFormat = DataFormat.TwosComplement)]
        public int globalPackCooldownInMins
		{
			get { return _globalPackCooldownInMins; }
			set { _globalPackCooldownInMins = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(175, IsRequired = false, Name = @"eventIndicatorABGroup", DataFormat = DataFormat.TwosComplement)]
        public int eventIndicatorABGroup
		{
			get { return _eventIndicatorABGroup; }
			set { _eventIndicatorABGroup = value; }
		}

        [DefaultValue("")]
        [ProtoMember(176, IsRequired = false, Name = @"newsFeedABGroup", DataFormat = DataFormat.Default)]
        public string newsFeedABGroup
		{
			get { return _newsFeedABGroup; }
			set { _newsFeedABGroup = value; }
		}

        [DefaultValue(default(float))]
        [ProtoMember(177, IsRequired = false, Name = @"campCooldownSkipCostFactor", DataFormat = DataFormat.FixedSize)]
        public float campCooldownSkipCostFactor
		{
			get { return _campCooldownSkipCostFactor; }
			set { _campCooldownSkipCostFactor = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(178, IsRequired = false, Name = @"globalChatFeatureFlagOverride", DataFormat = DataFormat.TwosComplement)]
        public int globalChatFeatureFlagOverride
		{
			get { return _globalChatFeatureFlagOverride; }
			set { _globalChatFeatureFlagOverride = value; }
		}

        [DefaultValue(32)]
        [ProtoMember(179, IsRequired = false, Name = @"maxGlobalChatFeedItemCount", DataFormat = DataFormat.TwosComplement)]
        public int maxGlobalChatFeedItemCount
		{
			get { return _maxGlobalChatFeedItemCount; }
			set { _maxGlobalChatFeedItemCount = value; }
		}

        /// <summary>
        /// Setting this to anything other than zero sends the bot to ignore default costs for Respec in-game price calculation
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(180, IsRequired = false, Name = @"costToRespecPerSkillPoint", DataFormat = DataFormat.TwosComplement)]
        public int costToRespecPerSkillPoint
		{
			get { return _costToRespecPerSkillPoint; }
			set { _costToRespecPerSkillPoint = value; }
		}

        /// <summary>
        /// Setting this to anything other than zero sends the bot to ignore default Base Cost for Respec in-game price calculation
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(181, IsRequired = false, Name = @"baseCostToRespecSkillPoints", DataFormat = DataFormat.TwosComplement)]
        public int baseCostToRespecSkillPoints
		{
			get { return _baseCostToRespecSkillPoints; }
			set { _baseCostToRespecSkillPoints = value; }
		}

        /// <summary>
        /// Set in the bot configuration to change the version of perks. default: 1, allows null, can only increment to load new configuration.
        /// </summary>
        [DefaultValue(1)]
        [ProtoMember(182, IsRequired = false, Name = @"perksVersion", DataFormat = DataFormat.TwosComplement)]
        public int perksVersion
		{
			get { return _perksVersion; }
			set { _perksVersion = value; }
		}

        /// <summary>
        /// How many images we can cache at any one time, 0 or below means unlimited.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(183, IsRequired = false, Name = @"uiMaxImagesInCache", DataFormat = DataFormat.TwosComplement)]
        public int uiMaxImagesInCache
		{
			get { return _uiMaxImagesInCache; }
			set { _uiMaxImagesInCache = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(184, IsRequired = false, Name = @"fyberABGroup", DataFormat = DataFormat.TwosComplement)]
        public int fyberABGroup
		{
			get { return _fyberABGroup; }
			set { _fyberABGroup = value; }
		}

        [DefaultValue("")]
        [ProtoMember(185, IsRequired = false, Name = @"unityAdsIos", DataFormat = DataFormat.Default)]
        public string unityAdsIos
		{
			get { return _unityAdsIos; }
			set { _unityAdsIos = value; }
		}

        [DefaultValue("")]
        [ProtoMember(186, IsRequired = false, Name = @"unityAdsAndroid", DataFormat = DataFormat.Default)]
        public string unityAdsAndroid
		{
			get { return _unityAdsAndroid; }
			set { _unityAdsAndroid = value; }
		}

        [DefaultValue(default(int))]
        [ProtoMember(187, IsRequired = false, Name = @"warChestCapPremium", DataFormat = DataFormat.TwosComplement)]
        public int warChestCapPremium
		{
			get { return _warChestCapPremium; }
			set { _warChestCapPremium = value; }
		}

		/// <summary>
		/// Routes unknown fields through extensionObject. Fields a newer sender adds are kept on
		/// read and written back out on save, so this class can pass settings through without
		/// losing data.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

}

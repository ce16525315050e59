using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Key 146: GlobalSettings' Write, written from the class's [ProtoMember] tags (its Read is in PersistenceSerializer.GlobalSettingsRead.cs).
/// </summary>
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes GlobalSettings from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.GlobalSettings instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.GlobalSettings))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.GlobalSettings), instance.GetType());
		}
		int seededPremiumValue = instance.seededPremium;
		if (seededPremiumValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(seededPremiumValue, writer);
		}
		int seededSolidResValue = instance.seededSolidRes;
		if (seededSolidResValue != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(seededSolidResValue, writer);
		}
		int seededLiquidResValue = instance.seededLiquidRes;
		if (seededLiquidResValue != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(seededLiquidResValue, writer);
		}
		float battleResourceRatioStorageValue = instance.battleResourceRatioStorage;
		if (battleResourceRatioStorageValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(battleResourceRatioStorageValue, writer);
		}
		float battleResourceRatioMineValue = instance.battleResourceRatioMine;
		if (battleResourceRatioMineValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(battleResourceRatioMineValue, writer);
		}
		int timeSkipMinValue = instance.timeSkipMin;
		if (timeSkipMinValue != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timeSkipMinValue, writer);
		}
		int timeSkipWeekValue = instance.timeSkipWeek;
		if (timeSkipWeekValue != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timeSkipWeekValue, writer);
		}
		int timeSkipDayValue = instance.timeSkipDay;
		if (timeSkipDayValue != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timeSkipDayValue, writer);
		}
		int timeSkipHourValue = instance.timeSkipHour;
		if (timeSkipHourValue != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timeSkipHourValue, writer);
		}
		float troopDeployDelayValue = instance.troopDeployDelay;
		if (troopDeployDelayValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(troopDeployDelayValue, writer);
		}
		float troopDeployFrequencyValue = instance.troopDeployFrequency;
		if (troopDeployFrequencyValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(troopDeployFrequencyValue, writer);
		}
		float troopDeployThresholdValue = instance.troopDeployThreshold;
		if (troopDeployThresholdValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(troopDeployThresholdValue, writer);
		}
		float honourRatingModifierDenominatorValue = instance.honourRatingModifierDenominator;
		if (honourRatingModifierDenominatorValue != 400F)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(honourRatingModifierDenominatorValue, writer);
		}
		float honourEarnedScalerConstantValue = instance.honourEarnedScalerConstant;
		if (honourEarnedScalerConstantValue != 600F)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(honourEarnedScalerConstantValue, writer);
		}
		float honourEarnedScalerExponentValue = instance.honourEarnedScalerExponent;
		if (honourEarnedScalerExponentValue != 0.8F)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(honourEarnedScalerExponentValue, writer);
		}
		float honourAttackWinMultiplierValue = instance.honourAttackWinMultiplier;
		if (honourAttackWinMultiplierValue != 10F)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(honourAttackWinMultiplierValue, writer);
		}
		float honourAttackLossModifierValue = instance.honourAttackLossModifier;
		if (honourAttackLossModifierValue != 5F)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(honourAttackLossModifierValue, writer);
		}
		int userInactivityReloadSecsValue = instance.userInactivityReloadSecs;
		if (userInactivityReloadSecsValue != 60)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userInactivityReloadSecsValue, writer);
		}
		int troopRequestBlockMinutesValue = instance.troopRequestBlockMinutes;
		if (troopRequestBlockMinutesValue != 30)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt32(troopRequestBlockMinutesValue, writer);
		}
		int troopRequestFeedExpiryMinutesValue = instance.troopRequestFeedExpiryMinutes;
		if (troopRequestFeedExpiryMinutesValue != 60)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
			ProtoWriter.WriteInt32(troopRequestFeedExpiryMinutesValue, writer);
		}
		int maxLengthOfClanNameValue = instance.maxLengthOfClanName;
		if (maxLengthOfClanNameValue != 10)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxLengthOfClanNameValue, writer);
		}
		int maxMembersPerClanValue = instance.maxMembersPerClan;
		if (maxMembersPerClanValue != 40)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxMembersPerClanValue, writer);
		}
		int maxEldersPerClanValue = instance.maxEldersPerClan;
		if (maxEldersPerClanValue != 10)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxEldersPerClanValue, writer);
		}
		int maxTroopDonationValue = instance.maxTroopDonation;
		if (maxTroopDonationValue != 5)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxTroopDonationValue, writer);
		}
		int emptyTileWalkCostValue = instance.emptyTileWalkCost;
		if (emptyTileWalkCostValue != 10)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteInt32(emptyTileWalkCostValue, writer);
		}
		int wallCrossBaseCostValue = instance.wallCrossBaseCost;
		if (wallCrossBaseCostValue != 150)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
			ProtoWriter.WriteInt32(wallCrossBaseCostValue, writer);
		}
		float wallCrossCostPerHPValue = instance.wallCrossCostPerHP;
		if (wallCrossCostPerHPValue != 0.01F)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(wallCrossCostPerHPValue, writer);
		}
		int wallDeployabilityBoundaryValue = instance.wallDeployabilityBoundary;
		if (wallDeployabilityBoundaryValue != 10)
		{
			ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
			ProtoWriter.WriteInt32(wallDeployabilityBoundaryValue, writer);
		}
		int buildingDeployabilityBoundaryValue = instance.buildingDeployabilityBoundary;
		if (buildingDeployabilityBoundaryValue != 10)
		{
			ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
			ProtoWriter.WriteInt32(buildingDeployabilityBoundaryValue, writer);
		}
		float characterScaleFactorValue = instance.characterScaleFactor;
		if (characterScaleFactorValue != 1F)
		{
			ProtoWriter.WriteFieldHeader(31, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(characterScaleFactorValue, writer);
		}
		float buildingScaleFactorValue = instance.buildingScaleFactor;
		if (buildingScaleFactorValue != 1F)
		{
			ProtoWriter.WriteFieldHeader(32, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(buildingScaleFactorValue, writer);
		}
		int tileMapDeployableEdgeSizeValue = instance.tileMapDeployableEdgeSize;
		if (tileMapDeployableEdgeSizeValue != 3)
		{
			ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tileMapDeployableEdgeSizeValue, writer);
		}
		int shortRangeMapThresholdValue = instance.shortRangeMapThreshold;
		if (shortRangeMapThresholdValue != 3)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
			ProtoWriter.WriteInt32(shortRangeMapThresholdValue, writer);
		}
		int longRangeMapThresholdValue = instance.longRangeMapThreshold;
		if (longRangeMapThresholdValue != 6)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
			ProtoWriter.WriteInt32(longRangeMapThresholdValue, writer);
		}
		float preBattleTimeValue = instance.preBattleTime;
		if (preBattleTimeValue != 30F)
		{
			ProtoWriter.WriteFieldHeader(37, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(preBattleTimeValue, writer);
		}
		float battleTimeValue = instance.battleTime;
		if (battleTimeValue != 180F)
		{
			ProtoWriter.WriteFieldHeader(38, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(battleTimeValue, writer);
		}
		float resConvBaseValue = instance.resConvBase;
		if (resConvBaseValue != 6F)
		{
			ProtoWriter.WriteFieldHeader(39, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(resConvBaseValue, writer);
		}
		float resConvCoValue = instance.resConvCo;
		if (resConvCoValue != 1.2F)
		{
			ProtoWriter.WriteFieldHeader(40, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(resConvCoValue, writer);
		}
		float attackCooldownLowValue = instance.attackCooldownLow;
		if (attackCooldownLowValue != 0.5F)
		{
			ProtoWriter.WriteFieldHeader(41, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(attackCooldownLowValue, writer);
		}
		float attackCooldownHighValue = instance.attackCooldownHigh;
		if (attackCooldownHighValue != 1.1F)
		{
			ProtoWriter.WriteFieldHeader(42, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(attackCooldownHighValue, writer);
		}
		int clanWarBarMinPointsValue = instance.clanWarBarMinPoints;
		if (clanWarBarMinPointsValue != 1000)
		{
			ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
			ProtoWriter.WriteInt32(clanWarBarMinPointsValue, writer);
		}
		int modeSwitchNeedsCarpenterValue = instance.modeSwitchNeedsCarpenter;
		if (modeSwitchNeedsCarpenterValue != 1)
		{
			ProtoWriter.WriteFieldHeader(45, WireType.Variant, writer);
			ProtoWriter.WriteInt32(modeSwitchNeedsCarpenterValue, writer);
		}
		int percentage1StarValue = instance.percentage1Star;
		if (percentage1StarValue != 50)
		{
			ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
			ProtoWriter.WriteInt32(percentage1StarValue, writer);
		}
		int percentage2StarValue = instance.percentage2Star;
		if (percentage2StarValue != 100)
		{
			ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
			ProtoWriter.WriteInt32(percentage2StarValue, writer);
		}
		int percentage3StarValue = instance.percentage3Star;
		if (percentage3StarValue != 0)
		{
			ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
			ProtoWriter.WriteInt32(percentage3StarValue, writer);
		}
		int starForCastleValue = instance.starForCastle;
		if (starForCastleValue != 1)
		{
			ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
			ProtoWriter.WriteInt32(starForCastleValue, writer);
		}
		float villagerStopAtBuildingTimeValue = instance.villagerStopAtBuildingTime;
		if (villagerStopAtBuildingTimeValue != 15F)
		{
			ProtoWriter.WriteFieldHeader(50, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(villagerStopAtBuildingTimeValue, writer);
		}
		int baseNumVillagersValue = instance.baseNumVillagers;
		if (baseNumVillagersValue != 4)
		{
			ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
			ProtoWriter.WriteInt32(baseNumVillagersValue, writer);
		}
		int buildingsPerVillagerValue = instance.buildingsPerVillager;
		if (buildingsPerVillagerValue != 4)
		{
			ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
			ProtoWriter.WriteInt32(buildingsPerVillagerValue, writer);
		}
		int maxLengthOfVillageNameValue = instance.maxLengthOfVillageName;
		if (maxLengthOfVillageNameValue != 20)
		{
			ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxLengthOfVillageNameValue, writer);
		}
		int aiStraightBiasValue = instance.aiStraightBias;
		if (aiStraightBiasValue != 90)
		{
			ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
			ProtoWriter.WriteInt32(aiStraightBiasValue, writer);
		}
		int aiContinueBiasValue = instance.aiContinueBias;
		if (aiContinueBiasValue != 90)
		{
			ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
			ProtoWriter.WriteInt32(aiContinueBiasValue, writer);
		}
		float postBattleDisplayDelayValue = instance.postBattleDisplayDelay;
		if (postBattleDisplayDelayValue != 2F)
		{
			ProtoWriter.WriteFieldHeader(56, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(postBattleDisplayDelayValue, writer);
		}
		int abGroupValue = instance.abGroup;
		if (abGroupValue != 1)
		{
			ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
			ProtoWriter.WriteInt32(abGroupValue, writer);
		}
		string fakePvpNodeValue = instance.fakePvpNode;
		if (fakePvpNodeValue != null && fakePvpNodeValue != "")
		{
			ProtoWriter.WriteFieldHeader(58, WireType.String, writer);
			ProtoWriter.WriteString(fakePvpNodeValue, writer);
		}
		string buyResourceTiersValue = instance.buyResourceTiers;
		if (buyResourceTiersValue != null)
		{
			ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
			ProtoWriter.WriteString(buyResourceTiersValue, writer);
		}
		int buyResourceMinimumValue = instance.buyResourceMinimum;
		if (buyResourceMinimumValue != 100)
		{
			ProtoWriter.WriteFieldHeader(60, WireType.Variant, writer);
			ProtoWriter.WriteInt32(buyResourceMinimumValue, writer);
		}
		int clanWarStartHonourPointValue = instance.clanWarStartHonourPoint;
		if (clanWarStartHonourPointValue != 1000)
		{
			ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
			ProtoWriter.WriteInt32(clanWarStartHonourPointValue, writer);
		}
		float portalSpawnRateValue = instance.portalSpawnRate;
		if (portalSpawnRateValue != 0.5F)
		{
			ProtoWriter.WriteFieldHeader(62, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(portalSpawnRateValue, writer);
		}
		int numberOfMapSectionsValue = instance.numberOfMapSections;
		if (numberOfMapSectionsValue != 9)
		{
			ProtoWriter.WriteFieldHeader(63, WireType.Variant, writer);
			ProtoWriter.WriteInt32(numberOfMapSectionsValue, writer);
		}
		int bundledMapSectionsValue = instance.bundledMapSections;
		if (bundledMapSectionsValue != 9)
		{
			ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
			ProtoWriter.WriteInt32(bundledMapSectionsValue, writer);
		}
		string siegeTroopsValue = instance.siegeTroops;
		if (siegeTroopsValue != null && siegeTroopsValue != "")
		{
			ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
			ProtoWriter.WriteString(siegeTroopsValue, writer);
		}
		string siegeBuildingTroopsValue = instance.siegeBuildingTroops;
		if (siegeBuildingTroopsValue != null && siegeBuildingTroopsValue != "")
		{
			ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
			ProtoWriter.WriteString(siegeBuildingTroopsValue, writer);
		}
		int siegeTroopMaxValue = instance.siegeTroopMax;
		if (siegeTroopMaxValue != 80)
		{
			ProtoWriter.WriteFieldHeader(67, WireType.Variant, writer);
			ProtoWriter.WriteInt32(siegeTroopMaxValue, writer);
		}
		int siegeModeMinTimeValue = instance.siegeModeMinTime;
		if (siegeModeMinTimeValue != 0)
		{
			ProtoWriter.WriteFieldHeader(68, WireType.Variant, writer);
			ProtoWriter.WriteInt32(siegeModeMinTimeValue, writer);
		}
		int siegeModeMaxTimeValue = instance.siegeModeMaxTime;
		if (siegeModeMaxTimeValue != 0)
		{
			ProtoWriter.WriteFieldHeader(69, WireType.Variant, writer);
			ProtoWriter.WriteInt32(siegeModeMaxTimeValue, writer);
		}
		string siegeBuffValue = instance.siegeBuff;
		if (siegeBuffValue != null && siegeBuffValue != "")
		{
			ProtoWriter.WriteFieldHeader(70, WireType.String, writer);
			ProtoWriter.WriteString(siegeBuffValue, writer);
		}
		int clideInStreamDownloadValue = instance.clideInStreamDownload;
		if (clideInStreamDownloadValue != 1)
		{
			ProtoWriter.WriteFieldHeader(71, WireType.Variant, writer);
			ProtoWriter.WriteInt32(clideInStreamDownloadValue, writer);
		}
		int honourTransferCapValue = instance.honourTransferCap;
		if (honourTransferCapValue != 50)
		{
			ProtoWriter.WriteFieldHeader(72, WireType.Variant, writer);
			ProtoWriter.WriteInt32(honourTransferCapValue, writer);
		}
		int siegeEnabledValue = instance.siegeEnabled;
		if (siegeEnabledValue != 0)
		{
			ProtoWriter.WriteFieldHeader(73, WireType.Variant, writer);
			ProtoWriter.WriteInt32(siegeEnabledValue, writer);
		}
		float commsUpdateActivitySecondsValue = instance.commsUpdateActivitySeconds;
		if (commsUpdateActivitySecondsValue != 5F)
		{
			ProtoWriter.WriteFieldHeader(74, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(commsUpdateActivitySecondsValue, writer);
		}
		float commsAuditFrameSecondsValue = instance.commsAuditFrameSeconds;
		if (commsAuditFrameSecondsValue != 3F)
		{
			ProtoWriter.WriteFieldHeader(75, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(commsAuditFrameSecondsValue, writer);
		}
		float buildingLooksDestroyedHealthValue = instance.buildingLooksDestroyedHealth;
		if (buildingLooksDestroyedHealthValue != 0.9F)
		{
			ProtoWriter.WriteFieldHeader(76, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(buildingLooksDestroyedHealthValue, writer);
		}
		int logstashEnabledValue = instance.logstashEnabled;
		if (logstashEnabledValue != 1)
		{
			ProtoWriter.WriteFieldHeader(77, WireType.Variant, writer);
			ProtoWriter.WriteInt32(logstashEnabledValue, writer);
		}
		int feedbackEnabledValue = instance.feedbackEnabled;
		if (feedbackEnabledValue != 0)
		{
			ProtoWriter.WriteFieldHeader(78, WireType.Variant, writer);
			ProtoWriter.WriteInt32(feedbackEnabledValue, writer);
		}
		int levelPopupsEnabledValue = instance.levelPopupsEnabled;
		if (levelPopupsEnabledValue != 0)
		{
			ProtoWriter.WriteFieldHeader(79, WireType.Variant, writer);
			ProtoWriter.WriteInt32(levelPopupsEnabledValue, writer);
		}
		float knockbackNoMoveRatioValue = instance.knockbackNoMoveRatio;
		if (knockbackNoMoveRatioValue != 0.4F)
		{
			ProtoWriter.WriteFieldHeader(80, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(knockbackNoMoveRatioValue, writer);
		}
		string faqLinkValue = instance.faqLink;
		if (faqLinkValue != null && faqLinkValue != "")
		{
			ProtoWriter.WriteFieldHeader(81, WireType.String, writer);
			ProtoWriter.WriteString(faqLinkValue, writer);
		}
		string supportEmailValue = instance.supportEmail;
		if (supportEmailValue != null && supportEmailValue != "")
		{
			ProtoWriter.WriteFieldHeader(82, WireType.String, writer);
			ProtoWriter.WriteString(supportEmailValue, writer);
		}
		string battleContentVersionValue = instance.battleContentVersion;
		if (battleContentVersionValue != null && battleContentVersionValue != "")
		{
			ProtoWriter.WriteFieldHeader(83, WireType.String, writer);
			ProtoWriter.WriteString(battleContentVersionValue, writer);
		}
		string forumFeedbackLinkValue = instance.forumFeedbackLink;
		if (forumFeedbackLinkValue != null && forumFeedbackLinkValue != "")
		{
			ProtoWriter.WriteFieldHeader(84, WireType.String, writer);
			ProtoWriter.WriteString(forumFeedbackLinkValue, writer);
		}
		float retentionNotificationHoursValue = instance.retentionNotificationHours;
		if (retentionNotificationHoursValue != 24F)
		{
			ProtoWriter.WriteFieldHeader(85, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(retentionNotificationHoursValue, writer);
		}
		int resetHostConfigCacheValue = instance.resetHostConfigCache;
		if (resetHostConfigCacheValue != 0)
		{
			ProtoWriter.WriteFieldHeader(86, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resetHostConfigCacheValue, writer);
		}
		float shakeChanceValue = instance.shakeChance;
		if (shakeChanceValue != 0.25F)
		{
			ProtoWriter.WriteFieldHeader(87, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(shakeChanceValue, writer);
		}
		float shakeTimeValue = instance.shakeTime;
		if (shakeTimeValue != 0.15F)
		{
			ProtoWriter.WriteFieldHeader(88, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(shakeTimeValue, writer);
		}
		float shakePeriodValue = instance.shakePeriod;
		if (shakePeriodValue != 20000F)
		{
			ProtoWriter.WriteFieldHeader(89, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(shakePeriodValue, writer);
		}
		float shakeMagnitudeValue = instance.shakeMagnitude;
		if (shakeMagnitudeValue != 0.005F)
		{
			ProtoWriter.WriteFieldHeader(90, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(shakeMagnitudeValue, writer);
		}
		float deathKnockbackForceValue = instance.deathKnockbackForce;
		if (deathKnockbackForceValue != 6F)
		{
			ProtoWriter.WriteFieldHeader(91, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(deathKnockbackForceValue, writer);
		}
		float deathKnockbackTimeValue = instance.deathKnockbackTime;
		if (deathKnockbackTimeValue != 0.5F)
		{
			ProtoWriter.WriteFieldHeader(92, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(deathKnockbackTimeValue, writer);
		}
		float deathVertVelValue = instance.deathVertVel;
		if (deathVertVelValue != 20F)
		{
			ProtoWriter.WriteFieldHeader(93, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(deathVertVelValue, writer);
		}
		float deathVertStopValue = instance.deathVertStop;
		if (deathVertStopValue != 0.2F)
		{
			ProtoWriter.WriteFieldHeader(94, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(deathVertStopValue, writer);
		}
		int emptyTileDiagonalWalkCostValue = instance.emptyTileDiagonalWalkCost;
		if (emptyTileDiagonalWalkCostValue != 0)
		{
			ProtoWriter.WriteFieldHeader(95, WireType.Variant, writer);
			ProtoWriter.WriteInt32(emptyTileDiagonalWalkCostValue, writer);
		}
		int recommendedTroopsForBattleValue = instance.recommendedTroopsForBattle;
		if (recommendedTroopsForBattleValue != 0)
		{
			ProtoWriter.WriteFieldHeader(96, WireType.Variant, writer);
			ProtoWriter.WriteInt32(recommendedTroopsForBattleValue, writer);
		}
		float topUpTroopMultiplierValue = instance.topUpTroopMultiplier;
		if (topUpTroopMultiplierValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(97, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(topUpTroopMultiplierValue, writer);
		}
		int maxFeedItemCountValue = instance.maxFeedItemCount;
		if (maxFeedItemCountValue != 32)
		{
			ProtoWriter.WriteFieldHeader(98, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxFeedItemCountValue, writer);
		}
		int nodeAbGroupValue = instance.nodeAbGroup;
		if (nodeAbGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(99, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nodeAbGroupValue, writer);
		}
		int fbFriendsCapValue = instance.fbFriendsCap;
		if (fbFriendsCapValue != 20)
		{
			ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fbFriendsCapValue, writer);
		}
		int useClientResourceScalingValue = instance.useClientResourceScaling;
		if (useClientResourceScalingValue != 0)
		{
			ProtoWriter.WriteFieldHeader(101, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useClientResourceScalingValue, writer);
		}
		string requiredBuildingForAllianceValue = instance.requiredBuildingForAlliance;
		if (requiredBuildingForAllianceValue != null && requiredBuildingForAllianceValue != "")
		{
			ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
			ProtoWriter.WriteString(requiredBuildingForAllianceValue, writer);
		}
		int recruitMaxHonourValue = instance.recruitMaxHonour;
		if (recruitMaxHonourValue != 0)
		{
			ProtoWriter.WriteFieldHeader(103, WireType.Variant, writer);
			ProtoWriter.WriteInt32(recruitMaxHonourValue, writer);
		}
		float recruitmentCapClanSizeValue = instance.recruitmentCapClanSize;
		if (recruitmentCapClanSizeValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(104, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(recruitmentCapClanSizeValue, writer);
		}
		int recruitmentDurationMinsValue = instance.recruitmentDurationMins;
		if (recruitmentDurationMinsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(105, WireType.Variant, writer);
			ProtoWriter.WriteInt32(recruitmentDurationMinsValue, writer);
		}
		int recruitmentCoolDownMinsValue = instance.recruitmentCoolDownMins;
		if (recruitmentCoolDownMinsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(106, WireType.Variant, writer);
			ProtoWriter.WriteInt32(recruitmentCoolDownMinsValue, writer);
		}
		int recruitmentMessageCapValue = instance.recruitmentMessageCap;
		if (recruitmentMessageCapValue != 64)
		{
			ProtoWriter.WriteFieldHeader(107, WireType.Variant, writer);
			ProtoWriter.WriteInt32(recruitmentMessageCapValue, writer);
		}
		int emptyToggleClearsPromptValue = instance.emptyToggleClearsPrompt;
		if (emptyToggleClearsPromptValue != 1)
		{
			ProtoWriter.WriteFieldHeader(108, WireType.Variant, writer);
			ProtoWriter.WriteInt32(emptyToggleClearsPromptValue, writer);
		}
		int numberOfLoadingTipsValue = instance.numberOfLoadingTips;
		if (numberOfLoadingTipsValue != 8)
		{
			ProtoWriter.WriteFieldHeader(109, WireType.Variant, writer);
			ProtoWriter.WriteInt32(numberOfLoadingTipsValue, writer);
		}
		int botDetectMinutesValue = instance.botDetectMinutes;
		if (botDetectMinutesValue != 8000)
		{
			ProtoWriter.WriteFieldHeader(110, WireType.Variant, writer);
			ProtoWriter.WriteInt32(botDetectMinutesValue, writer);
		}
		string phoneWorldZoomRangeValue = instance.phoneWorldZoomRange;
		if (phoneWorldZoomRangeValue != null)
		{
			ProtoWriter.WriteFieldHeader(111, WireType.String, writer);
			ProtoWriter.WriteString(phoneWorldZoomRangeValue, writer);
		}
		string tabletWorldZoomRangeValue = instance.tabletWorldZoomRange;
		if (tabletWorldZoomRangeValue != null)
		{
			ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
			ProtoWriter.WriteString(tabletWorldZoomRangeValue, writer);
		}
		string lowPerformanceDevicesValue = instance.lowPerformanceDevices;
		if (lowPerformanceDevicesValue != null && lowPerformanceDevicesValue != "")
		{
			ProtoWriter.WriteFieldHeader(113, WireType.String, writer);
			ProtoWriter.WriteString(lowPerformanceDevicesValue, writer);
		}
		string textBuggedDevicesValue = instance.textBuggedDevices;
		if (textBuggedDevicesValue != null && textBuggedDevicesValue != "")
		{
			ProtoWriter.WriteFieldHeader(114, WireType.String, writer);
			ProtoWriter.WriteString(textBuggedDevicesValue, writer);
		}
		float lowPerformanceSpriteScaleValue = instance.lowPerformanceSpriteScale;
		if (lowPerformanceSpriteScaleValue != 0.333F)
		{
			ProtoWriter.WriteFieldHeader(115, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(lowPerformanceSpriteScaleValue, writer);
		}
		string lowMemoryDevicesValue = instance.lowMemoryDevices;
		if (lowMemoryDevicesValue != null)
		{
			ProtoWriter.WriteFieldHeader(116, WireType.String, writer);
			ProtoWriter.WriteString(lowMemoryDevicesValue, writer);
		}
		string warPointGainPercentagesValue = instance.warPointGainPercentages;
		if (warPointGainPercentagesValue != null)
		{
			ProtoWriter.WriteFieldHeader(117, WireType.String, writer);
			ProtoWriter.WriteString(warPointGainPercentagesValue, writer);
		}
		int warNumLeadersValue = instance.warNumLeaders;
		if (warNumLeadersValue != 0)
		{
			ProtoWriter.WriteFieldHeader(118, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warNumLeadersValue, writer);
		}
		float warLeaderMultiplierValue = instance.warLeaderMultiplier;
		if (warLeaderMultiplierValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(119, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(warLeaderMultiplierValue, writer);
		}
		int commsRetryEnabledValue = instance.commsRetryEnabled;
		if (commsRetryEnabledValue != 1)
		{
			ProtoWriter.WriteFieldHeader(120, WireType.Variant, writer);
			ProtoWriter.WriteInt32(commsRetryEnabledValue, writer);
		}
		int commsCommandTimeoutValue = instance.commsCommandTimeout;
		if (commsCommandTimeoutValue != 10000)
		{
			ProtoWriter.WriteFieldHeader(121, WireType.Variant, writer);
			ProtoWriter.WriteInt32(commsCommandTimeoutValue, writer);
		}
		int commsAuditCommandTimeoutValue = instance.commsAuditCommandTimeout;
		if (commsAuditCommandTimeoutValue != 30000)
		{
			ProtoWriter.WriteFieldHeader(122, WireType.Variant, writer);
			ProtoWriter.WriteInt32(commsAuditCommandTimeoutValue, writer);
		}
		int commsRPCTimeoutValue = instance.commsRPCTimeout;
		if (commsRPCTimeoutValue != 4000)
		{
			ProtoWriter.WriteFieldHeader(123, WireType.Variant, writer);
			ProtoWriter.WriteInt32(commsRPCTimeoutValue, writer);
		}
		int newsFeedCastleLevelValue = instance.newsFeedCastleLevel;
		if (newsFeedCastleLevelValue != 5)
		{
			ProtoWriter.WriteFieldHeader(124, WireType.Variant, writer);
			ProtoWriter.WriteInt32(newsFeedCastleLevelValue, writer);
		}
		int commsWaitTimeValue = instance.commsWaitTime;
		if (commsWaitTimeValue != 400)
		{
			ProtoWriter.WriteFieldHeader(125, WireType.Variant, writer);
			ProtoWriter.WriteInt32(commsWaitTimeValue, writer);
		}
		string advancedPlayerRequirementValue = instance.advancedPlayerRequirement;
		if (advancedPlayerRequirementValue != null)
		{
			ProtoWriter.WriteFieldHeader(126, WireType.String, writer);
			ProtoWriter.WriteString(advancedPlayerRequirementValue, writer);
		}
		int contentDiffCheckMinsValue = instance.contentDiffCheckMins;
		if (contentDiffCheckMinsValue != 15)
		{
			ProtoWriter.WriteFieldHeader(127, WireType.Variant, writer);
			ProtoWriter.WriteInt32(contentDiffCheckMinsValue, writer);
		}
		int showDiamondConfirmValue = instance.showDiamondConfirm;
		if (showDiamondConfirmValue != 0)
		{
			ProtoWriter.WriteFieldHeader(128, WireType.Variant, writer);
			ProtoWriter.WriteInt32(showDiamondConfirmValue, writer);
		}
		string ignoredErrorCodesValue = instance.ignoredErrorCodes;
		if (ignoredErrorCodesValue != null)
		{
			ProtoWriter.WriteFieldHeader(129, WireType.String, writer);
			ProtoWriter.WriteString(ignoredErrorCodesValue, writer);
		}
		int roomLeaderboardCacheSecondsValue = instance.roomLeaderboardCacheSeconds;
		if (roomLeaderboardCacheSecondsValue != 30)
		{
			ProtoWriter.WriteFieldHeader(130, WireType.Variant, writer);
			ProtoWriter.WriteInt32(roomLeaderboardCacheSecondsValue, writer);
		}
		int canBuyStarterPackValue = instance.canBuyStarterPack;
		if (canBuyStarterPackValue != 0)
		{
			ProtoWriter.WriteFieldHeader(131, WireType.Variant, writer);
			ProtoWriter.WriteInt32(canBuyStarterPackValue, writer);
		}
		int maxPlayerPerTournamentRoomValue = instance.maxPlayerPerTournamentRoom;
		if (maxPlayerPerTournamentRoomValue != 0)
		{
			ProtoWriter.WriteFieldHeader(132, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxPlayerPerTournamentRoomValue, writer);
		}
		int maxAuditCountValue = instance.maxAuditCount;
		if (maxAuditCountValue != 0)
		{
			ProtoWriter.WriteFieldHeader(133, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxAuditCountValue, writer);
		}
		int forceReplayMinutesValue = instance.forceReplayMinutes;
		if (forceReplayMinutesValue != 0)
		{
			ProtoWriter.WriteFieldHeader(134, WireType.Variant, writer);
			ProtoWriter.WriteInt32(forceReplayMinutesValue, writer);
		}
		float unthreadedNetworkValue = instance.unthreadedNetwork;
		if (unthreadedNetworkValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(135, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(unthreadedNetworkValue, writer);
		}
		int riskyFeaturesValue = instance.riskyFeatures;
		if (riskyFeaturesValue != 63)
		{
			ProtoWriter.WriteFieldHeader(136, WireType.Variant, writer);
			ProtoWriter.WriteInt32(riskyFeaturesValue, writer);
		}
		long staggeredHighLoadMillisValue = instance.staggeredHighLoadMillis;
		if (staggeredHighLoadMillisValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(137, WireType.Variant, writer);
			ProtoWriter.WriteInt64(staggeredHighLoadMillisValue, writer);
		}
		string splitTestLocalNotificationsValue = instance.splitTestLocalNotifications;
		if (splitTestLocalNotificationsValue != null)
		{
			ProtoWriter.WriteFieldHeader(138, WireType.String, writer);
			ProtoWriter.WriteString(splitTestLocalNotificationsValue, writer);
		}
		int onlineStatusActiveThresholdValue = instance.onlineStatusActiveThreshold;
		if (onlineStatusActiveThresholdValue != 0)
		{
			ProtoWriter.WriteFieldHeader(139, WireType.Variant, writer);
			ProtoWriter.WriteInt32(onlineStatusActiveThresholdValue, writer);
		}
		int onlineStatusIdleThresholdValue = instance.onlineStatusIdleThreshold;
		if (onlineStatusIdleThresholdValue != 0)
		{
			ProtoWriter.WriteFieldHeader(140, WireType.Variant, writer);
			ProtoWriter.WriteInt32(onlineStatusIdleThresholdValue, writer);
		}
		string allianceMemberActivityStepsValue = instance.allianceMemberActivitySteps;
		if (allianceMemberActivityStepsValue != null)
		{
			ProtoWriter.WriteFieldHeader(141, WireType.String, writer);
			ProtoWriter.WriteString(allianceMemberActivityStepsValue, writer);
		}
		int lotteryPackAbGroupValue = instance.lotteryPackAbGroup;
		if (lotteryPackAbGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(142, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lotteryPackAbGroupValue, writer);
		}
		int lotteryTimeInDaysValue = instance.lotteryTimeInDays;
		if (lotteryTimeInDaysValue != 14)
		{
			ProtoWriter.WriteFieldHeader(143, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lotteryTimeInDaysValue, writer);
		}
		int viralOffersAbGroupValue = instance.viralOffersAbGroup;
		if (viralOffersAbGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(144, WireType.Variant, writer);
			ProtoWriter.WriteInt32(viralOffersAbGroupValue, writer);
		}
		int troopSkipDiamondConfirmThresholdValue = instance.troopSkipDiamondConfirmThreshold;
		if (troopSkipDiamondConfirmThresholdValue != 0)
		{
			ProtoWriter.WriteFieldHeader(145, WireType.Variant, writer);
			ProtoWriter.WriteInt32(troopSkipDiamondConfirmThresholdValue, writer);
		}
		foreach (string item in instance.featuresEnabled)
		{
			ProtoWriter.WriteFieldHeader(146, WireType.String, writer);
			ProtoWriter.WriteString(item, writer);
		}
		float inhibitHealthBarDurationSecondsValue = instance.inhibitHealthBarDurationSeconds;
		if (inhibitHealthBarDurationSecondsValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(147, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(inhibitHealthBarDurationSecondsValue, writer);
		}
		string logstashChannelsValue = instance.logstashChannels;
		if (logstashChannelsValue != null && logstashChannelsValue != "")
		{
			ProtoWriter.WriteFieldHeader(148, WireType.String, writer);
			ProtoWriter.WriteString(logstashChannelsValue, writer);
		}
		float stunSwayAmountInDegValue = instance.stunSwayAmountInDeg;
		if (stunSwayAmountInDegValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(149, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(stunSwayAmountInDegValue, writer);
		}
		float stunSwaySpeedInDegPerSecondValue = instance.stunSwaySpeedInDegPerSecond;
		if (stunSwaySpeedInDegPerSecondValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(150, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(stunSwaySpeedInDegPerSecondValue, writer);
		}
		string supportEmailJpValue = instance.supportEmailJp;
		if (supportEmailJpValue != null && supportEmailJpValue != "")
		{
			ProtoWriter.WriteFieldHeader(151, WireType.String, writer);
			ProtoWriter.WriteString(supportEmailJpValue, writer);
		}
		int gcTimeoutNoCintaValue = instance.gcTimeoutNoCinta;
		if (gcTimeoutNoCintaValue != 120)
		{
			ProtoWriter.WriteFieldHeader(152, WireType.Variant, writer);
			ProtoWriter.WriteInt32(gcTimeoutNoCintaValue, writer);
		}
		int gcTimeoutWithCintaValue = instance.gcTimeoutWithCinta;
		if (gcTimeoutWithCintaValue != 5)
		{
			ProtoWriter.WriteFieldHeader(153, WireType.Variant, writer);
			ProtoWriter.WriteInt32(gcTimeoutWithCintaValue, writer);
		}
		string solidRewardImageValue = instance.solidRewardImage;
		if (solidRewardImageValue != null && solidRewardImageValue != "")
		{
			ProtoWriter.WriteFieldHeader(154, WireType.String, writer);
			ProtoWriter.WriteString(solidRewardImageValue, writer);
		}
		string liquidRewardImageValue = instance.liquidRewardImage;
		if (liquidRewardImageValue != null && liquidRewardImageValue != "")
		{
			ProtoWriter.WriteFieldHeader(155, WireType.String, writer);
			ProtoWriter.WriteString(liquidRewardImageValue, writer);
		}
		float iceSuperEffectiveMultiplierValue = instance.iceSuperEffectiveMultiplier;
		if (iceSuperEffectiveMultiplierValue != 1F)
		{
			ProtoWriter.WriteFieldHeader(156, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(iceSuperEffectiveMultiplierValue, writer);
		}
		float extraIceSuperEffectiveDamageValue = instance.extraIceSuperEffectiveDamage;
		if (extraIceSuperEffectiveDamageValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(157, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(extraIceSuperEffectiveDamageValue, writer);
		}
		string activeTerritoryWarTemplateIdValue = instance.activeTerritoryWarTemplateId;
		if (activeTerritoryWarTemplateIdValue != null && activeTerritoryWarTemplateIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(158, WireType.String, writer);
			ProtoWriter.WriteString(activeTerritoryWarTemplateIdValue, writer);
		}
		long territoryWarStartUnixTimeValue = instance.territoryWarStartUnixTime;
		if (territoryWarStartUnixTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(159, WireType.Variant, writer);
			ProtoWriter.WriteInt64(territoryWarStartUnixTimeValue, writer);
		}
		long territoryWarEndUnixTimeValue = instance.territoryWarEndUnixTime;
		if (territoryWarEndUnixTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(160, WireType.Variant, writer);
			ProtoWriter.WriteInt64(territoryWarEndUnixTimeValue, writer);
		}
		int warChestEnabledValue = instance.warChestEnabled;
		if (warChestEnabledValue != 0)
		{
			ProtoWriter.WriteFieldHeader(161, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warChestEnabledValue, writer);
		}
		int warChestCapSolidValue = instance.warChestCapSolid;
		if (warChestCapSolidValue != 0)
		{
			ProtoWriter.WriteFieldHeader(162, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warChestCapSolidValue, writer);
		}
		int warChestCapLiquidValue = instance.warChestCapLiquid;
		if (warChestCapLiquidValue != 0)
		{
			ProtoWriter.WriteFieldHeader(163, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warChestCapLiquidValue, writer);
		}
		int maxNotificationsValue = instance.maxNotifications;
		if (maxNotificationsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(164, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxNotificationsValue, writer);
		}
		float heroRechargeSkipCostFactorValue = instance.heroRechargeSkipCostFactor;
		if (heroRechargeSkipCostFactorValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(165, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(heroRechargeSkipCostFactorValue, writer);
		}
		string deepLinkValidMacrosValue = instance.deepLinkValidMacros;
		if (deepLinkValidMacrosValue != null && deepLinkValidMacrosValue != "")
		{
			ProtoWriter.WriteFieldHeader(166, WireType.String, writer);
			ProtoWriter.WriteString(deepLinkValidMacrosValue, writer);
		}
		float conversionPayToSkipMultiplierValue = instance.conversionPayToSkipMultiplier;
		if (conversionPayToSkipMultiplierValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(167, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(conversionPayToSkipMultiplierValue, writer);
		}
		int maxLengthOfClanDescriptionValue = instance.maxLengthOfClanDescription;
		if (maxLengthOfClanDescriptionValue != 512)
		{
			ProtoWriter.WriteFieldHeader(168, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxLengthOfClanDescriptionValue, writer);
		}
		int maxLengthOfClanMOTDValue = instance.maxLengthOfClanMOTD;
		if (maxLengthOfClanMOTDValue != 512)
		{
			ProtoWriter.WriteFieldHeader(169, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxLengthOfClanMOTDValue, writer);
		}
		int maxLengthOfClanURLValue = instance.maxLengthOfClanURL;
		if (maxLengthOfClanURLValue != 256)
		{
			ProtoWriter.WriteFieldHeader(170, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxLengthOfClanURLValue, writer);
		}
		int tapJoyVideoPayoutValue = instance.tapJoyVideoPayout;
		if (tapJoyVideoPayoutValue != 0)
		{
			ProtoWriter.WriteFieldHeader(171, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tapJoyVideoPayoutValue, writer);
		}
		int tapJoyVideoCapValue = instance.tapJoyVideoCap;
		if (tapJoyVideoCapValue != 0)
		{
			ProtoWriter.WriteFieldHeader(172, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tapJoyVideoCapValue, writer);
		}
		int tapJoyVideoAdABGroupValue = instance.tapJoyVideoAdABGroup;
		if (tapJoyVideoAdABGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(173, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tapJoyVideoAdABGroupValue, writer);
		}
		int globalPackCooldownInMinsValue = instance.globalPackCooldownInMins;
		if (globalPackCooldownInMinsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(174, WireType.Variant, writer);
			ProtoWriter.WriteInt32(globalPackCooldownInMinsValue, writer);
		}
		int eventIndicatorABGroupValue = instance.eventIndicatorABGroup;
		if (eventIndicatorABGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(175, WireType.Variant, writer);
			ProtoWriter.WriteInt32(eventIndicatorABGroupValue, writer);
		}
		string newsFeedABGroupValue = instance.newsFeedABGroup;
		if (newsFeedABGroupValue != null && newsFeedABGroupValue != "")
		{
			ProtoWriter.WriteFieldHeader(176, WireType.String, writer);
			ProtoWriter.WriteString(newsFeedABGroupValue, writer);
		}
		float campCooldownSkipCostFactorValue = instance.campCooldownSkipCostFactor;
		if (campCooldownSkipCostFactorValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(177, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(campCooldownSkipCostFactorValue, writer);
		}
		int globalChatFeatureFlagOverrideValue = instance.globalChatFeatureFlagOverride;
		if (globalChatFeatureFlagOverrideValue != 0)
		{
			ProtoWriter.WriteFieldHeader(178, WireType.Variant, writer);
			ProtoWriter.WriteInt32(globalChatFeatureFlagOverrideValue, writer);
		}
		int maxGlobalChatFeedItemCountValue = instance.maxGlobalChatFeedItemCount;
		if (maxGlobalChatFeedItemCountValue != 32)
		{
			ProtoWriter.WriteFieldHeader(179, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxGlobalChatFeedItemCountValue, writer);
		}
		int costToRespecPerSkillPointValue = instance.costToRespecPerSkillPoint;
		if (costToRespecPerSkillPointValue != 0)
		{
			ProtoWriter.WriteFieldHeader(180, WireType.Variant, writer);
			ProtoWriter.WriteInt32(costToRespecPerSkillPointValue, writer);
		}
		int baseCostToRespecSkillPointsValue = instance.baseCostToRespecSkillPoints;
		if (baseCostToRespecSkillPointsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(181, WireType.Variant, writer);
			ProtoWriter.WriteInt32(baseCostToRespecSkillPointsValue, writer);
		}
		int perksVersionValue = instance.perksVersion;
		if (perksVersionValue != 1)
		{
			ProtoWriter.WriteFieldHeader(182, WireType.Variant, writer);
			ProtoWriter.WriteInt32(perksVersionValue, writer);
		}
		int uiMaxImagesInCacheValue = instance.uiMaxImagesInCache;
		if (uiMaxImagesInCacheValue != 0)
		{
			ProtoWriter.WriteFieldHeader(183, WireType.Variant, writer);
			ProtoWriter.WriteInt32(uiMaxImagesInCacheValue, writer);
		}
		int fyberABGroupValue = instance.fyberABGroup;
		if (fyberABGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(184, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fyberABGroupValue, writer);
		}
		string unityAdsIosValue = instance.unityAdsIos;
		if (unityAdsIosValue != null && unityAdsIosValue != "")
		{
			ProtoWriter.WriteFieldHeader(185, WireType.String, writer);
			ProtoWriter.WriteString(unityAdsIosValue, writer);
		}
		string unityAdsAndroidValue = instance.unityAdsAndroid;
		if (unityAdsAndroidValue != null && unityAdsAndroidValue != "")
		{
			ProtoWriter.WriteFieldHeader(186, WireType.String, writer);
			ProtoWriter.WriteString(unityAdsAndroidValue, writer);
		}
		int warChestCapPremiumValue = instance.warChestCapPremium;
		if (warChestCapPremiumValue != 0)
		{
			ProtoWriter.WriteFieldHeader(187, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warChestCapPremiumValue, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

}

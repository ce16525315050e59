/*
 * Turns a BuildingTemplateTo into protobuf wire bytes through protobuf-net's ProtoWriter, as one
 * piece of a TypeModel-based serializer. The Write method rejects subclasses, writes the nested
 * entity template as a length-delimited sub-message, then writes fields 2 to 58 in ascending
 * order. A field is written only when it differs from its skip value: null or empty for strings,
 * zero for numbers, and 0.3f for field 16. Any unknown fields kept on the object are appended
 * last.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Assumes obj is non-null, since the first statement calls obj.GetType(), which throws
	/// NullReferenceException on null. It writes no tag or length for obj itself, so the caller
	/// must frame the message.
	/// </summary>
	private static void Write(BuildingTemplateTo obj, ProtoWriter dest)
	{
		// Only the exact type passes. A subclass instance would otherwise lose whatever fields it
		// adds, so ThrowUnexpectedSubtype throws instead and nothing after it runs.
		if (obj.GetType() != typeof(BuildingTemplateTo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BuildingTemplateTo), obj.GetType());
		}
		EntityTemplateTo entityTo = obj.entityTo;
		// A null nested template is left out entirely rather than written as an empty message.
		if (entityTo != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// StartSubItem reserves the length prefix for the nested message, and EndSubItem fills
			// it in once the body size is known. The two calls must pair in this order around the
			// nested write, or the surrounding lengths go wrong. The tag for field 1 with wire
			// type String is (1 << 3) | 2 = 0x0A, a single byte.
			SubItemToken token = ProtoWriter.StartSubItem(entityTo, dest);
			// Overload resolution on the static type EntityTemplateTo picks the nested template's
			// writer, not this method, so the recursion does not loop.
			Write(entityTo, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		string projectileId = obj.projectileId;
		// Null and "" both produce no bytes, so the two cannot be told apart after a round trip.
		// The same rule holds for every string field below.
		if (projectileId != null && projectileId != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(projectileId, dest);
		}
		string category = obj.category;
		if (category != null && category != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(category, dest);
		}
		string shopCategory = obj.shopCategory;
		if (shopCategory != null && shopCategory != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(shopCategory, dest);
		}
		string storageResource = obj.storageResource;
		if (storageResource != null && storageResource != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(storageResource, dest);
		}
		string productionResource = obj.productionResource;
		if (productionResource != null && productionResource != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(productionResource, dest);
		}
		float resourceProductionPerSec = obj.resourceProductionPerSec;
		// Floats go out as Fixed32, four bytes each. The != 0f test also skips -0f, because -0f ==
		// 0f. NaN compares unequal to everything, so a NaN is written.
		if (resourceProductionPerSec != 0f)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(resourceProductionPerSec, dest);
		}
		int resourceStorage = obj.resourceStorage;
		// Int32 values are written as varints: 300 takes two bytes, but a negative value such as
		// -1 is sign-extended and takes ten bytes. Negative settings therefore cost more space but
		// still round-trip.
		if (resourceStorage != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resourceStorage, dest);
		}
		int buildSec = obj.buildSec;
		if (buildSec != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(buildSec, dest);
		}
		int buyLevelReq = obj.buyLevelReq;
		if (buyLevelReq != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(buyLevelReq, dest);
		}
		int troopBuildLevel = obj.troopBuildLevel;
		if (troopBuildLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(troopBuildLevel, dest);
		}
		int queueLength = obj.queueLength;
		if (queueLength != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(queueLength, dest);
		}
		int campSpaceGiven = obj.campSpaceGiven;
		if (campSpaceGiven != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(campSpaceGiven, dest);
		}
		int upgradeTroopLevel = obj.upgradeTroopLevel;
		if (upgradeTroopLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(upgradeTroopLevel, dest);
		}
		int donatedTroopCapacity = obj.donatedTroopCapacity;
		if (donatedTroopCapacity != 0)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoWriter.WriteInt32(donatedTroopCapacity, dest);
		}
		float walkableEdgeSize = obj.walkableEdgeSize;
		// This is the only field whose skip value is not zero: exactly 0.3f is omitted, while 0f
		// is written. The reader must supply 0.3f when field 16 is absent, or the value changes on
		// a round trip. A value computed to be near 0.3 but not bit-equal to 0.3f is written. From
		// field 16 on, the tag needs two bytes: (16 << 3) | 5 = 133, encoded as 0x85 0x01.
		if (walkableEdgeSize != 0.3f)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(walkableEdgeSize, dest);
		}
		string resourceToModeSwitchTo = obj.resourceToModeSwitchTo;
		if (resourceToModeSwitchTo != null && resourceToModeSwitchTo != "")
		{
			ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
			ProtoWriter.WriteString(resourceToModeSwitchTo, dest);
		}
		int costToModeSwitchTo = obj.costToModeSwitchTo;
		if (costToModeSwitchTo != 0)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			ProtoWriter.WriteInt32(costToModeSwitchTo, dest);
		}
		int timeToModeSwitchTo = obj.timeToModeSwitchTo;
		if (timeToModeSwitchTo != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
			ProtoWriter.WriteInt32(timeToModeSwitchTo, dest);
		}
		// A mode index of 0 writes nothing, so 0 round-trips only if the reading side treats a
		// missing field 20 as 0.
		int modeIndex = obj.modeIndex;
		if (modeIndex != 0)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
			ProtoWriter.WriteInt32(modeIndex, dest);
		}
		int switchModeTarget = obj.switchModeTarget;
		if (switchModeTarget != 0)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
			ProtoWriter.WriteInt32(switchModeTarget, dest);
		}
		int carpenterSlots = obj.carpenterSlots;
		if (carpenterSlots != 0)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
			ProtoWriter.WriteInt32(carpenterSlots, dest);
		}
		string infoDisplay = obj.infoDisplay;
		if (infoDisplay != null && infoDisplay != "")
		{
			ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
			ProtoWriter.WriteString(infoDisplay, dest);
		}
		string bonusTroopId = obj.bonusTroopId;
		if (bonusTroopId != null && bonusTroopId != "")
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
			ProtoWriter.WriteString(bonusTroopId, dest);
		}
		int bonusTroopCount = obj.bonusTroopCount;
		if (bonusTroopCount != 0)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
			ProtoWriter.WriteInt32(bonusTroopCount, dest);
		}
		string smithType = obj.smithType;
		if (smithType != null && smithType != "")
		{
			ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
			ProtoWriter.WriteString(smithType, dest);
		}
		// Flag-like ints such as this one are written as plain Int32. Any nonzero value, not just
		// 1, is kept as it is.
		int doesntNeedCarpenter = obj.doesntNeedCarpenter;
		if (doesntNeedCarpenter != 0)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
			ProtoWriter.WriteInt32(doesntNeedCarpenter, dest);
		}
		int trapRecharges = obj.trapRecharges;
		if (trapRecharges != 0)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
			ProtoWriter.WriteInt32(trapRecharges, dest);
		}
		int spellSpaceGiven = obj.spellSpaceGiven;
		if (spellSpaceGiven != 0)
		{
			ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
			ProtoWriter.WriteInt32(spellSpaceGiven, dest);
		}
		// This float uses the same zero-skip rule as field 7, not the 0.3f rule of field 16.
		float reconstructionTime = obj.reconstructionTime;
		if (reconstructionTime != 0f)
		{
			ProtoWriter.WriteFieldHeader(30, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(reconstructionTime, dest);
		}
		int showCollectTime = obj.showCollectTime;
		if (showCollectTime != 0)
		{
			ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
			ProtoWriter.WriteInt32(showCollectTime, dest);
		}
		string actionText = obj.actionText;
		if (actionText != null && actionText != "")
		{
			ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
			ProtoWriter.WriteString(actionText, dest);
		}
		int clanLevelRequired = obj.clanLevelRequired;
		if (clanLevelRequired != 0)
		{
			ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
			ProtoWriter.WriteInt32(clanLevelRequired, dest);
		}
		int invisibleInBattle = obj.invisibleInBattle;
		if (invisibleInBattle != 0)
		{
			ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
			ProtoWriter.WriteInt32(invisibleInBattle, dest);
		}
		int destroyOnProximity = obj.destroyOnProximity;
		if (destroyOnProximity != 0)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
			ProtoWriter.WriteInt32(destroyOnProximity, dest);
		}
		int notMoveable = obj.notMoveable;
		if (notMoveable != 0)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
			ProtoWriter.WriteInt32(notMoveable, dest);
		}
		int skipBuildConfirm = obj.skipBuildConfirm;
		if (skipBuildConfirm != 0)
		{
			ProtoWriter.WriteFieldHeader(37, WireType.Variant, dest);
			ProtoWriter.WriteInt32(skipBuildConfirm, dest);
		}
		string sellResource = obj.sellResource;
		if (sellResource != null && sellResource != "")
		{
			ProtoWriter.WriteFieldHeader(38, WireType.String, dest);
			ProtoWriter.WriteString(sellResource, dest);
		}
		int sellPrice = obj.sellPrice;
		if (sellPrice != 0)
		{
			ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
			ProtoWriter.WriteInt32(sellPrice, dest);
		}
		int trapRechargePrice = obj.trapRechargePrice;
		if (trapRechargePrice != 0)
		{
			ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
			ProtoWriter.WriteInt32(trapRechargePrice, dest);
		}
		string trapRechargeResource = obj.trapRechargeResource;
		if (trapRechargeResource != null && trapRechargeResource != "")
		{
			ProtoWriter.WriteFieldHeader(41, WireType.String, dest);
			ProtoWriter.WriteString(trapRechargeResource, dest);
		}
		float portraitZoom = obj.portraitZoom;
		if (portraitZoom != 0f)
		{
			ProtoWriter.WriteFieldHeader(42, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(portraitZoom, dest);
		}
		float defensiveValue = obj.defensiveValue;
		if (defensiveValue != 0f)
		{
			ProtoWriter.WriteFieldHeader(43, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(defensiveValue, dest);
		}
		float offensiveValue = obj.offensiveValue;
		if (offensiveValue != 0f)
		{
			ProtoWriter.WriteFieldHeader(44, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(offensiveValue, dest);
		}
		int boostTimeSeconds = obj.boostTimeSeconds;
		if (boostTimeSeconds != 0)
		{
			ProtoWriter.WriteFieldHeader(45, WireType.Variant, dest);
			ProtoWriter.WriteInt32(boostTimeSeconds, dest);
		}
		string boostCostResource = obj.boostCostResource;
		if (boostCostResource != null && boostCostResource != "")
		{
			ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
			ProtoWriter.WriteString(boostCostResource, dest);
		}
		int boostCostAmount = obj.boostCostAmount;
		if (boostCostAmount != 0)
		{
			ProtoWriter.WriteFieldHeader(47, WireType.Variant, dest);
			ProtoWriter.WriteInt32(boostCostAmount, dest);
		}
		string boostEffect = obj.boostEffect;
		if (boostEffect != null && boostEffect != "")
		{
			ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
			ProtoWriter.WriteString(boostEffect, dest);
		}
		long expireTimeMilliseconds = obj.expireTimeMilliseconds;
		// This is the only 64-bit field. WriteInt64 uses the same varint encoding, so a
		// millisecond count of 1,000,000 takes three bytes and a negative count takes ten.
		if (expireTimeMilliseconds != 0L)
		{
			ProtoWriter.WriteFieldHeader(49, WireType.Variant, dest);
			ProtoWriter.WriteInt64(expireTimeMilliseconds, dest);
		}
		string uiImage = obj.uiImage;
		if (uiImage != null && uiImage != "")
		{
			ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
			ProtoWriter.WriteString(uiImage, dest);
		}
		string conversionId = obj.conversionId;
		if (conversionId != null && conversionId != "")
		{
			ProtoWriter.WriteFieldHeader(51, WireType.String, dest);
			ProtoWriter.WriteString(conversionId, dest);
		}
		float radialRange = obj.radialRange;
		if (radialRange != 0f)
		{
			ProtoWriter.WriteFieldHeader(52, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(radialRange, dest);
		}
		string gachaId = obj.gachaId;
		if (gachaId != null && gachaId != "")
		{
			ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
			ProtoWriter.WriteString(gachaId, dest);
		}
		int cooldownDurationSeconds = obj.cooldownDurationSeconds;
		if (cooldownDurationSeconds != 0)
		{
			ProtoWriter.WriteFieldHeader(54, WireType.Variant, dest);
			ProtoWriter.WriteInt32(cooldownDurationSeconds, dest);
		}
		string rarity = obj.rarity;
		if (rarity != null && rarity != "")
		{
			ProtoWriter.WriteFieldHeader(55, WireType.String, dest);
			ProtoWriter.WriteString(rarity, dest);
		}
		int maxSkillPoints = obj.maxSkillPoints;
		if (maxSkillPoints != 0)
		{
			ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
			ProtoWriter.WriteInt32(maxSkillPoints, dest);
		}
		int bonusWarPoints = obj.bonusWarPoints;
		if (bonusWarPoints != 0)
		{
			ProtoWriter.WriteFieldHeader(57, WireType.Variant, dest);
			ProtoWriter.WriteInt32(bonusWarPoints, dest);
		}
		// Field 58 is the last known field. Numbers 1 through 58 are each used once, in ascending
		// order, so the bytes for a given object come out the same every time.
		float skillXpMultiplier = obj.skillXpMultiplier;
		if (skillXpMultiplier != 0f)
		{
			ProtoWriter.WriteFieldHeader(58, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(skillXpMultiplier, dest);
		}
		// Appends any unknown fields the object kept when it was read, if it carries extension
		// data. They come after all known fields, so values this writer does not know about are
		// passed through rather than lost.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}

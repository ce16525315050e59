/*
 * Serializes one EntityTemplateTo into protobuf wire format by hand. It writes field by field in
 * ascending tag order, pushing each header and then its value into the shared ProtoWriter. A
 * scalar or string is skipped when it equals its omit value, which keeps the message small. Most
 * strings are left out when null or empty, most numbers when zero, and a few numbers when 1 or
 * 0.25. Raw fields kept on the instance are appended after every known tag. Whatever reads this
 * message must start each field at the same omit value, because an omitted field carries no bytes
 * at all.
 */
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Key 119: EntityTemplateTo's Write, written from the class's [ProtoMember] tags (its Read is in PersistenceSerializer.EntityTemplateToRead.cs).
/// </summary>
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes EntityTemplateTo from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.EntityTemplateTo instance, ProtoWriter writer)
	{
		// The check uses exact type equality, so a subclass instance throws before a single byte
		// is written. This method knows only EntityTemplateTo's own tags, so writing a subclass
		// through it would silently drop the subclass's extra members.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.EntityTemplateTo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.EntityTemplateTo), instance.GetType());
		}
		// id is the only string here that is gated on null alone, so an empty id is still written.
		// For id = "" the output is the header byte 0x0A (field 1 shifted left by 3, OR wire type
		// 2) followed by a length byte of 0. A reader therefore sees field 1 present with an empty
		// value rather than absent.
		string idValue = instance.id;
		if (idValue != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(idValue, writer);
		}
		// From here on, strings are left out when null or empty. A reader cannot tell a null type
		// from an empty one, since both arrive as an absent field 2.
		string typeValue = instance.type;
		if (typeValue != null && typeValue != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(typeValue, writer);
		}
		// Int32 values go out as varints: 0 to 127 take one byte after the header. A negative
		// value such as -1 is sign-extended to 64 bits and takes ten bytes. Zero is the omit value
		// here.
		int levelValue = instance.level;
		if (levelValue != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(levelValue, writer);
		}
		// tileWidth and tileHeight use 1, not 0, as the value to leave out. A width of 1 writes
		// nothing, while a width of 0 is written explicitly as header 0x20 then 0x00. Whatever
		// reads this message must start these fields at 1, or an omitted width would come back as
		// 0.
		int tileWidthValue = instance.tileWidth;
		if (tileWidthValue != 1)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tileWidthValue, writer);
		}
		// Same rule as tileWidth: only 1 is omitted, and every other value, including 0 and
		// negatives, is written as field 5.
		int tileHeightValue = instance.tileHeight;
		if (tileHeightValue != 1)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tileHeightValue, writer);
		}
		string purchaseResourceValue = instance.purchaseResource;
		if (purchaseResourceValue != null && purchaseResourceValue != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(purchaseResourceValue, writer);
		}
		int purchasePriceValue = instance.purchasePrice;
		if (purchasePriceValue != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(purchasePriceValue, writer);
		}
		int sortOrderValue = instance.sortOrder;
		if (sortOrderValue != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sortOrderValue, writer);
		}
		// Tag 9 is not written anywhere in this method, so the header after field 8 is field 10.
		// Tags here only need to be ascending, not contiguous.
		string prefabValue = instance.prefab;
		if (prefabValue != null && prefabValue != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(prefabValue, writer);
		}
		string baseSpriteValue = instance.baseSprite;
		if (baseSpriteValue != null && baseSpriteValue != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(baseSpriteValue, writer);
		}
		string groundSpriteValue = instance.groundSprite;
		if (groundSpriteValue != null && groundSpriteValue != "")
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(groundSpriteValue, writer);
		}
		string shadowSpriteValue = instance.shadowSprite;
		if (shadowSpriteValue != null && shadowSpriteValue != "")
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			ProtoWriter.WriteString(shadowSpriteValue, writer);
		}
		string overlaySpriteValue = instance.overlaySprite;
		if (overlaySpriteValue != null && overlaySpriteValue != "")
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			ProtoWriter.WriteString(overlaySpriteValue, writer);
		}
		string destroySpriteValue = instance.destroySprite;
		if (destroySpriteValue != null && destroySpriteValue != "")
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			ProtoWriter.WriteString(destroySpriteValue, writer);
		}
		// Floats are written as Fixed32, four little-endian bytes after the header whatever the
		// value. spriteScale is omitted only at exactly 1F, so 0.99999994F is written. From tag 16
		// on, each header varint needs two bytes instead of one.
		float spriteScaleValue = instance.spriteScale;
		if (spriteScaleValue != 1F)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(spriteScaleValue, writer);
		}
		string sheetValue = instance.sheet;
		if (sheetValue != null && sheetValue != "")
		{
			ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
			ProtoWriter.WriteString(sheetValue, writer);
		}
		string groundSheetValue = instance.groundSheet;
		if (groundSheetValue != null && groundSheetValue != "")
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
			ProtoWriter.WriteString(groundSheetValue, writer);
		}
		// Tag 19 is skipped, so field 20 follows field 18 directly.
		int HPValue = instance.HP;
		if (HPValue != 0)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt32(HPValue, writer);
		}
		// Comparing with 0F treats -0F as equal, so negative zero is omitted and arrives as an
		// absent field. NaN compares unequal to everything, so a NaN value is always written.
		float moveTilePerSecValue = instance.moveTilePerSec;
		if (moveTilePerSecValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(moveTilePerSecValue, writer);
		}
		float secondsPerAttackValue = instance.secondsPerAttack;
		if (secondsPerAttackValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(secondsPerAttackValue, writer);
		}
		float attackRangeTilesValue = instance.attackRangeTiles;
		if (attackRangeTilesValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(attackRangeTilesValue, writer);
		}
		float minAttackRangeTilesValue = instance.minAttackRangeTiles;
		if (minAttackRangeTilesValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(minAttackRangeTilesValue, writer);
		}
		float damagePerHitValue = instance.damagePerHit;
		if (damagePerHitValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(damagePerHitValue, writer);
		}
		string buffAppliedOnAttackValue = instance.buffAppliedOnAttack;
		if (buffAppliedOnAttackValue != null && buffAppliedOnAttackValue != "")
		{
			ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
			ProtoWriter.WriteString(buffAppliedOnAttackValue, writer);
		}
		float scoreValueValue = instance.scoreValue;
		if (scoreValueValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(scoreValueValue, writer);
		}
		// Tags 28 and 29 are not written; the next header jumps from 27 to 30.
		string nameKeyValue = instance.nameKey;
		if (nameKeyValue != null && nameKeyValue != "")
		{
			ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
			ProtoWriter.WriteString(nameKeyValue, writer);
		}
		string descKeyValue = instance.descKey;
		if (descKeyValue != null && descKeyValue != "")
		{
			ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
			ProtoWriter.WriteString(descKeyValue, writer);
		}
		string upgradeResourceValue = instance.upgradeResource;
		if (upgradeResourceValue != null && upgradeResourceValue != "")
		{
			ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
			ProtoWriter.WriteString(upgradeResourceValue, writer);
		}
		int upgradePriceValue = instance.upgradePrice;
		if (upgradePriceValue != 0)
		{
			ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
			ProtoWriter.WriteInt32(upgradePriceValue, writer);
		}
		int prefTargetDmgMultValue = instance.prefTargetDmgMult;
		if (prefTargetDmgMultValue != 0)
		{
			ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
			ProtoWriter.WriteInt32(prefTargetDmgMultValue, writer);
		}
		int attackDamageSelfMultiplierValue = instance.attackDamageSelfMultiplier;
		if (attackDamageSelfMultiplierValue != 0)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
			ProtoWriter.WriteInt32(attackDamageSelfMultiplierValue, writer);
		}
		float splashDamageTilesValue = instance.splashDamageTiles;
		if (splashDamageTilesValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(splashDamageTilesValue, writer);
		}
		// hideInShop is an int, so any nonzero value is written as-is. The value 1 encodes as
		// header bytes 0xA8 0x02 followed by 0x01, because tag 37 shifted left by 3 is 296 and
		// needs a two-byte varint.
		int hideInShopValue = instance.hideInShop;
		if (hideInShopValue != 0)
		{
			ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
			ProtoWriter.WriteInt32(hideInShopValue, writer);
		}
		string unlockTokenRequiredValue = instance.unlockTokenRequired;
		if (unlockTokenRequiredValue != null && unlockTokenRequiredValue != "")
		{
			ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
			ProtoWriter.WriteString(unlockTokenRequiredValue, writer);
		}
		float buffApplyTimeValue = instance.buffApplyTime;
		if (buffApplyTimeValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(39, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(buffApplyTimeValue, writer);
		}
		// projectileHeight is omitted only at exactly 0.25F, which a float represents exactly, so
		// the comparison does not drift. Both 0 and any other value are written. A reader must
		// start this field at 0.25F for an omitted value to come back unchanged.
		float projectileHeightValue = instance.projectileHeight;
		if (projectileHeightValue != 0.25F)
		{
			ProtoWriter.WriteFieldHeader(40, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(projectileHeightValue, writer);
		}
		float spawnedObjectRadiusValue = instance.spawnedObjectRadius;
		if (spawnedObjectRadiusValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(41, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(spawnedObjectRadiusValue, writer);
		}
		int transportedTroopQuantityValue = instance.transportedTroopQuantity;
		if (transportedTroopQuantityValue != 0)
		{
			ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
			ProtoWriter.WriteInt32(transportedTroopQuantityValue, writer);
		}
		string transportedTroopIdValue = instance.transportedTroopId;
		if (transportedTroopIdValue != null && transportedTroopIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
			ProtoWriter.WriteString(transportedTroopIdValue, writer);
		}
		float knockbackForceValue = instance.knockbackForce;
		if (knockbackForceValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(44, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(knockbackForceValue, writer);
		}
		float knockbackTimeValue = instance.knockbackTime;
		if (knockbackTimeValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(45, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(knockbackTimeValue, writer);
		}
		string soundPrefixValue = instance.soundPrefix;
		if (soundPrefixValue != null && soundPrefixValue != "")
		{
			ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
			ProtoWriter.WriteString(soundPrefixValue, writer);
		}
		string damageTypeValue = instance.damageType;
		if (damageTypeValue != null && damageTypeValue != "")
		{
			ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
			ProtoWriter.WriteString(damageTypeValue, writer);
		}
		string damageResistanceValue = instance.damageResistance;
		if (damageResistanceValue != null && damageResistanceValue != "")
		{
			ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
			ProtoWriter.WriteString(damageResistanceValue, writer);
		}
		string tagsValue = instance.tags;
		if (tagsValue != null && tagsValue != "")
		{
			ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
			ProtoWriter.WriteString(tagsValue, writer);
		}
		float secondaryDamageValue = instance.secondaryDamage;
		if (secondaryDamageValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(50, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(secondaryDamageValue, writer);
		}
		float secondarySplashTilesValue = instance.secondarySplashTiles;
		if (secondarySplashTilesValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(51, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(secondarySplashTilesValue, writer);
		}
		string variantImageValue = instance.variantImage;
		if (variantImageValue != null && variantImageValue != "")
		{
			ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
			ProtoWriter.WriteString(variantImageValue, writer);
		}
		string variantNameValue = instance.variantName;
		if (variantNameValue != null && variantNameValue != "")
		{
			ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
			ProtoWriter.WriteString(variantNameValue, writer);
		}
		string variantIconValue = instance.variantIcon;
		if (variantIconValue != null && variantIconValue != "")
		{
			ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
			ProtoWriter.WriteString(variantIconValue, writer);
		}
		// secondaryChance, like spriteScale, is omitted at 1F rather than 0F. As a result, 0F is
		// written explicitly as field 55 with four zero bytes.
		float secondaryChanceValue = instance.secondaryChance;
		if (secondaryChanceValue != 1F)
		{
			ProtoWriter.WriteFieldHeader(55, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(secondaryChanceValue, writer);
		}
		float negatedDamageValue = instance.negatedDamage;
		if (negatedDamageValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(56, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(negatedDamageValue, writer);
		}
		string onlyDamageTargetTypesValue = instance.onlyDamageTargetTypes;
		if (onlyDamageTargetTypesValue != null && onlyDamageTargetTypesValue != "")
		{
			ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
			ProtoWriter.WriteString(onlyDamageTargetTypesValue, writer);
		}
		string transportedTroopVariationIdValue = instance.transportedTroopVariationId;
		if (transportedTroopVariationIdValue != null && transportedTroopVariationIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(58, WireType.String, writer);
			ProtoWriter.WriteString(transportedTroopVariationIdValue, writer);
		}
		string huntTargetsWithHuntTagsValue = instance.huntTargetsWithHuntTags;
		if (huntTargetsWithHuntTagsValue != null && huntTargetsWithHuntTagsValue != "")
		{
			ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
			ProtoWriter.WriteString(huntTargetsWithHuntTagsValue, writer);
		}
		float huntTargetDamageMultiplierValue = instance.huntTargetDamageMultiplier;
		if (huntTargetDamageMultiplierValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(60, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(huntTargetDamageMultiplierValue, writer);
		}
		string huntTagsValue = instance.huntTags;
		if (huntTagsValue != null && huntTagsValue != "")
		{
			ProtoWriter.WriteFieldHeader(61, WireType.String, writer);
			ProtoWriter.WriteString(huntTagsValue, writer);
		}
		string extraElementalDamagesValue = instance.extraElementalDamages;
		if (extraElementalDamagesValue != null && extraElementalDamagesValue != "")
		{
			ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
			ProtoWriter.WriteString(extraElementalDamagesValue, writer);
		}
		string extraElementalDamageSplashesValue = instance.extraElementalDamageSplashes;
		if (extraElementalDamageSplashesValue != null && extraElementalDamageSplashesValue != "")
		{
			ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
			ProtoWriter.WriteString(extraElementalDamageSplashesValue, writer);
		}
		string passiveBuffIdValue = instance.passiveBuffId;
		if (passiveBuffIdValue != null && passiveBuffIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
			ProtoWriter.WriteString(passiveBuffIdValue, writer);
		}
		float passiveBuffRangeValue = instance.passiveBuffRange;
		if (passiveBuffRangeValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(65, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(passiveBuffRangeValue, writer);
		}
		float passiveBuffTimeValue = instance.passiveBuffTime;
		if (passiveBuffTimeValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(66, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(passiveBuffTimeValue, writer);
		}
		string passiveBuffTargetTypeValue = instance.passiveBuffTargetType;
		if (passiveBuffTargetTypeValue != null && passiveBuffTargetTypeValue != "")
		{
			ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
			ProtoWriter.WriteString(passiveBuffTargetTypeValue, writer);
		}
		int passiveBuffCapValue = instance.passiveBuffCap;
		if (passiveBuffCapValue != 0)
		{
			ProtoWriter.WriteFieldHeader(68, WireType.Variant, writer);
			ProtoWriter.WriteInt32(passiveBuffCapValue, writer);
		}
		float passiveBuffDelayValue = instance.passiveBuffDelay;
		if (passiveBuffDelayValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(69, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(passiveBuffDelayValue, writer);
		}
		float passiveBuffCooldownValue = instance.passiveBuffCooldown;
		if (passiveBuffCooldownValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(70, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(passiveBuffCooldownValue, writer);
		}
		float passiveBuffCastStopTimeValue = instance.passiveBuffCastStopTime;
		if (passiveBuffCastStopTimeValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(71, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(passiveBuffCastStopTimeValue, writer);
		}
		float passiveBuffHealthThresholdValue = instance.passiveBuffHealthThreshold;
		if (passiveBuffHealthThresholdValue != 0F)
		{
			ProtoWriter.WriteFieldHeader(72, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(passiveBuffHealthThresholdValue, writer);
		}
		string groundEffectPrefabValue = instance.groundEffectPrefab;
		if (groundEffectPrefabValue != null && groundEffectPrefabValue != "")
		{
			ProtoWriter.WriteFieldHeader(73, WireType.String, writer);
			ProtoWriter.WriteString(groundEffectPrefabValue, writer);
		}
		// Field 74 is the highest tag written here. A new field needs a tag not already taken
		// above, and the same omit value on both the write and read sides.
		int honourRequiredToBuyValue = instance.honourRequiredToBuy;
		if (honourRequiredToBuyValue != 0)
		{
			ProtoWriter.WriteFieldHeader(74, WireType.Variant, writer);
			ProtoWriter.WriteInt32(honourRequiredToBuyValue, writer);
		}
		// Writes any raw fields the instance holds in its extension data, such as tags kept from
		// an earlier read, so they survive being written back out. An instance with no extension
		// data adds nothing.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

}

/*
 * Writes one EntityVariationTemplate as protobuf wire data through a ProtoWriter, emitting fields
 * in ascending field-number order and finishing with any retained extension data. Strings are
 * written length-delimited, ints as varints and floats as fixed 32-bit values. Most fields are
 * left out when they hold their default: null or empty for strings, 0 for ints, and 0 or 1 for
 * floats depending on the field. The exceptions are id, type, ownerTypes and tags, which are
 * skipped only when null, and level, which is written every time.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Static and private, so another member of this partial class must call it with a non-null
	/// object and a writer already positioned inside the message. Output order follows the field
	/// numbers, and the method reads the object's fields without changing them.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.EntityVariationTemplate obj, ProtoBuf.ProtoWriter dest) {
		// The type objects are compared by reference, so the object must be exactly
		// EntityVariationTemplate. A derived instance throws instead of being written with the
		// base layout.
		if ((object)obj.GetType() != (object)typeof(com.torvinex.panda.proto.EntityVariationTemplate))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.EntityVariationTemplate), obj.GetType());
		// Only null is skipped here. An empty id is still emitted as field 1 with length 0, so a
		// reader sees it as present, unlike name and the later strings.
		string tmp1 = obj.id;
		if (tmp1 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
		}
		// Repeated strings are written unpacked, one header per element. For example, a list of
		// "a" and "b" produces two field-2 entries. A null list and an empty list both produce
		// nothing.
		System.Collections.Generic.List<string> tmp2 = obj.ownerTypes;
		if (tmp2 != null) {
			foreach (string s_tmp2 in (System.Collections.Generic.IEnumerable<string>)tmp2) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(s_tmp2, dest);
			}
		}
		// No default check: level is always written, even when it is 0. A negative int32 varint
		// occupies ten bytes under standard protobuf encoding.
		int tmp3 = obj.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
		// Like id, type is skipped only when null, so an empty string still produces a zero-length
		// field 4.
		string tmp4 = obj.type;
		if (tmp4 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
		}
		// Zero is treated as the default, so a reader receives no field 5 when the value is 0 and
		// must fall back to its own default.
		int tmp5 = obj.requiredOwnerLevel;
		if (tmp5 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
		}
		string tmp6 = obj.name;
		// Both null and "" are skipped, so the two produce identical output and cannot be told
		// apart after a round trip. Every later string field follows this same rule.
		if (tmp6 != null && tmp6 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
		}
		string tmp7 = obj.upgradeResource;
		if (tmp7 != null && tmp7 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
		}
		int tmp8 = obj.upgradePrice;
		if (tmp8 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp8, dest);
		}
		int tmp9 = obj.upgradeTimeSec;
		if (tmp9 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp9, dest);
		}
		string tmp10 = obj.image;
		if (tmp10 != null && tmp10 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp10, dest);
		}
		string tmp11 = obj.specialAbility;
		if (tmp11 != null && tmp11 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp11, dest);
		}
		string tmp12 = obj.icon;
		if (tmp12 != null && tmp12 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp12, dest);
		}
		// Although named like a flag, hideInShop is an int, and any nonzero value is written
		// unchanged: 1 and 2 both produce field 13 with their own value.
		int tmp13 = obj.hideInShop;
		if (tmp13 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp13, dest);
		}
		// Written unpacked in the same way as ownerTypes: each tag gets its own field-14 header,
		// and a null list writes nothing.
		System.Collections.Generic.List<string> tmp14 = obj.tags;
		if (tmp14 != null) {
			foreach (string s_tmp14 in (System.Collections.Generic.IEnumerable<string>)tmp14) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(s_tmp14, dest);
			}
		}
		// Field 15 is the last single-byte key: (15 << 3) | 0 = 120. From field 100 onward each
		// key needs two varint bytes.
		int tmp15 = obj.requiredCastleLevel;
		if (tmp15 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp15, dest);
		}
		// The numbering jumps from 15 to 100, and the reader's field numbers must match this gap.
		float tmp16 = obj.damageMultiplier;
		// The default for this multiplier is 1, not 0. A value of exactly 1f is omitted, while
		// 0.5f writes key (100 << 3) | 5 = 805 followed by four bytes. The comparison is exact, so
		// 0.9999f is written, and NaN is written as well because NaN != 1f is true.
		if (tmp16 != 1f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp16, dest);
		}
		string tmp17 = obj.addedOverlay;
		if (tmp17 != null && tmp17 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp17, dest);
		}
		// No field 102 is written anywhere in this method, so damageType follows addedOverlay
		// directly as field 103.
		string tmp18 = obj.damageType;
		if (tmp18 != null && tmp18 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(103, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp18, dest);
		}
		// Zero is the default for this and most later floats. Negative zero compares equal to 0f,
		// so it is also omitted.
		float tmp19 = obj.secondaryDamage;
		if (tmp19 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(104, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp19, dest);
		}
		float tmp20 = obj.secondarySplashTiles;
		if (tmp20 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(105, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp20, dest);
		}
		string tmp21 = obj.buffAppliedOnAttack;
		if (tmp21 != null && tmp21 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(106, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp21, dest);
		}
		float tmp22 = obj.buffApplyTime;
		if (tmp22 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(107, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp22, dest);
		}
		string tmp23 = obj.effects;
		if (tmp23 != null && tmp23 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(108, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp23, dest);
		}
		float tmp24 = obj.buffApplyChance;
		if (tmp24 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(109, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp24, dest);
		}
		string tmp25 = obj.projectileId;
		if (tmp25 != null && tmp25 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(110, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp25, dest);
		}
		// Like damageMultiplier, this float is skipped only at exactly 1f. A stored 0 is therefore
		// written out explicitly.
		float tmp26 = obj.secondaryChance;
		if (tmp26 != 1f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(111, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp26, dest);
		}
		float tmp27 = obj.secondsPerAttack;
		if (tmp27 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(112, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp27, dest);
		}
		float tmp28 = obj.damageAddition;
		if (tmp28 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(113, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp28, dest);
		}
		float tmp29 = obj.allyBuffRange;
		if (tmp29 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(114, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp29, dest);
		}
		string tmp30 = obj.allyBuffType;
		if (tmp30 != null && tmp30 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(115, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp30, dest);
		}
		float tmp31 = obj.allyBuffTime;
		if (tmp31 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(116, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp31, dest);
		}
		// An int written as a varint under field 117. Zero is omitted, and a negative cap modifier
		// costs ten bytes.
		int tmp32 = obj.allyBuffCapModifier;
		if (tmp32 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(117, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp32, dest);
		}
		float tmp33 = obj.allyBuffDelay;
		if (tmp33 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(118, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp33, dest);
		}
		float tmp34 = obj.allyBuffCooldown;
		if (tmp34 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(119, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp34, dest);
		}
		float tmp35 = obj.allyBuffCastStopTime;
		if (tmp35 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(120, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp35, dest);
		}
		// An int used like a flag. Only 0 is skipped, so any nonzero value is written as it
		// stands.
		int tmp36 = obj.allyBuffIncludeSelf;
		if (tmp36 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(121, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp36, dest);
		}
		string tmp37 = obj.baseSprite;
		if (tmp37 != null && tmp37 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(122, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp37, dest);
		}
		// HPMultiplier, walkSpeedMultiplier and splashDamageTilesMultiplier all share the default
		// of 1f. A template that leaves all three at 1 adds no bytes for fields 123 to 125.
		float tmp38 = obj.HPMultiplier;
		if (tmp38 != 1f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(123, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp38, dest);
		}
		float tmp39 = obj.walkSpeedMultiplier;
		if (tmp39 != 1f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(124, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp39, dest);
		}
		float tmp40 = obj.splashDamageTilesMultiplier;
		if (tmp40 != 1f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(125, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp40, dest);
		}
		// The transported-troop group spans fields 126 to 128. Each member is checked on its own,
		// so a quantity can be written without an id, or the reverse.
		int tmp41 = obj.transportedTroopQuantity;
		if (tmp41 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(126, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp41, dest);
		}
		string tmp42 = obj.transportedTroopId;
		if (tmp42 != null && tmp42 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(127, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp42, dest);
		}
		string tmp43 = obj.transportedTroopVariationId;
		if (tmp43 != null && tmp43 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(128, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp43, dest);
		}
		string tmp44 = obj.huntTargetsWithHuntTags;
		if (tmp44 != null && tmp44 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(129, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp44, dest);
		}
		// Unlike the multipliers at 100 and 123 to 125, this multiplier is skipped at 0, not at 1.
		// A stored 1f is therefore written out.
		float tmp45 = obj.huntTargetDamageMultiplier;
		if (tmp45 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(130, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp45, dest);
		}
		string tmp46 = obj.huntTags;
		if (tmp46 != null && tmp46 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(131, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp46, dest);
		}
		string tmp47 = obj.passiveBuffId;
		if (tmp47 != null && tmp47 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(132, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp47, dest);
		}
		// The passive-buff block (fields 132 to 139) mirrors the ally-buff block (114 to 121),
		// with the same types and default rules for the matching values.
		float tmp48 = obj.passiveBuffRange;
		if (tmp48 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(133, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp48, dest);
		}
		float tmp49 = obj.passiveBuffTime;
		if (tmp49 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(134, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp49, dest);
		}
		string tmp50 = obj.passiveBuffTargetType;
		if (tmp50 != null && tmp50 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(135, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp50, dest);
		}
		int tmp51 = obj.passiveBuffCapModifier;
		if (tmp51 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(136, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp51, dest);
		}
		float tmp52 = obj.passiveBuffDelay;
		if (tmp52 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(137, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp52, dest);
		}
		float tmp53 = obj.passiveBuffCooldown;
		if (tmp53 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(138, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp53, dest);
		}
		float tmp54 = obj.passiveBuffCastStopTime;
		if (tmp54 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(139, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp54, dest);
		}
		string tmp55 = obj.explosiveDeathProperties;
		if (tmp55 != null && tmp55 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(140, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp55, dest);
		}
		string tmp56 = obj.extraElementalDamages;
		if (tmp56 != null && tmp56 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(141, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp56, dest);
		}
		string tmp57 = obj.extraElementalDamageSplashes;
		if (tmp57 != null && tmp57 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(142, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp57, dest);
		}
		string tmp58 = obj.damageResistance;
		if (tmp58 != null && tmp58 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(143, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp58, dest);
		}
		string tmp59 = obj.additionalBuffImmunity;
		if (tmp59 != null && tmp59 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(144, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp59, dest);
		}
		string tmp60 = obj.tokenRequired;
		if (tmp60 != null && tmp60 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(145, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp60, dest);
		}
		float tmp61 = obj.radialRange;
		if (tmp61 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(146, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp61, dest);
		}
		float tmp62 = obj.additionalKnockbackForce;
		if (tmp62 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(147, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp62, dest);
		}
		float tmp63 = obj.additionalKnockbackTime;
		if (tmp63 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(148, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp63, dest);
		}
		string tmp64 = obj.replacementPrefab;
		if (tmp64 != null && tmp64 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(149, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp64, dest);
		}
		float tmp65 = obj.additionalAttackRange;
		if (tmp65 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(150, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp65, dest);
		}
		// resurrectTroopCap is a varint skipped at 0. The two fields after it are a float skipped
		// at 0 and a string skipped when null or empty.
		int tmp66 = obj.resurrectTroopCap;
		if (tmp66 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(151, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp66, dest);
		}
		float tmp67 = obj.resurrectTroopTileRange;
		if (tmp67 != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(152, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp67, dest);
		}
		string tmp68 = obj.resurrectTroopId;
		if (tmp68 != null && tmp68 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(153, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp68, dest);
		}
		string tmp69 = obj.groundEffectPrefab;
		if (tmp69 != null && tmp69 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(154, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp69, dest);
		}
		// Field 155 is the highest known field number that this method writes.
		string tmp70 = obj.replacementProjectile;
		if (tmp70 != null && tmp70 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(155, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(tmp70, dest);
		}
		// Called after every known field, so any unknown data kept with the object is re-emitted
		// after them. This lets fields the serializer does not model survive a read-write cycle.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}

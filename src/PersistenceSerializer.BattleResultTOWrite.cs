/*
 * Converts a BattleResultTO into protobuf wire format through ProtoWriter, writing each field as a
 * header followed by its value, in ascending field-number order. Most fields are skipped when they
 * hold their default (null, empty string, zero, false, or -1), but fields 2 and 5 are always
 * written. Nested messages and list entries are written as length-delimited sub-items: a call to
 * the matching Write overload is placed between StartSubItem and EndSubItem so the writer can
 * record each one's length. Any extension data held on the instance is appended after all known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021

using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes every field of instance to dest at the writer's current position. Nested
    /// BuildingTheftTO, SpentTroopTypeTO, HeroDamageTO, trap and clan-flag objects are passed to
    /// their own Write overloads on this class, each inside its own sub-item.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.BattleResultTO instance, ProtoBuf.ProtoWriter dest)
    {
        // Requires the exact type, so a subclass throws here instead of being written with only
        // the base fields this method knows.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.BattleResultTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BattleResultTO), instance.GetType());
        // Only null is tested here, so an empty string is still written as field 1 with zero
        // length. The same holds for fields 3 and 4, unlike fields 6, 11, 42 and the other strings
        // below, which also skip "".
        if (instance.defenderClide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.defenderClide, dest);
        }
        // attackTime is always written, even when it is zero. It is a varint, so a negative value
        // takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.attackTime, dest);
        if (instance.attackerClide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.attackerClide, dest);
        }
        if (instance.attackerName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.attackerName, dest);
        }
        // damagePercent is always written, unlike the int fields from 31 onward. A negative int32
        // is also written as a ten-byte varint.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.damagePercent, dest);
        // A null or empty sequenceTime writes nothing, so a reader cannot tell those two cases
        // apart.
        if (instance.sequenceTime != null && instance.sequenceTime != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.sequenceTime, dest);
        }
        if (instance.stolenCollectableId != null && instance.stolenCollectableId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.stolenCollectableId, dest);
        }
        // Bools are written only when true, so a reader gets false from an absent field. The same
        // rule applies to fields 35, 36, 37, 43 and 50.
        if (instance.collectableWasStolen == true)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(instance.collectableWasStolen, dest);
        }
        // A zero value writes nothing. For example, 25 writes the tag 31*8+0=248, which is the
        // two-byte varint F8 01, then the byte 19. Tags for fields above 15 take two bytes.
        if (instance.attackTrophiesEarned != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackTrophiesEarned, dest);
        }
        if (instance.defendTrophiesEarned != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.defendTrophiesEarned, dest);
        }
        if (instance.attackTrophiesBefore != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackTrophiesBefore, dest);
        }
        if (instance.defendTrophiesBefore != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.defendTrophiesBefore, dest);
        }
        if (instance.attackDonatedTroopsUsed == true)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(instance.attackDonatedTroopsUsed, dest);
        }
        if (instance.defenceDonatedTroopsUsed == true)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(instance.defenceDonatedTroopsUsed, dest);
        }
        if (instance.castleDestroyed == true)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(instance.castleDestroyed, dest);
        }
        if (instance.stolenSolid != null)
        {
            // Each list entry gets its own header and sub-item, so an empty list writes nothing,
            // just as a null one does.
            foreach (com.torvinex.panda.proto.BuildingTheftTO entry in instance.stolenSolid)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.String, dest);
                // The token links this start to the EndSubItem below. The nested Write must run
                // between the two calls, and the calls must be paired in order, or the length
                // prefix will be wrong.
                ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(entry, dest);
                PersistenceSerializer.Write(entry, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
            }
        }
        if (instance.stolenLiquid != null)
        {
            // stolenLiquid uses the same message type as stolenSolid. The two lists are told apart
            // only by field number, 40 here and 39 above.
            foreach (com.torvinex.panda.proto.BuildingTheftTO entry in instance.stolenLiquid)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_1 = ProtoBuf.ProtoWriter.StartSubItem(entry, dest);
                PersistenceSerializer.Write(entry, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_1, dest);
            }
        }
        // This is a single nested message, not a list, so it is written at most once.
        if (instance.trapsRemaining != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_2 = ProtoBuf.ProtoWriter.StartSubItem(instance.trapsRemaining, dest);
            PersistenceSerializer.Write(instance.trapsRemaining, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
        }
        if (instance.replayID != null && instance.replayID != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.replayID, dest);
        }
        if (instance.revenged == true)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(instance.revenged, dest);
        }
        if (instance.buildingsDestroyed != null)
        {
            // The ints are not packed: each one repeats the header. For [3,7], field 44's tag is
            // 352, which is the varint E0 02, so the output is E0 02 03 E0 02 07.
            foreach (int entry in instance.buildingsDestroyed)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(entry, dest);
            }
        }
        if (instance.contentVersion != null && instance.contentVersion != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.contentVersion, dest);
        }
        if (instance.clientVersion != null && instance.clientVersion != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(46, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.clientVersion, dest);
        }
        if (instance.attackerClanId != null && instance.attackerClanId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.attackerClanId, dest);
        }
        if (instance.attackerClanName != null && instance.attackerClanName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(48, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.attackerClanName, dest);
        }
        // The clan flag is written as a sub-item whenever it is non-null, even if all of its own
        // fields are defaults. In that case it writes an empty sub-item.
        if (instance.attackerClanFlag != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(49, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_3 = ProtoBuf.ProtoWriter.StartSubItem(instance.attackerClanFlag, dest);
            PersistenceSerializer.Write(instance.attackerClanFlag, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
        }
        if (instance.bonusTroopUsed == true)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(instance.bonusTroopUsed, dest);
        }
        // Each SpentTroopTypeTO entry is written as its own field-51 sub-item, in list order.
        if (instance.troopsSpent != null)
        {
            foreach (com.torvinex.panda.proto.SpentTroopTypeTO entry in instance.troopsSpent)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_4 = ProtoBuf.ProtoWriter.StartSubItem(entry, dest);
                PersistenceSerializer.Write(entry, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
            }
        }
        // The four war-point counters, fields 52 to 55, follow the zero-skip rule like the trophy
        // fields.
        if (instance.attackWarPointsEarned != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackWarPointsEarned, dest);
        }
        if (instance.defendWarPointsEarned != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.defendWarPointsEarned, dest);
        }
        if (instance.attackWarPointsBefore != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackWarPointsBefore, dest);
        }
        if (instance.defendWarPointsBefore != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.defendWarPointsBefore, dest);
        }
        // contentTime uses a long zero as its default. Any non-zero value, including a negative
        // one, is written as a 64-bit varint.
        if (instance.contentTime != (long)0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(instance.contentTime, dest);
        }
        // The default here is -1, not 0. So 0 is written as field 57 with value 0, while -1 writes
        // nothing, and an absent field stands for -1. Field 58 follows the same rule.
        if (instance.liquidStolenFromDefender != (int)-1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(57, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.liquidStolenFromDefender, dest);
        }
        if (instance.solidStolenFromDefender != (int)-1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(58, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.solidStolenFromDefender, dest);
        }
        if (instance.defenderHeroDamage != null)
        {
            // The defender and attacker hero-damage lists share one message type and are told
            // apart only by field number, 59 here and 60 below.
            foreach (com.torvinex.panda.proto.HeroDamageTO entry in instance.defenderHeroDamage)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(59, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_5 = ProtoBuf.ProtoWriter.StartSubItem(entry, dest);
                PersistenceSerializer.Write(entry, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
            }
        }
        if (instance.attackerHeroDamage != null)
        {
            foreach (com.torvinex.panda.proto.HeroDamageTO entry in instance.attackerHeroDamage)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(60, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_6 = ProtoBuf.ProtoWriter.StartSubItem(entry, dest);
                PersistenceSerializer.Write(entry, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
            }
        }
        // A defenderCastleLevel of zero is omitted, so zero is indistinguishable from unset.
        if (instance.defenderCastleLevel != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(61, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.defenderCastleLevel, dest);
        }
        // A null or empty territoryNodeId is skipped, like the other strings that test for "".
        if (instance.territoryNodeId != null && instance.territoryNodeId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(62, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.territoryNodeId, dest);
        }
        // Fields 63 to 66 are written in field-number order, so "after" (63) comes before "before"
        // (64) for XP, while for skill points "before" (65) comes before "after" (66).
        if (instance.attackerSkillXpAfter != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(63, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackerSkillXpAfter, dest);
        }
        if (instance.attackerSkillXpBefore != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(64, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackerSkillXpBefore, dest);
        }
        if (instance.attackerSkillPointsBefore != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(65, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackerSkillPointsBefore, dest);
        }
        if (instance.attackerSkillPointsAfter != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(66, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.attackerSkillPointsAfter, dest);
        }
        // Extension data is appended last, after every known field, so data kept from an earlier
        // read is written back out unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

/*
 * Reads BattleResultTO, BattleResultTOList and BattleStartAuditChange messages from a protobuf-net
 * ProtoReader, and writes BattleResultTOList and BattleStartAuditChange messages to a ProtoWriter,
 * as static overloads on the partial PersistenceSerializer type model. Each Read loops over field
 * headers until the reader reports the end of the current message, branches on the field number,
 * and creates its target object only when needed. Each Write emits only fields that hold a value
 * and then writes back any unknown fields kept from an earlier read. A nested message goes to the
 * matching Read or Write overload between StartSubItem and EndSubItem, so the list types call the
 * BattleResultTO overloads and the audit change calls the EnergyStateTO overloads.
 */
using System; using System.Collections.Generic; using ProtoBuf; using ProtoBuf.Meta; using System.ComponentModel; using System.IO; 
public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Merges the fields of one BattleResultTO message into instance and returns it. instance may
    /// be null, in which case a new object is built. Fields that do not appear in the stream keep
    /// whatever value instance already had.
    /// </summary>
    private static global::com.torvinex.panda.proto.BattleResultTO Read(global::com.torvinex.panda.proto.BattleResultTO instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
        // is used up, and that ends the loop. Fields may arrive in any order, and a repeated
        // scalar field simply overwrites the earlier value, so the last occurrence wins.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
                    // The object is created on the first field, not before the loop. NoteObject
                    // registers it with the reader right after creation, before any of its
                    // contents are read. Every case repeats this guard because any field number
                    // can come first.
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.defenderClide = source.ReadString();
                    break;
                case 2:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // attackTime is read as a 64-bit varint, while the counters below use
                    // ReadInt32. A value written as a 64-bit number that does not fit in 32 bits
                    // would not round-trip through the Int32 fields.
                    instance.attackTime = source.ReadInt64();
                    break;
                case 3:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerClide = source.ReadString();
                    break;
                case 4:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerName = source.ReadString();
                    break;
                case 5:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.damagePercent = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.sequenceTime = source.ReadString();
                    break;
                // The numbers jump from 6 to 11, and later skip 7 to 10, 13 to 30 and 38. Any of
                // those numbers lands in the default case and is kept as extension data rather
                // than dropped.
                case 11:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.stolenCollectableId = source.ReadString();
                    break;
                case 12:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // ReadBoolean decodes a varint, where 0 is false and 1 is true.
                    instance.collectableWasStolen = source.ReadBoolean();
                    break;
                case 31:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackTrophiesEarned = source.ReadInt32();
                    break;
                case 32:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.defendTrophiesEarned = source.ReadInt32();
                    break;
                case 33:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackTrophiesBefore = source.ReadInt32();
                    break;
                case 34:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.defendTrophiesBefore = source.ReadInt32();
                    break;
                case 35:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackDonatedTroopsUsed = source.ReadBoolean();
                    break;
                case 36:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.defenceDonatedTroopsUsed = source.ReadBoolean();
                    break;
                case 37:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.castleDestroyed = source.ReadBoolean();
                    break;
                case 39:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // Repeated message field. The list taken from instance is filled in place.
                    // Each element is its own length-delimited sub-message carrying field number
                    // 39.
                    List<global::com.torvinex.panda.proto.BuildingTheftTO> stolenSolid = instance.stolenSolid;
                    if (stolenSolid == null) stolenSolid = new List<global::com.torvinex.panda.proto.BuildingTheftTO>();
                    // The do/while consumes one element per pass. TryReadFieldHeader(39) takes the
                    // next header only if it is also field 39, so a run of three consecutive
                    // field-39 entries yields three items in a single visit to this case. A
                    // field-39 entry that shows up after some other field re-enters the case and
                    // keeps appending.
                    do {
                        List<global::com.torvinex.panda.proto.BuildingTheftTO> localRefstolenSolid = stolenSolid;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. Because of this, the nested Read's own header loop stops at the
                        // element's end instead of running on into the parent's fields.
                        SubItemToken stolenSolidToken0 = ProtoReader.StartSubItem(source);
                        // Passing default (null) makes each element a fresh BuildingTheftTO rather
                        // than merging into an existing one.
                        global::com.torvinex.panda.proto.BuildingTheftTO stolenSolidVal0 = global::PersistenceSerializer.Read(default(global::com.torvinex.panda.proto.BuildingTheftTO), source);
                        // EndSubItem checks that the sub-item was fully consumed and restores the
                        // outer limit. It must follow the nested Read, or the outer loop would
                        // keep reading inside the element's byte range.
                        ProtoReader.EndSubItem(stolenSolidToken0, source);
                        localRefstolenSolid.Add(stolenSolidVal0);
                    } while (source.TryReadFieldHeader(39));
                    break;
                case 40:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // Same element-by-element pattern as field 39, but for field 40.
                    // TryReadFieldHeader(40) keeps the run going only while field-40 headers
                    // follow.
                    List<global::com.torvinex.panda.proto.BuildingTheftTO> stolenLiquid = instance.stolenLiquid;
                    if (stolenLiquid == null) stolenLiquid = new List<global::com.torvinex.panda.proto.BuildingTheftTO>();
                    do {
                        List<global::com.torvinex.panda.proto.BuildingTheftTO> localRefstolenLiquid = stolenLiquid;
                        SubItemToken stolenLiquidToken1 = ProtoReader.StartSubItem(source);
                        global::com.torvinex.panda.proto.BuildingTheftTO stolenLiquidVal1 = global::PersistenceSerializer.Read(default(global::com.torvinex.panda.proto.BuildingTheftTO), source);
                        ProtoReader.EndSubItem(stolenLiquidToken1, source);
                        localRefstolenLiquid.Add(stolenLiquidVal1);
                    } while (source.TryReadFieldHeader(40));
                    break;
                case 41:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // Single nested message. Unlike the list cases, the current trapsRemaining is
                    // passed in, so a second occurrence of field 41 merges into the object from
                    // the first rather than replacing it.
                    global::com.torvinex.panda.proto.TrapRemainingListTO trapsRemaining = instance.trapsRemaining;
                    SubItemToken trapsRemainingToken2 = ProtoReader.StartSubItem(source);
                    global::com.torvinex.panda.proto.TrapRemainingListTO trapsRemainingVal2 = global::PersistenceSerializer.Read(trapsRemaining, source);
                    ProtoReader.EndSubItem(trapsRemainingToken2, source);
                    // The field is replaced only by a non-null result. If the nested Read hands
                    // back null, the old trapsRemaining stays in place.
                    if (trapsRemainingVal2 != null) instance.trapsRemaining = trapsRemainingVal2;
                    break;
                case 42:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.replayID = source.ReadString();
                    break;
                case 43:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.revenged = source.ReadBoolean();
                    break;
                case 44:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // Repeated int32 that accepts both protobuf encodings of the same data.
                    List<int> buildingsDestroyed = instance.buildingsDestroyed;
                    if (buildingsDestroyed == null) buildingsDestroyed = new List<int>();
                    // Wire type String here means the packed form, with one header followed by a
                    // length-prefixed run of varints. For example, [3, 7] arrives as a single
                    // field-44 header, a length of 2, and then the bytes 03 07.
                    if (source.WireType == WireType.String) {
                        // Inside the packed block, HasSubValue reports whether any varint bytes
                        // remain before the sub-item limit. Values are appended until the block is
                        // used up, and EndSubItem then returns to the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) buildingsDestroyed.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                    } else {
                        // Unpacked form, where each value carries its own field-44 varint header.
                        // [3, 7] arrives as two header/value pairs, and both the loop and the
                        // TryReadFieldHeader(44) check take them in one visit.
                        do {
                            buildingsDestroyed.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(44));
                    }
                    break;
                case 45:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.contentVersion = source.ReadString();
                    break;
                case 46:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.clientVersion = source.ReadString();
                    break;
                case 47:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerClanId = source.ReadString();
                    break;
                case 48:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerClanName = source.ReadString();
                    break;
                case 49:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // Clan flag, merged into the existing attackerClanFlag in the same way as
                    // trapsRemaining. Only a non-null result replaces the field.
                    global::com.torvinex.panda.proto.ClanFlagSettingTO attackerClanFlag = instance.attackerClanFlag;
                    SubItemToken clanFlagToken3 = ProtoReader.StartSubItem(source);
                    global::com.torvinex.panda.proto.ClanFlagSettingTO clanFlagVal3 = global::PersistenceSerializer.Read(attackerClanFlag, source);
                    ProtoReader.EndSubItem(clanFlagToken3, source);
                    if (clanFlagVal3 != null) instance.attackerClanFlag = clanFlagVal3;
                    break;
                case 50:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.bonusTroopUsed = source.ReadBoolean();
                    break;
                case 51:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // Troop spending entries, read element by element as separate sub-messages
                    // under field 51, each starting from a fresh SpentTroopTypeTO.
                    List<global::com.torvinex.panda.proto.SpentTroopTypeTO> troopsSpent = instance.troopsSpent;
                    if (troopsSpent == null) troopsSpent = new List<global::com.torvinex.panda.proto.SpentTroopTypeTO>();
                    do {
                        List<global::com.torvinex.panda.proto.SpentTroopTypeTO> localReftroopsSpent = troopsSpent;
                        SubItemToken troopsSpentToken4 = ProtoReader.StartSubItem(source);
                        global::com.torvinex.panda.proto.SpentTroopTypeTO troopsSpentVal4 = global::PersistenceSerializer.Read(default(global::com.torvinex.panda.proto.SpentTroopTypeTO), source);
                        ProtoReader.EndSubItem(troopsSpentToken4, source);
                        localReftroopsSpent.Add(troopsSpentVal4);
                    } while (source.TryReadFieldHeader(51));
                    break;
                case 52:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackWarPointsEarned = source.ReadInt32();
                    break;
                case 53:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.defendWarPointsEarned = source.ReadInt32();
                    break;
                case 54:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackWarPointsBefore = source.ReadInt32();
                    break;
                case 55:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.defendWarPointsBefore = source.ReadInt32();
                    break;
                case 56:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // contentTime is the second 64-bit field, alongside attackTime. The remaining
                    // counters in this range are read as 32-bit values.
                    instance.contentTime = source.ReadInt64();
                    break;
                case 57:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.liquidStolenFromDefender = source.ReadInt32();
                    break;
                case 58:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.solidStolenFromDefender = source.ReadInt32();
                    break;
                case 59:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    // Defender and attacker hero damage use the same element type but separate
                    // field numbers, 59 and 60. Entries from one field never end up among those of
                    // the other.
                    List<global::com.torvinex.panda.proto.HeroDamageTO> defenderHeroDamage = instance.defenderHeroDamage;
                    if (defenderHeroDamage == null) defenderHeroDamage = new List<global::com.torvinex.panda.proto.HeroDamageTO>();
                    do {
                        List<global::com.torvinex.panda.proto.HeroDamageTO> localRefdefenderHeroDamage = defenderHeroDamage;
                        SubItemToken defenderHeroDamageToken5 = ProtoReader.StartSubItem(source);
                        global::com.torvinex.panda.proto.HeroDamageTO defenderHeroDamageVal5 = global::PersistenceSerializer.Read(default(global::com.torvinex.panda.proto.HeroDamageTO), source);
                        ProtoReader.EndSubItem(defenderHeroDamageToken5, source);
                        localRefdefenderHeroDamage.Add(defenderHeroDamageVal5);
                    } while (source.TryReadFieldHeader(59));
                    break;
                case 60:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    List<global::com.torvinex.panda.proto.HeroDamageTO> attackerHeroDamage = instance.attackerHeroDamage;
                    if (attackerHeroDamage == null) attackerHeroDamage = new List<global::com.torvinex.panda.proto.HeroDamageTO>();
                    do {
                        List<global::com.torvinex.panda.proto.HeroDamageTO> localRefattackerHeroDamage = attackerHeroDamage;
                        SubItemToken attackerHeroDamageToken6 = ProtoReader.StartSubItem(source);
                        global::com.torvinex.panda.proto.HeroDamageTO attackerHeroDamageVal6 = global::PersistenceSerializer.Read(default(global::com.torvinex.panda.proto.HeroDamageTO), source);
                        ProtoReader.EndSubItem(attackerHeroDamageToken6, source);
                        localRefattackerHeroDamage.Add(attackerHeroDamageVal6);
                    } while (source.TryReadFieldHeader(60));
                    break;
                case 61:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.defenderCastleLevel = source.ReadInt32();
                    break;
                case 62:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.territoryNodeId = source.ReadString();
                    break;
                case 63:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerSkillXpAfter = source.ReadInt32();
                    break;
                case 64:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerSkillXpBefore = source.ReadInt32();
                    break;
                case 65:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerSkillPointsBefore = source.ReadInt32();
                    break;
                case 66:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    instance.attackerSkillPointsAfter = source.ReadInt32();
                    break;
                // Any field number without a case, including the gaps noted above, is buffered
                // onto the instance as extension data. A matching AppendExtensionData call in a
                // Write method can then emit those fields again.
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        // A message with no fields at all never enters a case, so an object is created here. Read
        // therefore never returns null, even for a zero-length message.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTO(), source);
        return instance;
    }
    /// <summary>
    /// Writes a BattleResultTOList as a sequence of field-1 entries, one per BattleResultTO,
    /// followed by any kept extension data.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.BattleResultTOList instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact BattleResultTOList type is accepted. A subclass instance makes
        // ThrowUnexpectedSubtype throw before any bytes are written.
        if (((object)instance).GetType() != typeof(global::com.torvinex.panda.proto.BattleResultTOList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BattleResultTOList), ((object)instance).GetType());
        List<global::com.torvinex.panda.proto.BattleResultTO> battleResults = instance.battleResults;
        // A null list and an empty list both write no field-1 entries. Reading either back gives a
        // list object with no items.
        if (battleResults != null) {
            List<global::com.torvinex.panda.proto.BattleResultTO>.Enumerator enumeratorbattleResults0 = battleResults.GetEnumerator();
            while (enumeratorbattleResults0.MoveNext()) {
                global::com.torvinex.panda.proto.BattleResultTO battleResultsItem0 = enumeratorbattleResults0.Current;
                // Every item gets its own field-1 header with wire type String, which is the
                // unpacked repeated layout that case 1 of the list reader consumes with
                // TryReadFieldHeader(1).
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the writer can put the
                // item's byte length in front of its fields. The reader depends on that length
                // prefix in StartSubItem.
                SubItemToken battleResultsSubToken1 = ProtoWriter.StartSubItem(battleResultsItem0, dest);
                global::PersistenceSerializer.Write(battleResultsItem0, dest);
                ProtoWriter.EndSubItem(battleResultsSubToken1, dest);
            }
        }
        // Writes back unknown fields captured by the list reader's default case, so fields this
        // code does not know survive a read then write.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges a BattleResultTOList message into instance, creating it lazily on the first field or
    /// after the loop if the message is empty.
    /// </summary>
    private static global::com.torvinex.panda.proto.BattleResultTOList Read(global::com.torvinex.panda.proto.BattleResultTOList instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTOList(), source);
                    List<global::com.torvinex.panda.proto.BattleResultTO> battleResults = instance.battleResults;
                    if (battleResults == null) battleResults = new List<global::com.torvinex.panda.proto.BattleResultTO>();
                    do {
                        List<global::com.torvinex.panda.proto.BattleResultTO> localRefbattleResults = battleResults;
                        SubItemToken battleResultsToken0 = ProtoReader.StartSubItem(source);
                        // Each list element is read by the BattleResultTO overload above with a
                        // null start, so every item is a new object bounded by its own sub-item
                        // length.
                        global::com.torvinex.panda.proto.BattleResultTO battleResultsVal0 = global::PersistenceSerializer.Read(default(global::com.torvinex.panda.proto.BattleResultTO), source);
                        ProtoReader.EndSubItem(battleResultsToken0, source);
                        localRefbattleResults.Add(battleResultsVal0);
                    } while (source.TryReadFieldHeader(1));
                    break;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTOList(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleResultTOList(), source);
        return instance;
    }
    /// <summary>
    /// Writes a BattleStartAuditChange as up to four fields, 1 to 4, then any kept extension data.
    /// Passing a subclass throws through the same exact-type check used for the list.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.BattleStartAuditChange instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.panda.proto.BattleStartAuditChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BattleStartAuditChange), ((object)instance).GetType());
        string defenderClide = instance.defenderClide;
        // defenderClide is written whenever it is non-null, including an empty string, which
        // produces a header with a zero-length value.
        if (defenderClide != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(defenderClide, dest);
        }
        string territoryNodeId = instance.territoryNodeId;
        // territoryNodeId is skipped when it is null or empty. After a round trip, an empty value
        // therefore comes back as whatever the reading instance held for that field.
        if (territoryNodeId != null && territoryNodeId != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(territoryNodeId, dest);
        }
        // energyBefore and energyAfter are nested EnergyStateTO messages under fields 3 and 4. A
        // null state writes nothing and is left unchanged on read.
        global::com.torvinex.panda.proto.EnergyStateTO energyBefore = instance.energyBefore;
        if (energyBefore != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken energyBeforeSubToken1 = ProtoWriter.StartSubItem(energyBefore, dest);
            global::PersistenceSerializer.Write(energyBefore, dest);
            ProtoWriter.EndSubItem(energyBeforeSubToken1, dest);
        }
        global::com.torvinex.panda.proto.EnergyStateTO energyAfter = instance.energyAfter;
        if (energyAfter != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken energyAfterSubToken3 = ProtoWriter.StartSubItem(energyAfter, dest);
            global::PersistenceSerializer.Write(energyAfter, dest);
            ProtoWriter.EndSubItem(energyAfterSubToken3, dest);
        }
        // Writes back unknown fields gathered by the audit-change reader's default case.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges one BattleStartAuditChange message into instance. It follows the same lazy-creation
    /// and extension-data rules as the other readers, and it reads exactly the four field numbers
    /// that the Write overload emits.
    /// </summary>
    private static global::com.torvinex.panda.proto.BattleStartAuditChange Read(global::com.torvinex.panda.proto.BattleStartAuditChange instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
                case 1:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleStartAuditChange(), source);
                    instance.defenderClide = source.ReadString();
                    break;
                case 2:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleStartAuditChange(), source);
                    instance.territoryNodeId = source.ReadString();
                    break;
                case 3:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleStartAuditChange(), source);
                    // The existing energyBefore is passed to the nested Read, so repeated field-3
                    // entries merge into one EnergyStateTO. Only a non-null result is stored back.
                    global::com.torvinex.panda.proto.EnergyStateTO energyBefore = instance.energyBefore;
                    SubItemToken energyBeforeToken2 = ProtoReader.StartSubItem(source);
                    global::com.torvinex.panda.proto.EnergyStateTO energyBeforeVal2 = global::PersistenceSerializer.Read(energyBefore, source);
                    ProtoReader.EndSubItem(energyBeforeToken2, source);
                    if (energyBeforeVal2 != null) instance.energyBefore = energyBeforeVal2;
                    break;
                case 4:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleStartAuditChange(), source);
                    // Same merge rule as energyBefore, applied to field 4.
                    global::com.torvinex.panda.proto.EnergyStateTO energyAfter = instance.energyAfter;
                    SubItemToken energyAfterToken3 = ProtoReader.StartSubItem(source);
                    global::com.torvinex.panda.proto.EnergyStateTO energyAfterVal3 = global::PersistenceSerializer.Read(energyAfter, source);
                    ProtoReader.EndSubItem(energyAfterToken3, source);
                    if (energyAfterVal3 != null) instance.energyAfter = energyAfterVal3;
                    break;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleStartAuditChange(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        // Covers the zero-field message, so the caller always gets an object back.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.panda.proto.BattleStartAuditChange(), source);
        return instance;
    }
}

/*
 * Decodes a protocol-buffer message into a GlobalSettings instance, field by field, as one part of
 * the PersistenceSerializer type model. Read pulls field headers from a ProtoReader until it
 * returns zero. A switch on the field number sends each known field to a decoder for its declared
 * type: 32-bit or 64-bit integer, float, string, or a run of repeated strings. Any field number
 * the switch does not list is kept through AppendExtensionData, so it survives instead of being
 * lost. The target object is created only when it is first needed and is registered with the
 * reader through NoteObject. The method never returns null, so an empty message still yields a
 * fresh instance.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;
public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Merges the remaining fields of the current message into obj, or into a new GlobalSettings if
    /// obj is null, and returns that instance. The reader must be positioned just after the
    /// message's length prefix or group start, so ReadFieldHeader sees the first field of this
    /// message. A field that appears in the stream overwrites the matching member. A member whose
    /// field is absent keeps whatever value obj already had, so calling this on an existing object
    /// acts as a partial update. Passing null and an empty message gives a default-constructed
    /// instance.
    /// </summary>
    private static GlobalSettings Read(GlobalSettings obj, ProtoReader reader) {
        // Holds the field number from the most recent header; it is reused after the switch so
        // unmatched fields can be routed to extension data.
        int fieldNumber;
        // ReadFieldHeader decodes the next tag and returns the field number it carries, or zero at
        // the end of this message or stream. That zero is the only way out of the loop. For
        // example, tag byte 0x10 (field 2, varint) yields 2 and enters the switch; an exhausted
        // sub-message yields 0 and ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // Field numbers 1, 34 and 43, and anything above 187, have no case here; those headers
            // break out of the switch and fall through to the extension-data path below instead of
            // hitting a continue.
            switch (fieldNumber) {
    
                // seededPremium
                case 2:
                    // Every case starts with the same lazy allocation, so the instance exists
                    // before any member is written, even if this is the first field seen. Once obj
                    // is non-null the block is skipped, so at most one object is created per call.
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        // The new instance is registered with the reader before any member is
                        // assigned, and only then is it assigned to obj. The same
                        // create-register-assign order is kept in every case and after the loop.
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // ReadInt32 decodes according to the wire type recorded by the header just
                    // read. If field 2 appears twice, as 5 and then 9, the second assignment wins
                    // and seededPremium ends at 9.
                    obj.seededPremium = reader.ReadInt32();
                    // continue returns to the header loop and skips the extension-data code after
                    // the switch; without it every known field would also be appended as unknown
                    // data.
                    continue;
                
                // seededSolidRes
                case 3:
                    // Same lazy creation as above; this branch runs only when seededSolidRes is
                    // the first field in the message.
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // Stored as a 32-bit integer. A negative int32 written as a plain varint takes
                    // ten bytes on the wire, but it still decodes to the original value.
                    obj.seededSolidRes = reader.ReadInt32();
                    continue;
                
                // seededLiquidRes
                case 4:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // seededLiquidRes uses the same integer decoding as the two fields before it;
                    // a later duplicate of field 4 replaces the earlier value.
                    obj.seededLiquidRes = reader.ReadInt32();
                    continue;
                
                // battleResourceRatioStorage
                case 5:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // First float field: ReadSingle turns the fixed-width wire value into a float.
                    // The tag for field 5 with wire type 5 is (5 << 3) | 5 = 45, one byte 0x2D.
                    obj.battleResourceRatioStorage = reader.ReadSingle();
                    continue;
                
                // battleResourceRatioMine
                case 6:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // battleResourceRatioMine is read the same way as field 5, with no range
                    // check, so values such as negative numbers or NaN are stored as they are.
                    obj.battleResourceRatioMine = reader.ReadSingle();
                    continue;
                
                // timeSkipMin
                case 7:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // Fields 7 to 10 (timeSkipMin, timeSkipWeek, timeSkipDay, timeSkipHour) are
                    // all plain 32-bit integers, each assigned without validation.
                    obj.timeSkipMin = reader.ReadInt32();
                    continue;
                
                // timeSkipWeek
                case 8:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // timeSkipWeek is set independently of the other timeSkip fields; nothing here
                    // checks them against each other.
                    obj.timeSkipWeek = reader.ReadInt32();
                    continue;
                
                // timeSkipDay
                case 9:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // A message that carries only field 9 leaves timeSkipMin, timeSkipWeek and
                    // timeSkipHour at their existing or default values.
                    obj.timeSkipDay = reader.ReadInt32();
                    continue;
                
                // timeSkipHour
                case 10:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // Last of the timeSkip group; as in every scalar case, the value replaces
                    // whatever obj held before the call.
                    obj.timeSkipHour = reader.ReadInt32();
                    continue;
                
                // troopDeployDelay
                case 11:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // Fields 11 to 13 switch back to floats. troopDeployDelay takes the decoded
                    // single-precision value directly.
                    obj.troopDeployDelay = reader.ReadSingle();
                    continue;
                
                // troopDeployFrequency
                case 12:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // troopDeployFrequency is a float, so fractional values survive. A fixed32
                    // float field uses exactly four payload bytes after its tag.
                    obj.troopDeployFrequency = reader.ReadSingle();
                    continue;
                
                // troopDeployThreshold
                case 13:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // troopDeployThreshold is assigned with no comparison against the delay or
                    // frequency read just before.
                    obj.troopDeployThreshold = reader.ReadSingle();
                    continue;
                
                // honourRatingModifierDenominator
                case 14:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // honourRatingModifierDenominator is stored as read; a zero value is accepted
                    // here, because this method does no arithmetic with it.
                    obj.honourRatingModifierDenominator = reader.ReadSingle();
                    continue;
                
                // honourEarnedScalerConstant
                case 15:
                    // Field 15 is the last field whose tag fits in one byte; for field 16 onwards,
                    // (16 << 3) = 128 already needs a two-byte varint tag, which ReadFieldHeader
                    // handles transparently.
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // honourEarnedScalerConstant is a float, overwritten on each occurrence of
                    // field 15.
                    obj.honourEarnedScalerConstant = reader.ReadSingle();
                    continue;
                
                // honourEarnedScalerExponent
                case 16:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // honourEarnedScalerExponent sits under field 16, the first multi-byte tag;
                    // decoding of the value itself is unchanged.
                    obj.honourEarnedScalerExponent = reader.ReadSingle();
                    continue;
                
                // honourAttackWinMultiplier
                case 17:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // honourAttackWinMultiplier is another float read by ReadSingle with no
                    // clamping.
                    obj.honourAttackWinMultiplier = reader.ReadSingle();
                    continue;
                
                // honourAttackLossModifier
                case 18:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // honourAttackLossModifier closes the honour float group; like the others it
                    // keeps the last value seen in the stream.
                    obj.honourAttackLossModifier = reader.ReadSingle();
                    continue;
                
                // userInactivityReloadSecs
                case 19:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // userInactivityReloadSecs is read as a 32-bit integer; the number is stored
                    // exactly as decoded, with no conversion of units.
                    obj.userInactivityReloadSecs = reader.ReadInt32();
                    continue;
                
                // troopRequestBlockMinutes
                case 20:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // troopRequestBlockMinutes is another int32, stored as it arrives.
                    obj.troopRequestBlockMinutes = reader.ReadInt32();
                    continue;
                
                // troopRequestFeedExpiryMinutes
                case 21:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // troopRequestFeedExpiryMinutes is decoded by ReadInt32, independent of the
                    // block-minutes field above.
                    obj.troopRequestFeedExpiryMinutes = reader.ReadInt32();
                    continue;
                
                // maxLengthOfClanName
                case 22:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxLengthOfClanName is only stored here; no string length is checked against
                    // it in this method.
                    obj.maxLengthOfClanName = reader.ReadInt32();
                    continue;
                
                // maxMembersPerClan
                case 23:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxMembersPerClan is a plain integer assignment; zero or negative values are
                    // accepted unchanged.
                    obj.maxMembersPerClan = reader.ReadInt32();
                    continue;
                
                // maxEldersPerClan
                case 24:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxEldersPerClan is not compared with maxMembersPerClan; the two fields are
                    // read independently and in any order.
                    obj.maxEldersPerClan = reader.ReadInt32();
                    continue;
                
                // maxTroopDonation
                case 25:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxTroopDonation is an int32 with the usual last-occurrence-wins rule.
                    obj.maxTroopDonation = reader.ReadInt32();
                    continue;
                
                // emptyTileWalkCost
                case 26:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // emptyTileWalkCost is an integer, while the diagonal variant at field 95 is
                    // read separately; both are plain int32 assignments.
                    obj.emptyTileWalkCost = reader.ReadInt32();
                    continue;
                
                // wallCrossBaseCost
                case 27:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // wallCrossBaseCost is an integer, but its companion wallCrossCostPerHP at
                    // field 28 is a float, so the two use different wire encodings.
                    obj.wallCrossBaseCost = reader.ReadInt32();
                    continue;
                
                // wallCrossCostPerHP
                case 28:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // wallCrossCostPerHP is decoded as a float, unlike the integer base cost
                    // before it.
                    obj.wallCrossCostPerHP = reader.ReadSingle();
                    continue;
                
                // wallDeployabilityBoundary
                case 29:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // wallDeployabilityBoundary is a 32-bit integer written straight into obj.
                    obj.wallDeployabilityBoundary = reader.ReadInt32();
                    continue;
                
                // buildingDeployabilityBoundary
                case 30:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // buildingDeployabilityBoundary follows the same integer path as the wall
                    // boundary at field 29.
                    obj.buildingDeployabilityBoundary = reader.ReadInt32();
                    continue;
                
                // characterScaleFactor
                case 31:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // characterScaleFactor is a float; a stream that omits field 31 leaves the
                    // member at its existing value rather than resetting it.
                    obj.characterScaleFactor = reader.ReadSingle();
                    continue;
                
                // buildingScaleFactor
                case 32:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // buildingScaleFactor is a second float scale with the same decoding as field
                    // 31.
                    obj.buildingScaleFactor = reader.ReadSingle();
                    continue;
                
                // tileMapDeployableEdgeSize
                case 33:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // tileMapDeployableEdgeSize uses field 33. The next case is field 35, so field
                    // 34 has no case and goes to extension data.
                    obj.tileMapDeployableEdgeSize = reader.ReadInt32();
                    continue;
                
                // shortRangeMapThreshold
                case 35:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // shortRangeMapThreshold is field 35, an integer, read after the skipped
                    // number 34.
                    obj.shortRangeMapThreshold = reader.ReadInt32();
                    continue;
                
                // longRangeMapThreshold
                case 36:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // longRangeMapThreshold is an int32; nothing here enforces any ordering
                    // against the short-range value.
                    obj.longRangeMapThreshold = reader.ReadInt32();
                    continue;
                
                // preBattleTime
                case 37:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // preBattleTime is stored as a float, so it can hold fractional values.
                    obj.preBattleTime = reader.ReadSingle();
                    continue;
                
                // battleTime
                case 38:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // battleTime is the same float decoding as preBattleTime; each is set
                    // independently.
                    obj.battleTime = reader.ReadSingle();
                    continue;
                
                // resConvBase
                case 39:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // resConvBase is a float parameter, assigned unchanged from the decoded value.
                    obj.resConvBase = reader.ReadSingle();
                    continue;
                
                // resConvCo
                case 40:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // resConvCo is the second float of the resConv pair, read by ReadSingle like
                    // field 39.
                    obj.resConvCo = reader.ReadSingle();
                    continue;
                
                // attackCooldownLow
                case 41:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // attackCooldownLow is a float; no check against attackCooldownHigh is made
                    // here.
                    obj.attackCooldownLow = reader.ReadSingle();
                    continue;
                
                // attackCooldownHigh
                case 42:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // attackCooldownHigh is field 42. The next case is 44, so field 43 is routed
                    // to extension data.
                    obj.attackCooldownHigh = reader.ReadSingle();
                    continue;
                
                // clanWarBarMinPoints
                case 44:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // clanWarBarMinPoints is field 44, a 32-bit integer, the first case after the
                    // gap at 43.
                    obj.clanWarBarMinPoints = reader.ReadInt32();
                    continue;
                
                // modeSwitchNeedsCarpenter
                case 45:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // modeSwitchNeedsCarpenter is held as an int, not a bool, so any decoded
                    // integer is kept as-is rather than reduced to 0 or 1.
                    obj.modeSwitchNeedsCarpenter = reader.ReadInt32();
                    continue;
                
                // percentage1Star
                case 46:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // percentage1Star through percentage3Star (fields 46 to 48) are plain integers
                    // with no bound to a 0 to 100 range here.
                    obj.percentage1Star = reader.ReadInt32();
                    continue;
                
                // percentage2Star
                case 47:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // percentage2Star is read independently; the three star percentages are not
                    // checked for ascending order.
                    obj.percentage2Star = reader.ReadInt32();
                    continue;
                
                // percentage3Star
                case 48:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // percentage3Star completes the group with the same int32 decoding.
                    obj.percentage3Star = reader.ReadInt32();
                    continue;
                
                // starForCastle
                case 49:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // starForCastle is an integer assignment with the usual overwrite on repeat.
                    obj.starForCastle = reader.ReadInt32();
                    continue;
                
                // villagerStopAtBuildingTime
                case 50:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // villagerStopAtBuildingTime is decoded as a float.
                    obj.villagerStopAtBuildingTime = reader.ReadSingle();
                    continue;
                
                // baseNumVillagers
                case 51:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // baseNumVillagers is an int32 field set directly.
                    obj.baseNumVillagers = reader.ReadInt32();
                    continue;
                
                // buildingsPerVillager
                case 52:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // buildingsPerVillager is stored as read; a zero value is accepted, since no
                    // division happens in this method.
                    obj.buildingsPerVillager = reader.ReadInt32();
                    continue;
                
                // maxLengthOfVillageName
                case 53:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxLengthOfVillageName mirrors maxLengthOfClanName: an integer limit that is
                    // stored but not applied here.
                    obj.maxLengthOfVillageName = reader.ReadInt32();
                    continue;
                
                // aiStraightBias
                case 54:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // aiStraightBias is an integer, not a float, so it carries no fractional part.
                    obj.aiStraightBias = reader.ReadInt32();
                    continue;
                
                // aiContinueBias
                case 55:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // aiContinueBias uses the same int32 decoding as aiStraightBias.
                    obj.aiContinueBias = reader.ReadInt32();
                    continue;
                
                // postBattleDisplayDelay
                case 56:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // postBattleDisplayDelay is a float assigned directly.
                    obj.postBattleDisplayDelay = reader.ReadSingle();
                    continue;
                
                // abGroup
                case 57:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // abGroup is a 32-bit integer; later fields such as nodeAbGroup and
                    // lotteryPackAbGroup are separate members, each read by its own case.
                    obj.abGroup = reader.ReadInt32();
                    continue;
                
                // fakePvpNode
                case 58:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // First string field: ReadString decodes a length-delimited UTF-8 payload. The
                    // result is held in a local so it can be checked before it touches obj.
                    string fakePvpNode = reader.ReadString();
                    // The member is replaced only by a non-null string. An empty string is
                    // non-null, so a zero-length field 58 still overwrites an earlier value with
                    // "".
                    if (fakePvpNode != null) {
                        obj.fakePvpNode = fakePvpNode;
                    }
                    continue;
                
                // buyResourceTiers
                case 59:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // buyResourceTiers is kept as a single raw string; this method does not split
                    // or parse it.
                    string buyResourceTiers = reader.ReadString();
                    // Same null guard as field 58, so a null result leaves the previous
                    // buyResourceTiers unchanged.
                    if (buyResourceTiers != null) {
                        obj.buyResourceTiers = buyResourceTiers;
                    }
                    continue;
                
                // buyResourceMinimum
                case 60:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // buyResourceMinimum is a plain int32, unlike buyResourceTiers before it.
                    obj.buyResourceMinimum = reader.ReadInt32();
                    continue;
                
                // clanWarStartHonourPoint
                case 61:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // clanWarStartHonourPoint is an integer assignment.
                    obj.clanWarStartHonourPoint = reader.ReadInt32();
                    continue;
                
                // portalSpawnRate
                case 62:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // portalSpawnRate is a float stored without range checks.
                    obj.portalSpawnRate = reader.ReadSingle();
                    continue;
                
                // numberOfMapSections
                case 63:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // numberOfMapSections is an int32; it is not compared with bundledMapSections.
                    obj.numberOfMapSections = reader.ReadInt32();
                    continue;
                
                // bundledMapSections
                case 64:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // bundledMapSections is read independently of numberOfMapSections, so either
                    // one may arrive alone.
                    obj.bundledMapSections = reader.ReadInt32();
                    continue;
                
                // siegeTroops
                case 65:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // siegeTroops is a string, stored whole; any list structure inside it is left
                    // for other code to interpret.
                    string siegeTroops = reader.ReadString();
                    // The null guard keeps an existing siegeTroops value when ReadString yields
                    // null.
                    if (siegeTroops != null) {
                        obj.siegeTroops = siegeTroops;
                    }
                    continue;
                
                // siegeBuildingTroops
                case 66:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // siegeBuildingTroops follows the same string path as siegeTroops.
                    string siegeBuildingTroops = reader.ReadString();
                    // Only a non-null result overwrites; an empty payload writes "".
                    if (siegeBuildingTroops != null) {
                        obj.siegeBuildingTroops = siegeBuildingTroops;
                    }
                    continue;
                
                // siegeTroopMax
                case 67:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // siegeTroopMax is an integer, set straight from ReadInt32.
                    obj.siegeTroopMax = reader.ReadInt32();
                    continue;
                
                // siegeModeMinTime
                case 68:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // siegeModeMinTime is an int32; it is not compared against siegeModeMaxTime.
                    obj.siegeModeMinTime = reader.ReadInt32();
                    continue;
                
                // siegeModeMaxTime
                case 69:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // siegeModeMaxTime is the second bound of the pair, read in its own case.
                    obj.siegeModeMaxTime = reader.ReadInt32();
                    continue;
                
                // siegeBuff
                case 70:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // siegeBuff arrives as a string and is held in a local for the null check.
                    string siegeBuff = reader.ReadString();
                    // Same rule as every string field: null leaves the member alone, and any other
                    // value, including empty, replaces it.
                    if (siegeBuff != null) {
                        obj.siegeBuff = siegeBuff;
                    }
                    continue;
                
                // clideInStreamDownload
                case 71:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // clideInStreamDownload is read as a plain integer and stored without
                    // interpretation.
                    obj.clideInStreamDownload = reader.ReadInt32();
                    continue;
                
                // honourTransferCap
                case 72:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // honourTransferCap is a 32-bit integer assignment.
                    obj.honourTransferCap = reader.ReadInt32();
                    continue;
                
                // siegeEnabled
                case 73:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // siegeEnabled is stored as an int rather than a bool, so values other than 0
                    // and 1 pass through unchanged.
                    obj.siegeEnabled = reader.ReadInt32();
                    continue;
                
                // commsUpdateActivitySeconds
                case 74:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // commsUpdateActivitySeconds is a float, so fractional seconds are kept.
                    obj.commsUpdateActivitySeconds = reader.ReadSingle();
                    continue;
                
                // commsAuditFrameSeconds
                case 75:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // commsAuditFrameSeconds is another float read through ReadSingle.
                    obj.commsAuditFrameSeconds = reader.ReadSingle();
                    continue;
                
                // buildingLooksDestroyedHealth
                case 76:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // buildingLooksDestroyedHealth is decoded as a float and stored without
                    // clamping.
                    obj.buildingLooksDestroyedHealth = reader.ReadSingle();
                    continue;
                
                // logstashEnabled
                case 77:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // logstashEnabled is an integer flag; its companion logstashChannels at field
                    // 148 is a separate string field.
                    obj.logstashEnabled = reader.ReadInt32();
                    continue;
                
                // feedbackEnabled
                case 78:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // feedbackEnabled is stored as an int32 exactly as decoded.
                    obj.feedbackEnabled = reader.ReadInt32();
                    continue;
                
                // levelPopupsEnabled
                case 79:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // levelPopupsEnabled follows the same integer flag pattern as the two fields
                    // before it.
                    obj.levelPopupsEnabled = reader.ReadInt32();
                    continue;
                
                // knockbackNoMoveRatio
                case 80:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // knockbackNoMoveRatio is a float assignment.
                    obj.knockbackNoMoveRatio = reader.ReadSingle();
                    continue;
                
                // faqLink
                case 81:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // faqLink is a string, stored verbatim and never parsed here.
                    string faqLink = reader.ReadString();
                    // The member changes only when ReadString returns non-null.
                    if (faqLink != null) {
                        obj.faqLink = faqLink;
                    }
                    continue;
                
                // supportEmail
                case 82:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // supportEmail is a length-delimited string with the same null guard.
                    string supportEmail = reader.ReadString();
                    // A repeated field 82 replaces the earlier string; strings are not
                    // concatenated.
                    if (supportEmail != null) {
                        obj.supportEmail = supportEmail;
                    }
                    continue;
                
                // battleContentVersion
                case 83:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // battleContentVersion is stored as a string rather than a number, so no
                    // numeric comparison happens here.
                    string battleContentVersion = reader.ReadString();
                    // Same guard: null keeps the old version string, and "" replaces it.
                    if (battleContentVersion != null) {
                        obj.battleContentVersion = battleContentVersion;
                    }
                    continue;
                
                // forumFeedbackLink
                case 84:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // forumFeedbackLink is another verbatim string.
                    string forumFeedbackLink = reader.ReadString();
                    // Assigned only for a non-null result, as with every other string case.
                    if (forumFeedbackLink != null) {
                        obj.forumFeedbackLink = forumFeedbackLink;
                    }
                    continue;
                
                // retentionNotificationHours
                case 85:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // retentionNotificationHours is a float, so fractional hours are allowed.
                    obj.retentionNotificationHours = reader.ReadSingle();
                    continue;
                
                // resetHostConfigCache
                case 86:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // resetHostConfigCache is an integer assignment; this method takes no action
                    // on its value.
                    obj.resetHostConfigCache = reader.ReadInt32();
                    continue;
                
                // shakeChance
                case 87:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // shakeChance is the first of four float shake parameters (fields 87 to 90),
                    // each read by ReadSingle.
                    obj.shakeChance = reader.ReadSingle();
                    continue;
                
                // shakeTime
                case 88:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // shakeTime is set independently of the other shake fields.
                    obj.shakeTime = reader.ReadSingle();
                    continue;
                
                // shakePeriod
                case 89:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // shakePeriod is stored unchanged; a zero value is accepted here.
                    obj.shakePeriod = reader.ReadSingle();
                    continue;
                
                // shakeMagnitude
                case 90:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // shakeMagnitude closes the shake group with the same float decoding.
                    obj.shakeMagnitude = reader.ReadSingle();
                    continue;
                
                // deathKnockbackForce
                case 91:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // deathKnockbackForce is the first of the float death fields (91 to 94).
                    obj.deathKnockbackForce = reader.ReadSingle();
                    continue;
                
                // deathKnockbackTime
                case 92:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // deathKnockbackTime is a float read in its own case.
                    obj.deathKnockbackTime = reader.ReadSingle();
                    continue;
                
                // deathVertVel
                case 93:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // deathVertVel is decoded as a float.
                    obj.deathVertVel = reader.ReadSingle();
                    continue;
                
                // deathVertStop
                case 94:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // deathVertStop is the last of the death floats; each of the four keeps the
                    // last value seen.
                    obj.deathVertStop = reader.ReadSingle();
                    continue;
                
                // emptyTileDiagonalWalkCost
                case 95:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // emptyTileDiagonalWalkCost is an int32, the diagonal companion of
                    // emptyTileWalkCost at field 26.
                    obj.emptyTileDiagonalWalkCost = reader.ReadInt32();
                    continue;
                
                // recommendedTroopsForBattle
                case 96:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // recommendedTroopsForBattle is a 32-bit integer assignment.
                    obj.recommendedTroopsForBattle = reader.ReadInt32();
                    continue;
                
                // topUpTroopMultiplier
                case 97:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // topUpTroopMultiplier is a float, unlike the integer troop count just before
                    // it.
                    obj.topUpTroopMultiplier = reader.ReadSingle();
                    continue;
                
                // maxFeedItemCount
                case 98:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxFeedItemCount is an integer limit stored as read.
                    obj.maxFeedItemCount = reader.ReadInt32();
                    continue;
                
                // nodeAbGroup
                case 99:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // nodeAbGroup is a separate integer from abGroup at field 57.
                    obj.nodeAbGroup = reader.ReadInt32();
                    continue;
                
                // fbFriendsCap
                case 100:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // fbFriendsCap is an int32 stored unchanged.
                    obj.fbFriendsCap = reader.ReadInt32();
                    continue;
                
                // useClientResourceScaling
                case 101:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // useClientResourceScaling is held as an integer.
                    obj.useClientResourceScaling = reader.ReadInt32();
                    continue;
                
                // requiredBuildingForAlliance
                case 102:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // requiredBuildingForAlliance is a string, held in a local for the null check.
                    string requiredBuildingForAlliance = reader.ReadString();
                    // Only a non-null value replaces the stored name.
                    if (requiredBuildingForAlliance != null) {
                        obj.requiredBuildingForAlliance = requiredBuildingForAlliance;
                    }
                    continue;
                
                // recruitMaxHonour
                case 103:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // recruitMaxHonour is an int32 assignment.
                    obj.recruitMaxHonour = reader.ReadInt32();
                    continue;
                
                // recruitmentCapClanSize
                case 104:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // recruitmentCapClanSize is read as a float, though its neighbours in the
                    // recruitment group are integers.
                    obj.recruitmentCapClanSize = reader.ReadSingle();
                    continue;
                
                // recruitmentDurationMins
                case 105:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // recruitmentDurationMins is an integer.
                    obj.recruitmentDurationMins = reader.ReadInt32();
                    continue;
                
                // recruitmentCoolDownMins
                case 106:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // recruitmentCoolDownMins uses the same int32 decoding.
                    obj.recruitmentCoolDownMins = reader.ReadInt32();
                    continue;
                
                // recruitmentMessageCap
                case 107:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // recruitmentMessageCap closes the recruitment group as an integer.
                    obj.recruitmentMessageCap = reader.ReadInt32();
                    continue;
                
                // emptyToggleClearsPrompt
                case 108:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // emptyToggleClearsPrompt is stored as an int flag.
                    obj.emptyToggleClearsPrompt = reader.ReadInt32();
                    continue;
                
                // numberOfLoadingTips
                case 109:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // numberOfLoadingTips is a plain integer count.
                    obj.numberOfLoadingTips = reader.ReadInt32();
                    continue;
                
                // botDetectMinutes
                case 110:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // botDetectMinutes is an int32 assignment.
                    obj.botDetectMinutes = reader.ReadInt32();
                    continue;
                
                // phoneWorldZoomRange
                case 111:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // phoneWorldZoomRange is a string rather than a numeric pair, so any range
                    // syntax is left unparsed here.
                    string phoneWorldZoomRange = reader.ReadString();
                    // Assigned only when ReadString returns non-null.
                    if (phoneWorldZoomRange != null) {
                        obj.phoneWorldZoomRange = phoneWorldZoomRange;
                    }
                    continue;
                
                // tabletWorldZoomRange
                case 112:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // tabletWorldZoomRange is the tablet counterpart, with the same string
                    // handling.
                    string tabletWorldZoomRange = reader.ReadString();
                    // Same null guard as the phone range.
                    if (tabletWorldZoomRange != null) {
                        obj.tabletWorldZoomRange = tabletWorldZoomRange;
                    }
                    continue;
                
                // lowPerformanceDevices
                case 113:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // lowPerformanceDevices is one raw string, stored whole.
                    string lowPerformanceDevices = reader.ReadString();
                    // A null result keeps the existing device list string.
                    if (lowPerformanceDevices != null) {
                        obj.lowPerformanceDevices = lowPerformanceDevices;
                    }
                    continue;
                
                // textBuggedDevices
                case 114:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // textBuggedDevices follows the same string pattern.
                    string textBuggedDevices = reader.ReadString();
                    // A repeated field 114 replaces the earlier value rather than appending to it.
                    if (textBuggedDevices != null) {
                        obj.textBuggedDevices = textBuggedDevices;
                    }
                    continue;
                
                // lowPerformanceSpriteScale
                case 115:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // lowPerformanceSpriteScale is a float between string fields, read with
                    // ReadSingle.
                    obj.lowPerformanceSpriteScale = reader.ReadSingle();
                    continue;
                
                // lowMemoryDevices
                case 116:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // lowMemoryDevices is another raw device-list string.
                    string lowMemoryDevices = reader.ReadString();
                    // Only a non-null value is written.
                    if (lowMemoryDevices != null) {
                        obj.lowMemoryDevices = lowMemoryDevices;
                    }
                    continue;
                
                // warPointGainPercentages
                case 117:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // warPointGainPercentages is stored as a single string even though its name is
                    // plural; no splitting happens here.
                    string warPointGainPercentages = reader.ReadString();
                    // Same null guard as the other string fields.
                    if (warPointGainPercentages != null) {
                        obj.warPointGainPercentages = warPointGainPercentages;
                    }
                    continue;
                
                // warNumLeaders
                case 118:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // warNumLeaders is an int32.
                    obj.warNumLeaders = reader.ReadInt32();
                    continue;
                
                // warLeaderMultiplier
                case 119:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // warLeaderMultiplier is a float multiplier assigned directly.
                    obj.warLeaderMultiplier = reader.ReadSingle();
                    continue;
                
                // commsRetryEnabled
                case 120:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // commsRetryEnabled is an integer flag.
                    obj.commsRetryEnabled = reader.ReadInt32();
                    continue;
                
                // commsCommandTimeout
                case 121:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // commsCommandTimeout is an int32; this method only stores the timeout and
                    // never applies it.
                    obj.commsCommandTimeout = reader.ReadInt32();
                    continue;
                
                // commsAuditCommandTimeout
                case 122:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // commsAuditCommandTimeout is read independently of commsCommandTimeout.
                    obj.commsAuditCommandTimeout = reader.ReadInt32();
                    continue;
                
                // commsRPCTimeout
                case 123:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // commsRPCTimeout is a third integer timeout field.
                    obj.commsRPCTimeout = reader.ReadInt32();
                    continue;
                
                // newsFeedCastleLevel
                case 124:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // newsFeedCastleLevel is an int32 assignment.
                    obj.newsFeedCastleLevel = reader.ReadInt32();
                    continue;
                
                // commsWaitTime
                case 125:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // commsWaitTime is an integer, stored as decoded.
                    obj.commsWaitTime = reader.ReadInt32();
                    continue;
                
                // advancedPlayerRequirement
                case 126:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // advancedPlayerRequirement is a string, stored unparsed.
                    string advancedPlayerRequirement = reader.ReadString();
                    // A null result leaves the prior requirement string unchanged.
                    if (advancedPlayerRequirement != null) {
                        obj.advancedPlayerRequirement = advancedPlayerRequirement;
                    }
                    continue;
                
                // contentDiffCheckMins
                case 127:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // contentDiffCheckMins is a 32-bit integer.
                    obj.contentDiffCheckMins = reader.ReadInt32();
                    continue;
                
                // showDiamondConfirm
                case 128:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // showDiamondConfirm is stored as an int flag.
                    obj.showDiamondConfirm = reader.ReadInt32();
                    continue;
                
                // ignoredErrorCodes
                case 129:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // ignoredErrorCodes is one raw string, not a decoded list of numbers.
                    string ignoredErrorCodes = reader.ReadString();
                    // Only a non-null string replaces the stored codes.
                    if (ignoredErrorCodes != null) {
                        obj.ignoredErrorCodes = ignoredErrorCodes;
                    }
                    continue;
                
                // roomLeaderboardCacheSeconds
                case 130:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // roomLeaderboardCacheSeconds is an integer.
                    obj.roomLeaderboardCacheSeconds = reader.ReadInt32();
                    continue;
                
                // canBuyStarterPack
                case 131:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // canBuyStarterPack is held as an int.
                    obj.canBuyStarterPack = reader.ReadInt32();
                    continue;
                
                // maxPlayerPerTournamentRoom
                case 132:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxPlayerPerTournamentRoom is an int32 limit.
                    obj.maxPlayerPerTournamentRoom = reader.ReadInt32();
                    continue;
                
                // maxAuditCount
                case 133:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxAuditCount is an integer stored without bounds.
                    obj.maxAuditCount = reader.ReadInt32();
                    continue;
                
                // forceReplayMinutes
                case 134:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // forceReplayMinutes is a plain int32.
                    obj.forceReplayMinutes = reader.ReadInt32();
                    continue;
                
                // unthreadedNetwork
                case 135:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // unthreadedNetwork is decoded as a float rather than an integer flag, so
                    // fractional values are kept.
                    obj.unthreadedNetwork = reader.ReadSingle();
                    continue;
                
                // riskyFeatures
                case 136:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // riskyFeatures is a 32-bit integer.
                    obj.riskyFeatures = reader.ReadInt32();
                    continue;
                
                // staggeredHighLoadMillis
                case 137:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // First 64-bit field: ReadInt64 keeps values above 2147483647, for example
                    // 3000000000, which would not fit in an int.
                    obj.staggeredHighLoadMillis = reader.ReadInt64();
                    continue;
                
                // splitTestLocalNotifications
                case 138:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // splitTestLocalNotifications is a string, held in a local for the null check.
                    string splitTestLocalNotifications = reader.ReadString();
                    // Same guard as every string field.
                    if (splitTestLocalNotifications != null) {
                        obj.splitTestLocalNotifications = splitTestLocalNotifications;
                    }
                    continue;
                
                // onlineStatusActiveThreshold
                case 139:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // onlineStatusActiveThreshold is an int32.
                    obj.onlineStatusActiveThreshold = reader.ReadInt32();
                    continue;
                
                // onlineStatusIdleThreshold
                case 140:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // onlineStatusIdleThreshold is not compared with the active threshold; both
                    // are plain assignments.
                    obj.onlineStatusIdleThreshold = reader.ReadInt32();
                    continue;
                
                // allianceMemberActivitySteps
                case 141:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // allianceMemberActivitySteps is one raw string, stored whole.
                    string allianceMemberActivitySteps = reader.ReadString();
                    // Only a non-null value is written.
                    if (allianceMemberActivitySteps != null) {
                        obj.allianceMemberActivitySteps = allianceMemberActivitySteps;
                    }
                    continue;
                
                // lotteryPackAbGroup
                case 142:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // lotteryPackAbGroup is another integer group selector, separate from abGroup.
                    obj.lotteryPackAbGroup = reader.ReadInt32();
                    continue;
                
                // lotteryTimeInDays
                case 143:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // lotteryTimeInDays is an int32.
                    obj.lotteryTimeInDays = reader.ReadInt32();
                    continue;
                
                // viralOffersAbGroup
                case 144:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // viralOffersAbGroup is an integer assignment.
                    obj.viralOffersAbGroup = reader.ReadInt32();
                    continue;
                
                // troopSkipDiamondConfirmThreshold
                case 145:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // troopSkipDiamondConfirmThreshold is a 32-bit integer.
                    obj.troopSkipDiamondConfirmThreshold = reader.ReadInt32();
                    continue;
                
                // featuresEnabled
                case 146:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // Field 146 is the only repeated field. It starts from whatever list obj
                    // already holds, so strings from this message are appended after any existing
                    // entries rather than replacing them.
                    List<string> featuresEnabled = obj.featuresEnabled;
                    // When obj has no list yet, a fresh empty List is made to receive this run of
                    // strings.
                    if (featuresEnabled == null) {
                        featuresEnabled = new List<string>();
                    }
                    // The current field number is captured before any value is consumed.
                    // TryReadFieldHeader needs it to recognise the next header as another element
                    // of the same field.
                    int _fieldNumber146 = reader.FieldNumber;
                    // The do-while adds at least one string, since the header that led here
                    // already announced one. Duplicate strings are kept in order.
                    do {
                        featuresEnabled.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(_fieldNumber146));
                    continue;
                
                // inhibitHealthBarDurationSeconds
                case 147:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // inhibitHealthBarDurationSeconds is a float, read after the repeated-string
                    // run ends.
                    obj.inhibitHealthBarDurationSeconds = reader.ReadSingle();
                    continue;
                
                // logstashChannels
                case 148:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // logstashChannels is a single string, not a list like featuresEnabled.
                    string logstashChannels = reader.ReadString();
                    // Replaced only by a non-null result.
                    if (logstashChannels != null) {
                        obj.logstashChannels = logstashChannels;
                    }
                    continue;
                
                // stunSwayAmountInDeg
                case 149:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // stunSwayAmountInDeg is a float.
                    obj.stunSwayAmountInDeg = reader.ReadSingle();
                    continue;
                
                // stunSwaySpeedInDegPerSecond
                case 150:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // stunSwaySpeedInDegPerSecond uses the same float decoding.
                    obj.stunSwaySpeedInDegPerSecond = reader.ReadSingle();
                    continue;
                
                // supportEmailJp
                case 151:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // supportEmailJp is a separate member from supportEmail at field 82, with the
                    // same string handling.
                    string supportEmailJp = reader.ReadString();
                    // A null result keeps the existing value.
                    if (supportEmailJp != null) {
                        obj.supportEmailJp = supportEmailJp;
                    }
                    continue;
                
                // gcTimeoutNoCinta
                case 152:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // gcTimeoutNoCinta is an int32.
                    obj.gcTimeoutNoCinta = reader.ReadInt32();
                    continue;
                
                // gcTimeoutWithCinta
                case 153:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // gcTimeoutWithCinta is read independently of gcTimeoutNoCinta.
                    obj.gcTimeoutWithCinta = reader.ReadInt32();
                    continue;
                
                // solidRewardImage
                case 154:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // solidRewardImage is a string stored verbatim.
                    string solidRewardImage = reader.ReadString();
                    // Only a non-null value replaces it.
                    if (solidRewardImage != null) {
                        obj.solidRewardImage = solidRewardImage;
                    }
                    continue;
                
                // liquidRewardImage
                case 155:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // liquidRewardImage is the companion string with the same handling.
                    string liquidRewardImage = reader.ReadString();
                    // Same null guard.
                    if (liquidRewardImage != null) {
                        obj.liquidRewardImage = liquidRewardImage;
                    }
                    continue;
                
                // iceSuperEffectiveMultiplier
                case 156:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // iceSuperEffectiveMultiplier is a float.
                    obj.iceSuperEffectiveMultiplier = reader.ReadSingle();
                    continue;
                
                // extraIceSuperEffectiveDamage
                case 157:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // extraIceSuperEffectiveDamage is a separate float, not derived from the
                    // multiplier here.
                    obj.extraIceSuperEffectiveDamage = reader.ReadSingle();
                    continue;
                
                // activeTerritoryWarTemplateId
                case 158:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // activeTerritoryWarTemplateId is a string identifier, held in a local for the
                    // null check.
                    string activeTerritoryWarTemplateId = reader.ReadString();
                    // Assigned only when non-null; an empty id still overwrites.
                    if (activeTerritoryWarTemplateId != null) {
                        obj.activeTerritoryWarTemplateId = activeTerritoryWarTemplateId;
                    }
                    continue;
                
                // territoryWarStartUnixTime
                case 159:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // territoryWarStartUnixTime is a 64-bit integer, so values past the int32
                    // limit of 2147483647 are read without truncation.
                    obj.territoryWarStartUnixTime = reader.ReadInt64();
                    continue;
                
                // territoryWarEndUnixTime
                case 160:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // territoryWarEndUnixTime is also 64-bit; no check that it follows the start
                    // time is made here.
                    obj.territoryWarEndUnixTime = reader.ReadInt64();
                    continue;
                
                // warChestEnabled
                case 161:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // warChestEnabled is an int flag.
                    obj.warChestEnabled = reader.ReadInt32();
                    continue;
                
                // warChestCapSolid
                case 162:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // warChestCapSolid is an int32 cap.
                    obj.warChestCapSolid = reader.ReadInt32();
                    continue;
                
                // warChestCapLiquid
                case 163:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // warChestCapLiquid is read independently of the solid cap.
                    obj.warChestCapLiquid = reader.ReadInt32();
                    continue;
                
                // maxNotifications
                case 164:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxNotifications is an integer limit.
                    obj.maxNotifications = reader.ReadInt32();
                    continue;
                
                // heroRechargeSkipCostFactor
                case 165:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // heroRechargeSkipCostFactor is a float.
                    obj.heroRechargeSkipCostFactor = reader.ReadSingle();
                    continue;
                
                // deepLinkValidMacros
                case 166:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // deepLinkValidMacros is one raw string.
                    string deepLinkValidMacros = reader.ReadString();
                    // A null result keeps the existing value.
                    if (deepLinkValidMacros != null) {
                        obj.deepLinkValidMacros = deepLinkValidMacros;
                    }
                    continue;
                
                // conversionPayToSkipMultiplier
                case 167:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // conversionPayToSkipMultiplier is a float multiplier.
                    obj.conversionPayToSkipMultiplier = reader.ReadSingle();
                    continue;
                
                // maxLengthOfClanDescription
                case 168:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxLengthOfClanDescription is an int32 limit that is stored, not applied.
                    obj.maxLengthOfClanDescription = reader.ReadInt32();
                    continue;
                
                // maxLengthOfClanMOTD
                case 169:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxLengthOfClanMOTD follows the same integer pattern.
                    obj.maxLengthOfClanMOTD = reader.ReadInt32();
                    continue;
                
                // maxLengthOfClanURL
                case 170:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxLengthOfClanURL completes the clan text limits.
                    obj.maxLengthOfClanURL = reader.ReadInt32();
                    continue;
                
                // tapJoyVideoPayout
                case 171:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // tapJoyVideoPayout is an integer.
                    obj.tapJoyVideoPayout = reader.ReadInt32();
                    continue;
                
                // tapJoyVideoCap
                case 172:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // tapJoyVideoCap is a separate int32.
                    obj.tapJoyVideoCap = reader.ReadInt32();
                    continue;
                
                // tapJoyVideoAdABGroup
                case 173:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // tapJoyVideoAdABGroup is an integer group value.
                    obj.tapJoyVideoAdABGroup = reader.ReadInt32();
                    continue;
                
                // globalPackCooldownInMins
                case 174:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // globalPackCooldownInMins is an int32.
                    obj.globalPackCooldownInMins = reader.ReadInt32();
                    continue;
                
                // eventIndicatorABGroup
                case 175:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // eventIndicatorABGroup is an integer.
                    obj.eventIndicatorABGroup = reader.ReadInt32();
                    continue;
                
                // newsFeedABGroup
                case 176:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // newsFeedABGroup is read as a string, unlike the integer AB-group fields
                    // around it.
                    string newsFeedABGroup = reader.ReadString();
                    // Only a non-null value is written.
                    if (newsFeedABGroup != null) {
                        obj.newsFeedABGroup = newsFeedABGroup;
                    }
                    continue;
                
                // campCooldownSkipCostFactor
                case 177:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // campCooldownSkipCostFactor is a float.
                    obj.campCooldownSkipCostFactor = reader.ReadSingle();
                    continue;
                
                // globalChatFeatureFlagOverride
                case 178:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // globalChatFeatureFlagOverride is stored as an int.
                    obj.globalChatFeatureFlagOverride = reader.ReadInt32();
                    continue;
                
                // maxGlobalChatFeedItemCount
                case 179:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // maxGlobalChatFeedItemCount is a separate limit from maxFeedItemCount at
                    // field 98.
                    obj.maxGlobalChatFeedItemCount = reader.ReadInt32();
                    continue;
                
                // costToRespecPerSkillPoint
                case 180:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // costToRespecPerSkillPoint is an int32.
                    obj.costToRespecPerSkillPoint = reader.ReadInt32();
                    continue;
                
                // baseCostToRespecSkillPoints
                case 181:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // baseCostToRespecSkillPoints is read independently of the per-point cost.
                    obj.baseCostToRespecSkillPoints = reader.ReadInt32();
                    continue;
                
                // perksVersion
                case 182:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // perksVersion is an integer, unlike battleContentVersion, which is a string.
                    obj.perksVersion = reader.ReadInt32();
                    continue;
                
                // uiMaxImagesInCache
                case 183:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // uiMaxImagesInCache is an int32.
                    obj.uiMaxImagesInCache = reader.ReadInt32();
                    continue;
                
                // fyberABGroup
                case 184:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // fyberABGroup is an integer.
                    obj.fyberABGroup = reader.ReadInt32();
                    continue;
                
                // unityAdsIos
                case 185:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // unityAdsIos is a string stored verbatim.
                    string unityAdsIos = reader.ReadString();
                    // Replaced only by a non-null result.
                    if (unityAdsIos != null) {
                        obj.unityAdsIos = unityAdsIos;
                    }
                    continue;
                
                // unityAdsAndroid
                case 186:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // unityAdsAndroid is the Android counterpart with the same handling.
                    string unityAdsAndroid = reader.ReadString();
                    // Same null guard.
                    if (unityAdsAndroid != null) {
                        obj.unityAdsAndroid = unityAdsAndroid;
                    }
                    continue;
                
                // warChestCapPremium
                case 187:
                    if (obj == null) {
                        global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                        ProtoReader.NoteObject(tmp, reader);
                        obj = tmp;
                    }
                    // warChestCapPremium is field 187, the highest number with a case; any larger
                    // number goes to extension data.
                    obj.warChestCapPremium = reader.ReadInt32();
                    continue;
            }

            // Reached only for field numbers without a case. The object must exist before unknown
            // data can be attached, so it is created here if no known field has been seen yet.
            if (obj == null) {
                global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            // AppendExtensionData consumes the unknown field's payload and keeps it with obj. This
            // also advances the reader past the field, so the next ReadFieldHeader starts at the
            // following tag.
            reader.AppendExtensionData(obj);
        }
        // Covers a message with no fields at all, for example a zero-length sub-message. Without
        // this block a null obj would be returned.
        if (obj == null) {
            global::com.torvinex.panda.proto.GlobalSettings tmp = new global::com.torvinex.panda.proto.GlobalSettings();
            ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        // Returns the caller's instance when one was passed in; otherwise it returns the instance
        // created above.
        return obj;
    }

}

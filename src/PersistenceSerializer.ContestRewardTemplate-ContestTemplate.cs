/*
 * Converts contest configuration objects to and from the protobuf wire format using protobuf-net's
 * low-level ProtoReader and ProtoWriter. The reader for reward templates builds its object only
 * when the first field arrives, then fills one member per field number. The contest-status pair
 * turns the three enum members into the varints 0, 1 and 2 and back. The contest-template writer
 * emits fixed fields, then the nested reward list, then optional strings, and ends with any
 * extension data the object already holds. That keeps fields this code does not recognise through
 * a read-and-write cycle.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fills a ContestRewardTemplate from the reader's current message, or from a sub-item when the
    /// message is nested. It can add to an object passed in. When obj is null, it builds a new one
    /// on the first field. The result is never null: an empty message still gives a fresh instance.
    /// If a field number shows up twice, the later value overwrites the earlier one.
    /// </summary>
    private static global::com.torvinex.panda.proto.ContestRewardTemplate Read(global::com.torvinex.panda.proto.ContestRewardTemplate obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Each header it returns is the field number with the wire type already split off.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                // Every case repeats this lazy creation. The object then exists before any member
                // is set, whichever field comes first on the wire.
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    // Registers the new instance with the reader before any member is filled in.
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA = obj;
                string originalValue1 = reader.ReadString();
                // A string field is assigned only when ReadString gives a value, so a null result
                // leaves the member as it was. An empty string is still stored.
                if (originalValue1 != null) {
                    objA.id = originalValue1;
                }
                break;
            case 2:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA1 = obj;
                string originalValue2 = reader.ReadString();
                if (originalValue2 != null) {
                    objA1.rewardType = originalValue2;
                }
                break;
            case 3:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                // Numeric fields are assigned directly with no check. A field that never appears
                // keeps whatever value the object already had.
                obj.pointsThreshold = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA2 = obj;
                string originalValue3 = reader.ReadString();
                if (originalValue3 != null) {
                    objA2.rewardObject = originalValue3;
                }
                break;
            case 5:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA3 = obj;
                string originalValue4 = reader.ReadString();
                if (originalValue4 != null) {
                    objA3.contestId = originalValue4;
                }
                break;
            // No case handles field number 6. A field 6 on the wire falls to the default branch
            // and is kept as extension data, not dropped.
            case 7:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA4 = obj;
                string originalValue5 = reader.ReadString();
                if (originalValue5 != null) {
                    objA4.baseSprite = originalValue5;
                }
                break;
            case 8:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA5 = obj;
                string originalValue6 = reader.ReadString();
                if (originalValue6 != null) {
                    objA5.rewardNameKey = originalValue6;
                }
                break;
            case 9:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA6 = obj;
                string originalValue7 = reader.ReadString();
                if (originalValue7 != null) {
                    objA6.rewardDescKey = originalValue7;
                }
                break;
            case 10:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA7 = obj;
                string originalValue8 = reader.ReadString();
                if (originalValue8 != null) {
                    objA7.rewardImage = originalValue8;
                }
                break;
            case 11:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                obj.rewardQuantity = reader.ReadInt32();
                break;
            case 12:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                obj.rewardTimeDays = reader.ReadInt32();
                break;
            case 13:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                global::com.torvinex.panda.proto.ContestRewardTemplate objA8 = obj;
                string originalValue9 = reader.ReadString();
                if (originalValue9 != null) {
                    objA8.leaderboardPositionRange = originalValue9;
                }
                break;
            case 14:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                obj.claimTimeExpiryDays = reader.ReadInt32();
                break;
            // For unknown field numbers, AppendExtensionData stores the field's raw bytes on the
            // object. A later write can then emit them again.
            default:
                if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
                {
                    obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        // This runs when the stream held no fields at all, for example a zero-length sub-item. The
        // caller still gets a non-null, default-valued object.
        if(obj == default(global::com.torvinex.panda.proto.ContestRewardTemplate))
        {
            obj = new global::com.torvinex.panda.proto.ContestRewardTemplate();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a ContestStatusTO as field 1 with the varint wire type. The wire value is fixed per
    /// member, not taken from the enum's underlying number. For example, CSInProgress becomes the
    /// tag byte 0x08, which is (1 &lt;&lt; 3) | 0, followed by 0x01.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ContestStatusTO obj, ProtoWriter writer)
    {
        // The header is written before the value is checked. A value outside the three members
        // reaches the exception only after the header is already in the output.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if(obj == global::com.torvinex.panda.proto.ContestStatusTO.CSNotStarted) {
            ProtoWriter.WriteInt32(0, writer);
        } else if(obj == global::com.torvinex.panda.proto.ContestStatusTO.CSInProgress) {
            ProtoWriter.WriteInt32(1, writer);
        } else if(obj == global::com.torvinex.panda.proto.ContestStatusTO.CSFinished) {
            ProtoWriter.WriteInt32(2, writer);
        } else {
            // Any ContestStatusTO value other than the three listed members, such as one made by
            // casting an integer, ends the write with an exception.
            ProtoWriter.ThrowEnumException(writer, obj);
        }
    }

    /// <summary>
    /// Turns a varint back into ContestStatusTO, the reverse of the mapping in the writer. The
    /// caller must already have read the field header, because this method reads only the value.
    /// </summary>
    private static global::com.torvinex.panda.proto.ContestStatusTO Read(global::com.torvinex.panda.proto.ContestStatusTO obj, ProtoReader reader)
    {
        global::com.torvinex.panda.proto.ContestStatusTO value;
        // Here 0, 1 and 2 map to CSNotStarted, CSInProgress and CSFinished. A stored 1 therefore
        // reads back as CSInProgress, whatever number the enum itself gives that member.
        int num0 = reader.ReadInt32();
        switch(num0) {
            case 0:
                value = global::com.torvinex.panda.proto.ContestStatusTO.CSNotStarted;
                break;
            case 1:
                value = global::com.torvinex.panda.proto.ContestStatusTO.CSInProgress;
                break;
            case 2:
                value = global::com.torvinex.panda.proto.ContestStatusTO.CSFinished;
                break;
            default:
                // An unknown number, such as 3, raises an exception through the reader.
                reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ContestStatusTO), num0);
                // This assignment is reached only if the call above returns. It exists so that
                // value is definitely assigned before the return.
                value = default(global::com.torvinex.panda.proto.ContestStatusTO);
                break;
        }
        return value;
    }

    /// <summary>
    /// Writes a ContestTemplate field by field in ascending field-number order. Fields 2 to 6 are
    /// always written. Most strings from field 9 onward are left out when null or empty, and field
    /// 52 is left out when it is zero. Field 23 is never written.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ContestTemplate obj, ProtoWriter writer)
    {
        // Only the exact ContestTemplate type may pass through here. An instance of a derived type
        // triggers ThrowUnexpectedSubtype instead of silently losing its extra members.
        if(((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.ContestTemplate))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ContestTemplate), ((object)obj).GetType());
        string valueA0 = obj.id;
        // The id and contestType strings are skipped only when null. An empty string is still
        // written, as a zero-length field.
        if(valueA0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(valueA0, writer);
        }
        // The two long fields are written even when zero. A value of 0 costs two bytes: the tag
        // 0x10 for field 2, and then 0x00.
        long valueA1 = obj.registrationStart;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(valueA1, writer);
        long valueA2 = obj.registrationEnd;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(valueA2, writer);
        // The three int fields are also always written. Under the protobuf varint rules a negative
        // int32 is sign-extended and takes ten bytes.
        int valueA3 = obj.durationMinutes;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(valueA3, writer);
        int valueA4 = obj.preContestMinutes;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(valueA4, writer);
        int valueA5 = obj.postContestMinutes;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(valueA5, writer);
        string valueA6 = obj.contestType;
        if(valueA6 != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(valueA6, writer);
        }
        List<global::com.torvinex.panda.proto.ContestRewardTemplate> list0 = obj.rewards;
        // A null rewards list writes nothing for field 8. An empty list has the same result.
        // Otherwise each element becomes its own field 8 entry, in list order.
        if(list0 != null)
            for (int num0 = 0; num0 < list0.Count; num0++)
            {
                global::com.torvinex.panda.proto.ContestRewardTemplate item0 = list0[num0];
                // Field 8 uses the length-delimited wire type, so its tag is (8 << 3) | 2 = 66.
                // The reward's bytes follow inside a length-prefixed block.
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                // StartSubItem opens the length-delimited block and EndSubItem closes it with the
                // token. Between them, the ContestRewardTemplate overload of Write puts the
                // reward's own fields inside the block. The three calls must stay paired in this
                // order.
                SubItemToken token0 = ProtoWriter.StartSubItem(item0, writer);
                global::PersistenceSerializer.Write(item0, writer);
                ProtoWriter.EndSubItem(token0, writer);
            }
        string valueA7 = obj.contestIconTxt;
        // From here on, string fields are left out for both null and empty text. A reader that
        // gets no such field leaves the member at whatever value it had before. So an empty string
        // read back may turn into null or a default.
        if(valueA7 != null && valueA7 != "") {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(valueA7, writer);
        }
        string valueA8 = obj.contestIconPoints;
        if(valueA8 != null && valueA8 != "") {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(valueA8, writer);
        }
        string valueA9 = obj.contestIconTab;
        if(valueA9 != null && valueA9 != "") {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(valueA9, writer);
        }
        string valueA10 = obj.comingSoonHeader;
        if(valueA10 != null && valueA10 != "") {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(valueA10, writer);
        }
        string valueA11 = obj.comingSoonBody;
        if(valueA11 != null && valueA11 != "") {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(valueA11, writer);
        }
        string valueA12 = obj.ComingSoonGraphic;
        if(valueA12 != null && valueA12 != "") {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(valueA12, writer);
        }
        string valueA13 = obj.infoHeader;
        if(valueA13 != null && valueA13 != "") {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(valueA13, writer);
        }
        string valueA14 = obj.infoBody;
        if(valueA14 != null && valueA14 != "") {
            // Field numbers of 16 and above need a two-byte tag. For example, field 16 with the
            // string wire type is 130, which is written as 0x82 0x01.
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(valueA14, writer);
        }
        string valueA15 = obj.infoGraphic;
        if(valueA15 != null && valueA15 != "") {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString(valueA15, writer);
        }
        string valueA16 = obj.declareHeader;
        if(valueA16 != null && valueA16 != "") {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(valueA16, writer);
        }
        string valueA17 = obj.declareBody;
        if(valueA17 != null && valueA17 != "") {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            ProtoWriter.WriteString(valueA17, writer);
        }
        string valueA18 = obj.declareGraphic;
        if(valueA18 != null && valueA18 != "") {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteString(valueA18, writer);
        }
        string valueA19 = obj.mapNodePosition;
        if(valueA19 != null && valueA19 != "") {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            ProtoWriter.WriteString(valueA19, writer);
        }
        string valueA20 = obj.mapNodeIcon;
        if(valueA20 != null && valueA20 != "") {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            ProtoWriter.WriteString(valueA20, writer);
        }
        // The field number jumps from 22 to 24 here. Nothing in this method writes field 23.
        string valueA21 = obj.mapNodeDisplayCondition;
        if(valueA21 != null && valueA21 != "") {
            ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
            ProtoWriter.WriteString(valueA21, writer);
        }
        string valueA22 = obj.name;
        if(valueA22 != null && valueA22 != "") {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            ProtoWriter.WriteString(valueA22, writer);
        }
        string valueA23 = obj.leaderboardText;
        if(valueA23 != null && valueA23 != "") {
            ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
            ProtoWriter.WriteString(valueA23, writer);
        }
        string valueA24 = obj.leaderboardGraphic;
        if(valueA24 != null && valueA24 != "") {
            ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
            ProtoWriter.WriteString(valueA24, writer);
        }
        string valueA25 = obj.pushPrefixContestStarted;
        if(valueA25 != null && valueA25 != "") {
            ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
            ProtoWriter.WriteString(valueA25, writer);
        }
        string valueA26 = obj.overHeader;
        if(valueA26 != null && valueA26 != "") {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            ProtoWriter.WriteString(valueA26, writer);
        }
        string valueA27 = obj.overBody;
        if(valueA27 != null && valueA27 != "") {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            ProtoWriter.WriteString(valueA27, writer);
        }
        string valueA28 = obj.postPopupGraphic;
        if(valueA28 != null && valueA28 != "") {
            ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
            ProtoWriter.WriteString(valueA28, writer);
        }
        string valueA29 = obj.sideBarTabIcon;
        if(valueA29 != null && valueA29 != "") {
            ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
            ProtoWriter.WriteString(valueA29, writer);
        }
        string valueA30 = obj.victoryHeader;
        if(valueA30 != null && valueA30 != "") {
            ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
            ProtoWriter.WriteString(valueA30, writer);
        }
        string valueA31 = obj.victoryBody;
        if(valueA31 != null && valueA31 != "") {
            ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
            ProtoWriter.WriteString(valueA31, writer);
        }
        string valueA32 = obj.victorySubHeader;
        if(valueA32 != null && valueA32 != "") {
            ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
            ProtoWriter.WriteString(valueA32, writer);
        }
        string valueA33 = obj.postSideGraphic;
        if(valueA33 != null && valueA33 != "") {
            ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
            ProtoWriter.WriteString(valueA33, writer);
        }
        string valueA34 = obj.inContestGraphic;
        if(valueA34 != null && valueA34 != "") {
            ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
            ProtoWriter.WriteString(valueA34, writer);
        }
        string valueA35 = obj.enrolledGraphic;
        if(valueA35 != null && valueA35 != "") {
            ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
            ProtoWriter.WriteString(valueA35, writer);
        }
        string valueA36 = obj.contestRewardRequired;
        if(valueA36 != null && valueA36 != "") {
            ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
            ProtoWriter.WriteString(valueA36, writer);
        }
        string valueA37 = obj.newsFeedRef;
        if(valueA37 != null && valueA37 != "") {
            ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
            ProtoWriter.WriteString(valueA37, writer);
        }
        string valueA38 = obj.loseTextKey;
        if(valueA38 != null && valueA38 != "") {
            ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
            ProtoWriter.WriteString(valueA38, writer);
        }
        string valueA39 = obj.welcomeTitle;
        if(valueA39 != null && valueA39 != "") {
            ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
            ProtoWriter.WriteString(valueA39, writer);
        }
        string valueA40 = obj.welcomeSubtitle;
        if(valueA40 != null && valueA40 != "") {
            ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
            ProtoWriter.WriteString(valueA40, writer);
        }
        string valueA41 = obj.rewardsToShow;
        if(valueA41 != null && valueA41 != "") {
            ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
            ProtoWriter.WriteString(valueA41, writer);
        }
        string valueA42 = obj.leaderboardSuffix;
        if(valueA42 != null && valueA42 != "") {
            ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
            ProtoWriter.WriteString(valueA42, writer);
        }
        string valueA43 = obj.showGlobalLeaderboard;
        if(valueA43 != null && valueA43 != "") {
            ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
            ProtoWriter.WriteString(valueA43, writer);
        }
        string valueA44 = obj.shortName;
        if(valueA44 != null && valueA44 != "") {
            ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
            ProtoWriter.WriteString(valueA44, writer);
        }
        string valueA45 = obj.explainKey;
        if(valueA45 != null && valueA45 != "") {
            ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
            ProtoWriter.WriteString(valueA45, writer);
        }
        string valueA46 = obj.roomLeaderboardGraphic;
        if(valueA46 != null && valueA46 != "") {
            ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
            ProtoWriter.WriteString(valueA46, writer);
        }
        string valueA47 = obj.preContestHudCountdownText;
        if(valueA47 != null && valueA47 != "") {
            ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
            ProtoWriter.WriteString(valueA47, writer);
        }
        string valueA48 = obj.protectionControlName;
        if(valueA48 != null && valueA48 != "") {
            ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
            ProtoWriter.WriteString(valueA48, writer);
        }
        int valueA49 = obj.rewardDurationMinutes;
        // Field 52 is the only integer that is skipped when zero. Its tag, (52 << 3) | 0 = 416, is
        // the varint 0xA0 0x03, so a non-zero value costs at least three bytes.
        if(valueA49 != 0) {
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
            ProtoWriter.WriteInt32(valueA49, writer);
        }
        string valueA50 = obj.enrollContestHudCountdownText;
        if(valueA50 != null && valueA50 != "") {
            ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
            ProtoWriter.WriteString(valueA50, writer);
        }
        string valueA51 = obj.territoryId;
        // territoryId is the highest-numbered field written, 54. Any field numbered above it that
        // the object carries can only come from extension data.
        if(valueA51 != null && valueA51 != "") {
            ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
            ProtoWriter.WriteString(valueA51, writer);
        }
        // Extension data goes last, after all known fields. Unknown fields picked up when the
        // object was read are written back here, so they keep their own field numbers in the
        // output.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}

/*
 * Converts several clan and clan-tournament message types to and from the protobuf wire format, as
 * static members of the PersistenceSerializer type model. Each Read method loops over field
 * headers until the reader reports the end of the current message or sub-item, and dispatches on
 * the field number. It creates the target object on the first field and registers it with the
 * reader, and it keeps unrecognized fields as extension data. Nested messages are read by calling
 * the matching Read overload between StartSubItem and EndSubItem. Each Write method first rejects
 * subclasses, then emits fields in ascending number order, and finally appends any extension data
 * kept from an earlier read, so unknown fields survive a decode-encode round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a ClanTO, merging into instance when one is passed and otherwise creating one.
    /// Fields 2–4, 9–12, 15–19 and 22 are 32-bit varints, and 20 and 100 are 64-bit varints. Fields
    /// 1, 7 and 21 are strings, 5 is the repeated member list, and 6, 8, 13 and 14 are nested
    /// messages. Any other number, including 23 to 99 and anything above 100, is stored as
    /// extension data. A later occurrence of a scalar field overwrites the value from an earlier
    /// one.
    /// </summary>
    private static global::com.torvinex.panda.proto.ClanTO Read(global::com.torvinex.panda.proto.ClanTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left, which
        // ends the loop. Every branch below consumes exactly one field's value before continuing,
        // so the reader is always positioned on the next header.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Field 1 is handled by the else branch of this test; the nested ifs check the
            // remaining numbers one by one. A new field needs its own branch ahead of the final
            // extension-data fallback, or it will silently land in extension data.
            if (num != 1)
            {
                if (num == 2)
                {
                    // Every branch repeats this lazy creation, so an object is built only when a
                    // field actually arrives. NoteObject registers the new object with the reader
                    // before its value is read, as protobuf-net's reference tracking expects.
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // ReadInt32 decodes the varint as a signed 32-bit value. For example, the
                    // bytes 0x10 0x2A (field 2, wire type 0, value 42) set xp to 42.
                    instance.xp = source.ReadInt32();
                    continue;
                }
                if (num == 3)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.level = source.ReadInt32();
                    continue;
                }
                if (num == 4)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.trophies = source.ReadInt32();
                    continue;
                }
                if (num == 5)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Members arrive as one length-delimited field 5 entry per ClanMemberTO. The
                    // list is taken from the instance, and a fresh list is created when that is
                    // null.
                    List<global::com.torvinex.panda.proto.ClanMemberTO> members = instance.members;
                    if (members == null)
                    {
                        members = new List<global::com.torvinex.panda.proto.ClanMemberTO>();
                    }
                    // The current field number is kept so the do-while below can keep consuming
                    // entries only while the next header also carries field 5.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.torvinex.panda.proto.ClanMemberTO> list = members;
                        // StartSubItem reads the length prefix and limits the reader to this
                        // member's bytes. The nested Read is given null, so each entry becomes a
                        // new ClanMemberTO rather than merging into an existing one. EndSubItem
                        // closes that limit so that reading resumes in the enclosing ClanTO
                        // message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.panda.proto.ClanMemberTO member = global::PersistenceSerializer.Read((global::com.torvinex.panda.proto.ClanMemberTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(member);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (num == 6)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::com.torvinex.panda.proto.ClanTO clan = instance;
                    // The existing clanSettings object is handed to the nested Read. Fields
                    // arriving in several field 6 chunks are therefore merged into the same object
                    // instead of each chunk replacing it.
                    global::com.torvinex.panda.proto.ClanSettingsTO settings = instance.clanSettings;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    settings = global::PersistenceSerializer.Read(settings, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The returned object is stored only when non-null, so a null result leaves
                    // the previous clanSettings in place.
                    if (settings != null)
                    {
                        clan.clanSettings = settings;
                        continue;
                    }
                    continue;
                }
                else if (num == 7)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Strings use wire type 2, a length prefix followed by UTF-8 bytes. The value
                    // is stored only when ReadString returns non-null, so an existing name is not
                    // overwritten with null.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.name = text;
                        continue;
                    }
                    continue;
                }
                if (num == 8)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::com.torvinex.panda.proto.ClanTO clan = instance;
                    // This uses the same merge pattern as clanSettings: the current
                    // clanRecruitment is passed in, and the returned object is stored back only
                    // when it is non-null.
                    global::com.torvinex.panda.proto.ClanRecruitmentTO recruitment = instance.clanRecruitment;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    recruitment = global::PersistenceSerializer.Read(recruitment, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (recruitment != null)
                    {
                        clan.clanRecruitment = recruitment;
                        continue;
                    }
                    continue;
                }
                else if (num == 9)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Fields 9 to 12 are plain 32-bit varint counters. No range check is applied,
                    // so a negative value is stored exactly as decoded.
                    instance.warsFought = source.ReadInt32();
                    continue;
                }
                else if (num == 10)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.warsWon = source.ReadInt32();
                    continue;
                }
                else if (num == 11)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.warStreak = source.ReadInt32();
                    continue;
                }
                else if (num == 12)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.warBestStreak = source.ReadInt32();
                    continue;
                }
                else if (num == 13)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::com.torvinex.panda.proto.ClanTO clan = instance;
                    // The current contest is passed in, so repeated field 13 chunks merge into it,
                    // and the result is kept only when it is non-null.
                    global::com.torvinex.panda.proto.ContestTO contest = instance.contest;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    contest = global::PersistenceSerializer.Read(contest, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (contest != null)
                    {
                        clan.contest = contest;
                        continue;
                    }
                    continue;
                }
                else if (num == 14)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    global::com.torvinex.panda.proto.ClanTO clan = instance;
                    // The current warChest is merged in the same way for field 14, with a non-null
                    // result replacing the stored reference.
                    global::com.torvinex.panda.proto.WarChestTO warChest = instance.warChest;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    warChest = global::PersistenceSerializer.Read(warChest, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (warChest != null)
                    {
                        clan.warChest = warChest;
                        continue;
                    }
                    continue;
                }
                else if (num == 15)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // totalCastleLevel (field 15) is read independently of
                    // totalWeightedCastleLevel (field 22). Neither value is derived from the other
                    // here.
                    instance.totalCastleLevel = source.ReadInt32();
                    continue;
                }
                else if (num == 16)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The territory-war counters in fields 16 to 19 follow the same 32-bit varint
                    // pattern as the war counters in 9 to 12.
                    instance.territoryWarsFought = source.ReadInt32();
                    continue;
                }
                else if (num == 17)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.territoryWarsWon = source.ReadInt32();
                    continue;
                }
                else if (num == 18)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.territoryWarStreak = source.ReadInt32();
                    continue;
                }
                else if (num == 19)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.territoryWarBestStreak = source.ReadInt32();
                    continue;
                }
                else if (num == 20)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // tournamentScore is read with ReadInt64, so scores above 2147483647 keep
                    // their full value.
                    instance.tournamentScore = source.ReadInt64();
                    continue;
                }
                else if (num == 21)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The string in field 21 follows the same non-null rule as the other text
                    // fields.
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        instance.tournamentId = text2;
                        continue;
                    }
                    continue;
                }
                else if (num == 22)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 22 is the last field in the contiguous 1–22 run. Any number from 23 up
                    // to 99 falls through to the extension-data code below.
                    instance.totalWeightedCastleLevel = source.ReadInt32();
                    continue;
                }
                else
                {
                    // Field 100 stands apart from the 1–22 run. Its header needs two varint bytes,
                    // 0xA0 0x06, because 100 << 3 = 800 does not fit in seven bits. lastUpdateTime
                    // is decoded as a 64-bit varint.
                    if (num == 100)
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        instance.lastUpdateTime = source.ReadInt64();
                        continue;
                    }
                    // An unknown field still requires an instance, because the extension data is
                    // attached to the object itself.
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // AppendExtensionData copies the raw field into the instance's extension
                    // store, so a writer that calls AppendExtensionData can emit it again
                    // unchanged.
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            else
            {
                if (instance == null)
                {
                    global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Field 1 (id) is the only number excluded by the outer num != 1 test, and it is
                // read as a string with the usual non-null rule.
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.id = text3;
                    continue;
                }
                continue;
            }
        }
        // A zero-length message still yields a new ClanTO. Every path assigns instance, so this
        // method never returns null, even when it was called with null.
        if (instance == null)
        {
            global::com.torvinex.panda.proto.ClanTO created = new global::com.torvinex.panda.proto.ClanTO();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a ClanTotalCastleLevelChangeTO. The exact-type check goes through
    /// ThrowUnexpectedSubtype for any subclass, since only the declared fields are written.
    /// castleLevel goes out as field 2, and no field 1 exists. For castleLevel 7 the output is 0x10
    /// 0x07, followed by any retained extension data.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO), value.GetType());
        }
        int castleLevel = value.castleLevel;
        // The field is written unconditionally, so a zero level still costs two bytes (0x10 0x00).
        // Under the protobuf int32 encoding, a negative level is sign-extended to a ten-byte
        // varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(castleLevel, dest);
        // Emits the fields that the matching Read stored for unknown numbers, so they survive a
        // decode-encode round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes the message written above. Field 2 sets castleLevel, every other number goes to
    /// extension data, and the result is never null, even for an empty message.
    /// </summary>
    private static global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO Read(global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 2)
            {
                if (instance == null)
                {
                    global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO created = new global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                instance.castleLevel = source.ReadInt32();
                continue;
            }
            if (instance == null)
            {
                global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO created = new global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // Unknown numbers reach this line without a continue, and the loop moves on after they
            // are stored as extension data.
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO created = new global::com.torvinex.panda.proto.ClanTotalCastleLevelChangeTO();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a clan tournament end notification. The two strings are skipped only when null, so
    /// an empty string is still sent as a zero-length field. position and score are always written.
    /// With both strings null, position 3 and score 120 encode as 0x18 0x03 0x20 0x78.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO), value.GetType());
        }
        // Only null is skipped here. An empty clanTournamentId still writes header 0x0A and length
        // 0x00.
        if (value.clanTournamentId != null)
        {
            string clanTournamentId = value.clanTournamentId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(clanTournamentId, dest);
        }
        if (value.rewardId != null)
        {
            string rewardId = value.rewardId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(rewardId, dest);
        }
        // position and score have no default check, so zero values are emitted explicitly as 0x18
        // 0x00 and 0x20 0x00.
        int position = value.position;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(position, dest);
        int score = value.score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(score, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Mirrors the writer above: field 1 is clanTournamentId, 2 is rewardId, 3 is position and 4 is
    /// score, and other numbers go to extension data. A field missing from the stream leaves the
    /// passed instance's value, or the new object's default, unchanged.
    /// </summary>
    private static global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO Read(global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO created = new global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // rewardId is replaced only by a non-null string, following the same rule as
                    // the other string branches.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.rewardId = text;
                        continue;
                    }
                    continue;
                }
                if (num == 3)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO created = new global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // position and score are plain 32-bit varints, and a repeated field 3 or 4
                    // overwrites the earlier value.
                    instance.position = source.ReadInt32();
                    continue;
                }
                if (num == 4)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO created = new global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.score = source.ReadInt32();
                    continue;
                }
                if (instance == null)
                {
                    global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO created = new global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // Unrecognized fields are stored on the instance rather than discarded.
                source.AppendExtensionData(instance);
                continue;
            }
            else
            {
                if (instance == null)
                {
                    global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO created = new global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                string text2 = source.ReadString();
                if (text2 != null)
                {
                    instance.clanTournamentId = text2;
                    continue;
                }
                continue;
            }
        }
        // As in the other readers, the method returns a fresh object instead of null when the
        // stream holds no fields.
        if (instance == null)
        {
            global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO created = new global::com.torvinex.panda.proto.ClanTournamentEndNotificationTO();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a clan tournament reward template, writing each field only when it differs from its
    /// default. id is skipped only when null, other strings are skipped when null or empty, and
    /// integers are skipped when zero. Because omitted fields leave the receiving object's value
    /// untouched on read, a zero amount and an unset one look identical on the wire. Fields go out
    /// in order from 1 to 14, followed by extension data.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ClanTournamentRewardTemplate value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.panda.proto.ClanTournamentRewardTemplate))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ClanTournamentRewardTemplate), value.GetType());
        }
        // id uses the looser null-only rule that applies to field 1 in every writer here that has
        // one, so an empty id is still sent.
        if (value.id != null)
        {
            string id = value.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        // The shared text local is reused for each optional string test. The property is read
        // again for the actual write.
        string text = value.clanTournamentId;
        if (text != null && text.Length != 0)
        {
            string clanTournamentId = value.clanTournamentId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(clanTournamentId, dest);
        }
        // leaderboardPositionRange is sent as a single string. Nothing here parses or validates
        // its contents.
        text = value.leaderboardPositionRange;
        if (text != null && text.Length != 0)
        {
            string leaderboardPositionRange = value.leaderboardPositionRange;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(leaderboardPositionRange, dest);
        }
        // Zero amounts are skipped. For example, rewardSolid 0 and rewardLiquid 500 emit only
        // field 5, as 0x28 0xF4 0x03.
        int rewardSolid = value.rewardSolid;
        if (rewardSolid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(rewardSolid, dest);
        }
        int rewardLiquid = value.rewardLiquid;
        if (rewardLiquid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(rewardLiquid, dest);
        }
        int rewardGas = value.rewardGas;
        if (rewardGas != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(rewardGas, dest);
        }
        int rewardPremium = value.rewardPremium;
        if (rewardPremium != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(rewardPremium, dest);
        }
        // buildingIds and tokenIds are single string fields, not repeated fields. Any structure
        // inside them passes through untouched.
        text = value.buildingIds;
        if (text != null && text.Length != 0)
        {
            string buildingIds = value.buildingIds;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(buildingIds, dest);
        }
        text = value.tokenIds;
        if (text != null && text.Length != 0)
        {
            string tokenIds = value.tokenIds;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tokenIds, dest);
        }
        // The name key, description key and image (fields 10 to 12) follow the same
        // skip-when-empty rule as the other strings.
        text = value.rewardNameKey;
        if (text != null && text.Length != 0)
        {
            string rewardNameKey = value.rewardNameKey;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(rewardNameKey, dest);
        }
        text = value.rewardDescKey;
        if (text != null && text.Length != 0)
        {
            string rewardDescKey = value.rewardDescKey;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(rewardDescKey, dest);
        }
        text = value.rewardImage;
        if (text != null && text.Length != 0)
        {
            string rewardImage = value.rewardImage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(rewardImage, dest);
        }
        // A claimTimeExpiryDays of zero is not written, so a reader keeps whatever value its
        // object already had.
        int claimTimeExpiryDays = value.claimTimeExpiryDays;
        if (claimTimeExpiryDays != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(claimTimeExpiryDays, dest);
        }
        // rewardGold takes field 14 after claimTimeExpiryDays, which keeps the output in ascending
        // field order. Its header is the single byte 0x70.
        int rewardGold = value.rewardGold;
        if (rewardGold != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(rewardGold, dest);
        }
        // Any fields kept from an earlier read are written after field 14.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes the reward template. Field 1 is id, fields 2, 3 and 8 to 12 are strings, and fields
    /// 4 to 7, 13 and 14 are 32-bit integers; other numbers go into extension data. Because the
    /// writer omits defaults, a missing field leaves the passed instance's value, or the new
    /// object's default, unchanged.
    /// </summary>
    private static global::com.torvinex.panda.proto.ClanTournamentRewardTemplate Read(global::com.torvinex.panda.proto.ClanTournamentRewardTemplate instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num == 2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The string branches keep the earlier value when ReadString yields null.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.clanTournamentId = text;
                        continue;
                    }
                    continue;
                }
                else if (num == 3)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        instance.leaderboardPositionRange = text2;
                        continue;
                    }
                    continue;
                }
                else if (num == 4)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The reward amounts in fields 4 to 7 and 14 are read as signed 32-bit values
                    // with no range check.
                    instance.rewardSolid = source.ReadInt32();
                    continue;
                }
                else if (num == 5)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.rewardLiquid = source.ReadInt32();
                    continue;
                }
                else if (num == 6)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.rewardGas = source.ReadInt32();
                    continue;
                }
                else if (num == 7)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.rewardPremium = source.ReadInt32();
                    continue;
                }
                else if (num == 8)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text3 = source.ReadString();
                    if (text3 != null)
                    {
                        instance.buildingIds = text3;
                        continue;
                    }
                    continue;
                }
                else if (num == 9)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text4 = source.ReadString();
                    if (text4 != null)
                    {
                        instance.tokenIds = text4;
                        continue;
                    }
                    continue;
                }
                else if (num == 10)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text5 = source.ReadString();
                    if (text5 != null)
                    {
                        instance.rewardNameKey = text5;
                        continue;
                    }
                    continue;
                }
                else if (num == 11)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text6 = source.ReadString();
                    if (text6 != null)
                    {
                        instance.rewardDescKey = text6;
                        continue;
                    }
                    continue;
                }
                else if (num == 12)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text7 = source.ReadString();
                    if (text7 != null)
                    {
                        instance.rewardImage = text7;
                        continue;
                    }
                    continue;
                }
                else if (num == 13)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // claimTimeExpiryDays is stored exactly as decoded. No unit conversion happens
                    // here.
                    instance.claimTimeExpiryDays = source.ReadInt32();
                    continue;
                }
                else if (num == 14)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    instance.rewardGold = source.ReadInt32();
                    continue;
                }
                if (instance == null)
                {
                    global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // This is reached for every number outside 1 to 14. The raw field is kept on the
                // instance so it can be written back later.
                source.AppendExtensionData(instance);
                continue;
            }
            else
            {
                if (instance == null)
                {
                    global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                string text8 = source.ReadString();
                if (text8 != null)
                {
                    instance.id = text8;
                    continue;
                }
                continue;
            }
        }
        // The method returns a new template for a zero-length message, so the result is never
        // null.
        if (instance == null)
        {
            global::com.torvinex.panda.proto.ClanTournamentRewardTemplate created = new global::com.torvinex.panda.proto.ClanTournamentRewardTemplate();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a clan tournament template. id is written whenever it is non-null. startTime and
    /// endTime are always written as 64-bit varints in fields 2 and 3. The five descriptive strings
    /// in fields 4 to 8 are written only when non-empty. Extension data follows last.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ClanTournamentTemplate value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.panda.proto.ClanTournamentTemplate))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ClanTournamentTemplate), value.GetType());
        }
        if (value.id != null)
        {
            string id = value.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        // startTime has no default check, so a zero value still appears on the wire as 0x10 0x00.
        long startTime = value.startTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(startTime, dest);
        // No ordering between startTime and endTime is checked; both are written exactly as given,
        // in field 3 with header 0x18.
        long epochSecond = value.endTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(epochSecond, dest);
        // Unlike id, these strings are also skipped when empty, so an empty trackedAveId and a
        // null one encode identically.
        string text = value.trackedAveId;
        if (text != null && text.Length != 0)
        {
            string trackedAveId = value.trackedAveId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(trackedAveId, dest);
        }
        text = value.nameKey;
        if (text != null && text.Length != 0)
        {
            string nameKey = value.nameKey;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(nameKey, dest);
        }
        text = value.descKey;
        if (text != null && text.Length != 0)
        {
            string descKey = value.descKey;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(descKey, dest);
        }
        text = value.sideImage;
        if (text != null && text.Length != 0)
        {
            string sideImage = value.sideImage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(sideImage, dest);
        }
        // tournamentType is written as a free-form string. Nothing here restricts it to particular
        // values.
        text = value.tournamentType;
        if (text != null && text.Length != 0)
        {
            string tournamentType = value.tournamentType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tournamentType, dest);
        }
        // Fields kept from an earlier read are appended after field 8, so unknown template data
        // survives a round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}

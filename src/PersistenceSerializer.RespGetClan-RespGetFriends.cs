/*
 * Serializes and deserializes eight response messages as protobuf, with one Write and one Read
 * overload per type on the shared TypeModel partial class. Write emits each set field as a tag and
 * payload. It nests child messages as length-prefixed sub-items by calling the Write overload for
 * the child's type, then re-emits any unknown fields kept from an earlier read. Read loops over
 * field headers until the reader reports the end of the current message, creates the target lazily
 * and registers it with NoteObject, and fills known fields. Unrecognised fields go to extension
 * data, so Write can send them back out. Every nested Read or Write must sit between StartSubItem
 * and EndSubItem so that the child is limited to its own length.
 */
using global::System;
using global::com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes each non-null child message as a length-delimited field, using field numbers 1, 3 and
    /// 4; nothing is ever written under number 2.
    /// </summary>
    private static void Write(RespGetClan obj, global::ProtoBuf.ProtoWriter writer)
    {
        // A derived instance is rejected through ThrowUnexpectedSubtype instead of being written
        // as if it were exactly this type.
        if (obj.GetType() != typeof(RespGetClan))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetClan), obj.GetType());
        global::com.torvinex.panda.proto.ClanTO clan = obj.clan;
        // A null child is left off the wire entirely; when read back, the absent field leaves
        // whatever value the target already holds.
        if (clan != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // StartSubItem reserves room for the length prefix, and EndSubItem fills it in once
            // the child's bytes are written, so each token must go back to its own EndSubItem
            // before the next field starts.
            global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(clan, writer);
            // Overload resolution picks the ClanTO serializer in this partial class; the same
            // applies to the ClanWarTO and TerritoryWarTO calls below.
            Write(clan, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        global::com.torvinex.panda.proto.ClanWarTO clanwar = obj.clanwar;
        if (clanwar != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(clanwar, writer);
            Write(clanwar, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
        }
        global::com.torvinex.panda.proto.TerritoryWarTO territoryWar = obj.territoryWar;
        if (territoryWar != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(territoryWar, writer);
            Write(territoryWar, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }

        // Re-emits the fields that the default branch of Read stored as extension data, so values
        // this model has no case for survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges the stream into obj, or into a new instance when obj is null, and returns it; the
    /// final check ensures a non-null result even for an empty message.
    /// </summary>
    private static RespGetClan Read(RespGetClan obj, global::ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the stream or, inside a StartSubItem scope, at
        // the end of the current sub-item, which is what ends this loop.
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                // The target is created only when the first field arrives and is registered with
                // the reader through NoteObject before any child is read into it.
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClan(), reader);
                RespGetClan target1 = obj;
                // The existing clan is passed in, so a second field 1 merges into the same ClanTO
                // instead of starting over; the child Read builds a new one when it is null.
                global::com.torvinex.panda.proto.ClanTO clan = obj.clan; global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp1 = Read(clan, reader); global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                // Assigning the result back is what attaches a newly built child when the field
                // was previously null.
                if (tmp1 != null) target1.clan = tmp1;
                continue;
            case 3:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClan(), reader);
                RespGetClan target3 = obj;
                global::com.torvinex.panda.proto.ClanWarTO clanwar = obj.clanwar; global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp3 = Read(clanwar, reader); global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                if (tmp3 != null) target3.clanwar = tmp3;
                continue;
            case 4:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClan(), reader);
                RespGetClan target4 = obj;
                global::com.torvinex.panda.proto.TerritoryWarTO territoryWar = obj.territoryWar; global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp5 = Read(territoryWar, reader); global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                if (tmp5 != null) target4.territoryWar = tmp5;
                continue;
            default:
                // Any field number without a case, including 2, is kept on obj as extension data
                // instead of being dropped.
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClan(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        // Reached when the message carried no fields at all, for example a zero-length sub-item,
        // so the caller still gets an object.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClan(), reader);
        return obj;
    }

    private static void Write(RespGetClanLeaderboard obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RespGetClanLeaderboard))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetClanLeaderboard), obj.GetType());
        var tmp0 = obj.topClans;
        // Each entry becomes its own field-1 record; a null list and an empty list both write
        // nothing, so they look the same to a reader.
        if (tmp0 != null) foreach (var tmp1 in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static RespGetClanLeaderboard Read(RespGetClanLeaderboard obj, global::ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanLeaderboard(), reader);
                // Reading starts from the list already on obj, so new entries are appended after
                // any that are present.
                var tmp0_list = obj.topClans;
                if (tmp0_list == null) tmp0_list = new System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanLeaderboardTO>();
                // The current field number is saved so that the loop below can keep consuming
                // entries while the next header repeats it.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Each element is read starting from null, so every entry is a fresh
                    // ClanLeaderboardTO rather than a merge into an existing one.
                    var tmp2 = tmp0_list; global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp1 = Read((global::com.torvinex.panda.proto.ClanLeaderboardTO)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    tmp2.Add(tmp1);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanLeaderboard(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanLeaderboard(), reader);
        return obj;
    }

    private static void Write(RespGetClanTournamentLeaderboard obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RespGetClanTournamentLeaderboard))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetClanTournamentLeaderboard), obj.GetType());
        var tmp0 = obj.clanTournamentId;
        // Only null is skipped here, so an empty clanTournamentId is still sent as a zero-length
        // field 1, whereas currentPlayerClanId below skips both null and empty.
        if (tmp0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp0, writer);
        }

        var tmp1 = obj.topClans;
        if (tmp1 != null) foreach (var tmp2 in tmp1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, writer);
                Write(tmp2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }

        var tmp3 = obj.currentPlayerClanId;
        if (tmp3 != null && tmp3 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp3, writer);
        }

        var tmp5 = obj.currentPlayerClanScore;
        // Zero is the default and is left off the wire; reading a message without field 4 keeps
        // the target's current value, which for a new object is 0.
        if (tmp5 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            // A negative value written as an Int32 varint takes ten bytes, the same as a negative
            // 64-bit value.
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, writer);
        }

        var tmp7 = obj.currentPlayerClanPosition;
        if (tmp7 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static RespGetClanTournamentLeaderboard Read(RespGetClanTournamentLeaderboard obj, global::ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderboard(), reader);
                RespGetClanTournamentLeaderboard target1 = obj;
                // A null from ReadString leaves the previous value untouched; otherwise a repeated
                // field 1 overwrites it.
                var tmp5 = reader.ReadString(); if (tmp5 != null) target1.clanTournamentId = tmp5;
                continue;
            case 2:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderboard(), reader);
                var tmp0_list = obj.topClans;
                if (tmp0_list == null) tmp0_list = new System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanLeaderboardTO>();
                int fieldNumber = reader.FieldNumber;
                do
                {
                    var tmp2 = tmp0_list; global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp1 = Read((global::com.torvinex.panda.proto.ClanLeaderboardTO)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    tmp2.Add(tmp1);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            case 3:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderboard(), reader);
                RespGetClanTournamentLeaderboard target3 = obj;
                var tmp9 = reader.ReadString(); if (tmp9 != null) target3.currentPlayerClanId = tmp9;
                continue;
            case 4:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderboard(), reader);
                // Scalar fields are assigned directly, so if field 4 appears twice, the last value
                // read wins.
                obj.currentPlayerClanScore = reader.ReadInt32(); continue;
            case 5:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderboard(), reader);
                obj.currentPlayerClanPosition = reader.ReadInt32(); continue;
            default:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderboard(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderboard(), reader);
        return obj;
    }

    /// <summary>
    /// Carries the same kind of data as the tournament leaderboard without the list, but the field
    /// numbers shift (score is 3, position is 4), both strings skip empty values, and the score is
    /// 64-bit.
    /// </summary>
    private static void Write(RespGetClanTournamentLeaderBoardPosition obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RespGetClanTournamentLeaderBoardPosition))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetClanTournamentLeaderBoardPosition), obj.GetType());
        var tmp0 = obj.clanTournamentId;
        if (tmp0 != null && tmp0 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp0, writer);
        }

        var tmp1 = obj.currentPlayerClanId;
        if (tmp1 != null && tmp1 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp1, writer);
        }

        var tmp2 = obj.currentPlayerClanScore;
        // The score is an Int64 here but an Int32 in the leaderboard message, so a value such as
        // 3000000000 can be written here but could not be held by the 32-bit field.
        if (tmp2 != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp2, writer);
        }

        var tmp4 = obj.currentPlayerClanPosition;
        if (tmp4 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static RespGetClanTournamentLeaderBoardPosition Read(RespGetClanTournamentLeaderBoardPosition obj, global::ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderBoardPosition(), reader);
                RespGetClanTournamentLeaderBoardPosition target1 = obj;
                var tmp2 = reader.ReadString(); if (tmp2 != null) target1.clanTournamentId = tmp2;
                continue;
            case 2:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderBoardPosition(), reader);
                RespGetClanTournamentLeaderBoardPosition target2 = obj;
                var tmp5 = reader.ReadString(); if (tmp5 != null) target2.currentPlayerClanId = tmp5;
                continue;
            case 3:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderBoardPosition(), reader);
                // ReadInt64 pairs with the WriteInt64 for field 3; the position stays 32-bit on
                // both sides.
                obj.currentPlayerClanScore = reader.ReadInt64(); continue;
            case 4:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderBoardPosition(), reader);
                obj.currentPlayerClanPosition = reader.ReadInt32(); continue;
            default:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderBoardPosition(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClanTournamentLeaderBoardPosition(), reader);
        return obj;
    }

    /// <summary>
    /// Uses the same repeated-message pattern as topClans, with FacebookClideTO entries under field
    /// 1 and no other known fields.
    /// </summary>
    private static void Write(RespGetClidesByFacebook obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RespGetClidesByFacebook))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetClidesByFacebook), obj.GetType());
        var tmp0 = obj.clides;
        if (tmp0 != null) foreach (var tmp1 in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static RespGetClidesByFacebook Read(RespGetClidesByFacebook obj, global::ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClidesByFacebook(), reader);
                var tmp0_list = obj.clides;
                if (tmp0_list == null) tmp0_list = new System.Collections.Generic.List<global::com.torvinex.panda.proto.FacebookClideTO>();
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Each FacebookClideTO is read inside its own sub-item scope, so a short or
                    // malformed entry cannot consume bytes that belong to the next header.
                    var tmp2 = tmp0_list; global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp1 = Read((global::com.torvinex.panda.proto.FacebookClideTO)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    tmp2.Add(tmp1);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClidesByFacebook(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetClidesByFacebook(), reader);
        return obj;
    }

    /// <summary>
    /// The wire layout matches RespGetClanLeaderboard exactly, with repeated ClanLeaderboardTO
    /// under field 1, so bytes from either message parse as the other.
    /// </summary>
    private static void Write(RespGetContestLeaderboard obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RespGetContestLeaderboard))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetContestLeaderboard), obj.GetType());
        var tmp0 = obj.topClans;
        if (tmp0 != null) foreach (var tmp1 in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static RespGetContestLeaderboard Read(RespGetContestLeaderboard obj, global::ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetContestLeaderboard(), reader);
                var tmp0_list = obj.topClans;
                if (tmp0_list == null) tmp0_list = new System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanLeaderboardTO>();
                int fieldNumber = reader.FieldNumber;
                do
                {
                    var tmp2 = tmp0_list; global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp1 = Read((global::com.torvinex.panda.proto.ClanLeaderboardTO)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    tmp2.Add(tmp1);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetContestLeaderboard(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetContestLeaderboard(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each FriendClanTO in clans as a separate length-delimited field 1, followed by any
    /// stored extension data.
    /// </summary>
    private static void Write(RespGetFriendClans obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RespGetFriendClans))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetFriendClans), obj.GetType());
        var tmp0 = obj.clans;
        if (tmp0 != null) foreach (var tmp1 in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static RespGetFriendClans Read(RespGetFriendClans obj, global::ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetFriendClans(), reader);
                var tmp0_list = obj.clans;
                if (tmp0_list == null) tmp0_list = new System.Collections.Generic.List<global::com.torvinex.panda.proto.FriendClanTO>();
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Every entry is read from null into a new FriendClanTO before being appended
                    // to the list.
                    var tmp2 = tmp0_list; global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp1 = Read((global::com.torvinex.panda.proto.FriendClanTO)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    tmp2.Add(tmp1);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetFriendClans(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetFriendClans(), reader);
        return obj;
    }

    /// <summary>
    /// Same repeated pattern, with FriendProfileTO entries under field 1.
    /// </summary>
    private static void Write(RespGetFriends obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RespGetFriends))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RespGetFriends), obj.GetType());
        var tmp0 = obj.friends;
        if (tmp0 != null) foreach (var tmp1 in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static RespGetFriends Read(RespGetFriends obj, global::ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetFriends(), reader);
                var tmp0_list = obj.friends;
                if (tmp0_list == null) tmp0_list = new System.Collections.Generic.List<global::com.torvinex.panda.proto.FriendProfileTO>();
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Every FriendProfileTO is built fresh from its own sub-item before being
                    // appended to the list.
                    var tmp2 = tmp0_list; global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var tmp1 = Read((global::com.torvinex.panda.proto.FriendProfileTO)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    tmp2.Add(tmp1);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default:
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetFriends(), reader);
                reader.AppendExtensionData(obj); continue;
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new RespGetFriends(), reader);
        return obj;
    }
}

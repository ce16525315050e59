/*
 * Serializes a GameConfigTo into protobuf wire format through protobuf-net's ProtoWriter, as one
 * Write overload of this partial TypeModel class. It first rejects any instance whose runtime type
 * is not exactly GameConfigTo. It then writes the fields in ascending number order, 1 and then 3
 * through 68: one string, three single nested messages and sixty-three repeated lists of nested
 * messages. Each nested value is framed by StartSubItem and EndSubItem around a call to the Write
 * overload for its type, so the whole configuration tree goes depth-first into the same writer.
 * Null members are skipped, and extension data held by the instance is appended last.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Requires a non-null instance, because the first step calls GetType on it. It writes only
    /// this message's field records and no length for the message itself. When the config sits
    /// inside another message, the caller must already have opened a sub-item frame around this
    /// call. No field 2 is written here, so a reader always sees that field as absent.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.GameConfigTo instance, ProtoWriter dest)
    {
        // The test compares types exactly rather than using an is-check. An instance of a class
        // derived from GameConfigTo therefore fails here, even though it can be passed as the
        // parameter. This method writes only the GameConfigTo members listed below, so a
        // subclass's extra members would otherwise be lost without notice.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.GameConfigTo))
        {
            // The TypeModel helper ends the call with an exception before any byte reaches dest,
            // so a rejected instance leaves the writer untouched.
            ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.GameConfigTo), instance.GetType());
        }

        // Field 1 is one nested message, not a list. The member is read once into a local, so the
        // null test and the write use the same object. A null value writes nothing at all, and a
        // reader then sees the field as absent rather than as an empty message.
        com.torvinex.panda.proto.GlobalSettings val = instance.globalSettings;
        if (val != null)
        {
            // WireType.String is protobuf's length-delimited wire type 2, used both for text and
            // for nested messages. The header is the varint of (field << 3) | 2, so field 1 is the
            // single byte 0x0A.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // A nested message's length is unknown until its fields have been written. So the
            // frame is opened here and its length is settled when it closes. The token returned
            // must be handed to the matching EndSubItem and to no other.
            SubItemToken val2 = ProtoWriter.StartSubItem(val, dest);
            // Overload resolution picks the Write overload for GlobalSettings from the static type
            // of val. That call appends the nested message's own field records inside the frame
            // just opened.
            Write(val, dest);
            // Closing the frame sets the length prefix to the byte count the nested Write
            // produced. For example, 5 bytes of content give the prefix 0x05, and 300 bytes give
            // the two-byte varint 0xAC 0x02. Frames nest, so each EndSubItem must close the most
            // recently opened one.
            ProtoWriter.EndSubItem(val2, dest);
        }

        // This is repeated field 3. A null list and an empty list both produce no bytes, so a
        // round trip through this writer cannot tell them apart.
        List<com.torvinex.panda.proto.BuildingTemplateTo> val3 = instance.buildings;
        if (val3 != null)
        {
            // This loop is foreach written out by hand: List<T>'s struct enumerator with MoveNext
            // and Current. If the list changes while it is being written, MoveNext throws
            // InvalidOperationException. The configuration must therefore not be modified during
            // serialization, including from another thread.
            List<com.torvinex.panda.proto.BuildingTemplateTo>.Enumerator enumerator = val3.GetEnumerator();
            // The try/finally disposes the enumerator even when a nested Write throws, as foreach
            // would. The exception still leaves this method, and dest is then inside unclosed
            // frames. Bytes from a failed call do not form a valid message.
            try
            {
                // Elements go out in index order, one pass per list. No count is written, so a
                // reader learns how many buildings there were only by counting the field-3
                // records.
                while (enumerator.MoveNext())
                {
                    com.torvinex.panda.proto.BuildingTemplateTo current = enumerator.Current;
                    // Repeated messages are never packed: every element gets its own header and
                    // frame. Three buildings give three consecutive records, each starting with
                    // the tag (3 << 3) | 2 = 0x1A.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken val4 = ProtoWriter.StartSubItem(current, dest);
                    // Each element is written inside its own frame, so no element's length covers
                    // its neighbour. A reader rebuilds the list by appending field-3 records in
                    // the order they appear.
                    Write(current, dest);
                    ProtoWriter.EndSubItem(val4, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator).Dispose();
            }
        }

        // These field numbers are the wire contract. Renumbering a block, or giving it another
        // wire type, makes earlier data land in the wrong member or fail to read. A new block
        // needs a number not used elsewhere in this method.
        List<com.torvinex.panda.proto.TroopTemplateTo> val5 = instance.troops;
        if (val5 != null)
        {
            List<com.torvinex.panda.proto.TroopTemplateTo>.Enumerator enumerator2 = val5.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    com.torvinex.panda.proto.TroopTemplateTo current2 = enumerator2.Current;
                    // Troop records use the tag (4 << 3) | 2 = 0x22. They follow every building
                    // record only because this method writes field 3 to completion first. Protobuf
                    // readers also accept fields in any order.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken val6 = ProtoWriter.StartSubItem(current2, dest);
                    Write(current2, dest);
                    ProtoWriter.EndSubItem(val6, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator2).Dispose();
            }
        }

        // Field 5 follows the same pattern. A projectile list of length zero costs nothing on the
        // wire, just like a null list.
        List<com.torvinex.panda.proto.ProjectileTemplateTo> val7 = instance.projectiles;
        if (val7 != null)
        {
            List<com.torvinex.panda.proto.ProjectileTemplateTo>.Enumerator enumerator3 = val7.GetEnumerator();
            try
            {
                while (enumerator3.MoveNext())
                {
                    com.torvinex.panda.proto.ProjectileTemplateTo current3 = enumerator3.Current;
                    // The tag (5 << 3) | 2 = 0x2A is one byte. Up to and including field 15, a
                    // length-delimited tag stays below 128 and needs a single varint byte.
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken val8 = ProtoWriter.StartSubItem(current3, dest);
                    Write(current3, dest);
                    ProtoWriter.EndSubItem(val8, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator3).Dispose();
            }
        }

        // The buffs list is field 6. The elements are written exactly as held: duplicates are
        // emitted as often as they occur, and no entry is checked or merged during writing.
        List<com.torvinex.panda.proto.BuffTemplate> val9 = instance.buffs;
        if (val9 != null)
        {
            List<com.torvinex.panda.proto.BuffTemplate>.Enumerator enumerator4 = val9.GetEnumerator();
            try
            {
                while (enumerator4.MoveNext())
                {
                    com.torvinex.panda.proto.BuffTemplate current4 = enumerator4.Current;
                    // The tag is (6 << 3) | 2 = 0x32. Each buff frame adds this byte plus at least
                    // one length byte to the element's content.
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    SubItemToken val10 = ProtoWriter.StartSubItem(current4, dest);
                    Write(current4, dest);
                    ProtoWriter.EndSubItem(val10, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator4).Dispose();
            }
        }

        // Field 7 keeps the list order of playerLevels, because the loop walks indices from 0
        // upward and the reader appends in the same sequence.
        List<com.torvinex.panda.proto.XPLevel> val11 = instance.playerLevels;
        if (val11 != null)
        {
            List<com.torvinex.panda.proto.XPLevel>.Enumerator enumerator5 = val11.GetEnumerator();
            try
            {
                while (enumerator5.MoveNext())
                {
                    com.torvinex.panda.proto.XPLevel current5 = enumerator5.Current;
                    // The tag is (7 << 3) | 2 = 0x3A. Reordering the list changes the bytes but
                    // not which field each record belongs to.
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    SubItemToken val12 = ProtoWriter.StartSubItem(current5, dest);
                    Write(current5, dest);
                    ProtoWriter.EndSubItem(val12, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator5).Dispose();
            }
        }

        // Field 8 is written only after every field-7 record. The groups never interleave in
        // output from this method.
        List<com.torvinex.panda.proto.ClanLevel> val13 = instance.clanLevels;
        if (val13 != null)
        {
            List<com.torvinex.panda.proto.ClanLevel>.Enumerator enumerator6 = val13.GetEnumerator();
            try
            {
                while (enumerator6.MoveNext())
                {
                    com.torvinex.panda.proto.ClanLevel current6 = enumerator6.Current;
                    // The tag is (8 << 3) | 2 = 0x42. From here up to field 15 the single tag byte
                    // rises by 8 per field, ending at 0x7A.
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    SubItemToken val14 = ProtoWriter.StartSubItem(current6, dest);
                    Write(current6, dest);
                    ProtoWriter.EndSubItem(val14, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator6).Dispose();
            }
        }

        // The warRewards reference is read once. The null check and the enumeration therefore work
        // on the same list object, even if the member is reassigned while this block runs.
        List<com.torvinex.panda.proto.ClanWarRewards> val15 = instance.warRewards;
        if (val15 != null)
        {
            List<com.torvinex.panda.proto.ClanWarRewards>.Enumerator enumerator7 = val15.GetEnumerator();
            try
            {
                while (enumerator7.MoveNext())
                {
                    com.torvinex.panda.proto.ClanWarRewards current7 = enumerator7.Current;
                    // The tag is (9 << 3) | 2 = 0x4A. As in every block, each reward gets its own
                    // frame, so the number of rewards equals the number of field-9 records.
                    ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                    SubItemToken val16 = ProtoWriter.StartSubItem(current7, dest);
                    Write(current7, dest);
                    ProtoWriter.EndSubItem(val16, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator7).Dispose();
            }
        }

        // Field 10 carries the node templates. Any nesting inside a node opens further frames
        // within this one, and all of them must close before this frame's EndSubItem.
        List<com.torvinex.panda.proto.NodeTemplate> val17 = instance.nodes;
        if (val17 != null)
        {
            List<com.torvinex.panda.proto.NodeTemplate>.Enumerator enumerator8 = val17.GetEnumerator();
            try
            {
                while (enumerator8.MoveNext())
                {
                    com.torvinex.panda.proto.NodeTemplate current8 = enumerator8.Current;
                    // The tag is (10 << 3) | 2 = 0x52.
                    ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                    SubItemToken val18 = ProtoWriter.StartSubItem(current8, dest);
                    Write(current8, dest);
                    ProtoWriter.EndSubItem(val18, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator8).Dispose();
            }
        }

        // This is field 11. A template's size is not known when its header is written; only
        // EndSubItem fixes the length that precedes its content.
        List<com.torvinex.panda.proto.RewardTokenTemplate> val19 = instance.rewardTokens;
        if (val19 != null)
        {
            List<com.torvinex.panda.proto.RewardTokenTemplate>.Enumerator enumerator9 = val19.GetEnumerator();
            try
            {
                while (enumerator9.MoveNext())
                {
                    com.torvinex.panda.proto.RewardTokenTemplate current9 = enumerator9.Current;
                    // The tag is (11 << 3) | 2 = 0x5A.
                    ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                    SubItemToken val20 = ProtoWriter.StartSubItem(current9, dest);
                    Write(current9, dest);
                    ProtoWriter.EndSubItem(val20, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator9).Dispose();
            }
        }

        // Field 12 holds purchase templates. Each frame costs its content plus a length varint:
        // one byte up to 127 content bytes, two up to 16383, and three up to 2097151.
        List<com.torvinex.panda.proto.InAppPurchaseTemplate> val21 = instance.inAppPurchases;
        if (val21 != null)
        {
            List<com.torvinex.panda.proto.InAppPurchaseTemplate>.Enumerator enumerator10 = val21.GetEnumerator();
            try
            {
                while (enumerator10.MoveNext())
                {
                    com.torvinex.panda.proto.InAppPurchaseTemplate current10 = enumerator10.Current;
                    // The tag is (12 << 3) | 2 = 0x62. A 200-byte element therefore takes 1 + 2 +
                    // 200 = 203 bytes on the wire.
                    ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                    SubItemToken val22 = ProtoWriter.StartSubItem(current10, dest);
                    Write(current10, dest);
                    ProtoWriter.EndSubItem(val22, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator10).Dispose();
            }
        }

        // This is field 13. An empty surveys list and a missing one are written identically, with
        // no bytes.
        List<com.torvinex.panda.proto.SurveyTemplate> val23 = instance.surveys;
        if (val23 != null)
        {
            List<com.torvinex.panda.proto.SurveyTemplate>.Enumerator enumerator11 = val23.GetEnumerator();
            try
            {
                while (enumerator11.MoveNext())
                {
                    com.torvinex.panda.proto.SurveyTemplate current11 = enumerator11.Current;
                    // The tag is (13 << 3) | 2 = 0x6A.
                    ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                    SubItemToken val24 = ProtoWriter.StartSubItem(current11, dest);
                    Write(current11, dest);
                    ProtoWriter.EndSubItem(val24, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator11).Dispose();
            }
        }

        // Field 14 holds trigger templates and is written after every survey record.
        List<com.torvinex.panda.proto.TriggerTemplate> val25 = instance.triggers;
        if (val25 != null)
        {
            List<com.torvinex.panda.proto.TriggerTemplate>.Enumerator enumerator12 = val25.GetEnumerator();
            try
            {
                while (enumerator12.MoveNext())
                {
                    com.torvinex.panda.proto.TriggerTemplate current12 = enumerator12.Current;
                    // The tag is (14 << 3) | 2 = 0x72.
                    ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                    SubItemToken val26 = ProtoWriter.StartSubItem(current12, dest);
                    Write(current12, dest);
                    ProtoWriter.EndSubItem(val26, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator12).Dispose();
            }
        }

        // Field 15 is the last field number whose length-delimited tag fits in one byte.
        List<com.torvinex.panda.proto.PromptTemplate> val27 = instance.prompts;
        if (val27 != null)
        {
            List<com.torvinex.panda.proto.PromptTemplate>.Enumerator enumerator13 = val27.GetEnumerator();
            try
            {
                while (enumerator13.MoveNext())
                {
                    com.torvinex.panda.proto.PromptTemplate current13 = enumerator13.Current;
                    // The tag is (15 << 3) | 2 = 122 = 0x7A, still below the one-byte varint limit
                    // of 127.
                    ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                    SubItemToken val28 = ProtoWriter.StartSubItem(current13, dest);
                    Write(current13, dest);
                    ProtoWriter.EndSubItem(val28, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator13).Dispose();
            }
        }

        // Field 16 is the first list whose header needs two bytes. This adds one byte per element
        // compared with fields 1 to 15.
        List<com.torvinex.panda.proto.ButtonFlag> val29 = instance.buttonFlags;
        if (val29 != null)
        {
            List<com.torvinex.panda.proto.ButtonFlag>.Enumerator enumerator14 = val29.GetEnumerator();
            try
            {
                while (enumerator14.MoveNext())
                {
                    com.torvinex.panda.proto.ButtonFlag current14 = enumerator14.Current;
                    // Here (16 << 3) | 2 = 130 is above 127, so the varint is 0x82 0x01. In
                    // general, for fields 16 to 2047 the first byte is ((field & 15) << 3 | 2) |
                    // 0x80 and the second is field >> 4.
                    ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                    SubItemToken val30 = ProtoWriter.StartSubItem(current14, dest);
                    Write(current14, dest);
                    ProtoWriter.EndSubItem(val30, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator14).Dispose();
            }
        }

        // This is field 17, the obstacle rewards list.
        List<com.torvinex.panda.proto.ObstacleReward> val31 = instance.obstacleRewards;
        if (val31 != null)
        {
            List<com.torvinex.panda.proto.ObstacleReward>.Enumerator enumerator15 = val31.GetEnumerator();
            try
            {
                while (enumerator15.MoveNext())
                {
                    com.torvinex.panda.proto.ObstacleReward current15 = enumerator15.Current;
                    // By that rule, field 17 gives ((1 << 3) | 2) | 0x80 = 0x8A, then 17 >> 4 = 1,
                    // so the header is 0x8A 0x01.
                    ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                    SubItemToken val32 = ProtoWriter.StartSubItem(current15, dest);
                    Write(current15, dest);
                    ProtoWriter.EndSubItem(val32, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator15).Dispose();
            }
        }

        // Field 18 writes achievements, one framed record per list entry.
        List<com.torvinex.panda.proto.AchievementTemplate> val33 = instance.achievements;
        if (val33 != null)
        {
            List<com.torvinex.panda.proto.AchievementTemplate>.Enumerator enumerator16 = val33.GetEnumerator();
            try
            {
                while (enumerator16.MoveNext())
                {
                    com.torvinex.panda.proto.AchievementTemplate current16 = enumerator16.Current;
                    // Field 18 gives 0x92 0x01, since (18 << 3) | 2 = 146 and 146 splits into the
                    // low bits 18 with the continuation bit set, then 1.
                    ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
                    SubItemToken val34 = ProtoWriter.StartSubItem(current16, dest);
                    Write(current16, dest);
                    ProtoWriter.EndSubItem(val34, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator16).Dispose();
            }
        }

        // Field 19 holds collectable groups. A group that holds further messages is framed by its
        // own Write, inside this frame.
        List<com.torvinex.panda.proto.CollectableGroup> val35 = instance.collectableGroups;
        if (val35 != null)
        {
            List<com.torvinex.panda.proto.CollectableGroup>.Enumerator enumerator17 = val35.GetEnumerator();
            try
            {
                while (enumerator17.MoveNext())
                {
                    com.torvinex.panda.proto.CollectableGroup current17 = enumerator17.Current;
                    ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
                    SubItemToken val36 = ProtoWriter.StartSubItem(current17, dest);
                    Write(current17, dest);
                    ProtoWriter.EndSubItem(val36, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator17).Dispose();
            }
        }

        // Field 20 holds flag sprites, and field 21 below holds flag colors. They are separate
        // lists and are written independently, so no pairing between them is kept or checked here.
        List<com.torvinex.panda.proto.ClanFlagSprite> val37 = instance.clanFlagSprites;
        if (val37 != null)
        {
            List<com.torvinex.panda.proto.ClanFlagSprite>.Enumerator enumerator18 = val37.GetEnumerator();
            try
            {
                while (enumerator18.MoveNext())
                {
                    com.torvinex.panda.proto.ClanFlagSprite current18 = enumerator18.Current;
                    // The tag is (20 << 3) | 2 = 162, written as 0xA2 0x01.
                    ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
                    SubItemToken val38 = ProtoWriter.StartSubItem(current18, dest);
                    Write(current18, dest);
                    ProtoWriter.EndSubItem(val38, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator18).Dispose();
            }
        }

        List<com.torvinex.panda.proto.ClanFlagColor> val39 = instance.clanFlagColors;
        if (val39 != null)
        {
            List<com.torvinex.panda.proto.ClanFlagColor>.Enumerator enumerator19 = val39.GetEnumerator();
            try
            {
                while (enumerator19.MoveNext())
                {
                    com.torvinex.panda.proto.ClanFlagColor current19 = enumerator19.Current;
                    // Field 21 is 170, written as 0xAA 0x01.
                    ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
                    SubItemToken val40 = ProtoWriter.StartSubItem(current19, dest);
                    Write(current19, dest);
                    ProtoWriter.EndSubItem(val40, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator19).Dispose();
            }
        }

        // Field 22 holds attack costs. Small elements still pay full per-element overhead: a
        // two-byte header, at least one length byte, then the content.
        List<com.torvinex.panda.proto.AttackCostTemplate> val41 = instance.attackCosts;
        if (val41 != null)
        {
            List<com.torvinex.panda.proto.AttackCostTemplate>.Enumerator enumerator20 = val41.GetEnumerator();
            try
            {
                while (enumerator20.MoveNext())
                {
                    com.torvinex.panda.proto.AttackCostTemplate current20 = enumerator20.Current;
                    ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
                    SubItemToken val42 = ProtoWriter.StartSubItem(current20, dest);
                    Write(current20, dest);
                    ProtoWriter.EndSubItem(val42, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator20).Dispose();
            }
        }

        // Field 23 holds streamed content templates and follows the same null-skip and per-element
        // framing as the lists above.
        List<com.torvinex.panda.proto.StreamedContentTemplate> val43 = instance.streamedContent;
        if (val43 != null)
        {
            List<com.torvinex.panda.proto.StreamedContentTemplate>.Enumerator enumerator21 = val43.GetEnumerator();
            try
            {
                while (enumerator21.MoveNext())
                {
                    com.torvinex.panda.proto.StreamedContentTemplate current21 = enumerator21.Current;
                    ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
                    SubItemToken val44 = ProtoWriter.StartSubItem(current21, dest);
                    Write(current21, dest);
                    ProtoWriter.EndSubItem(val44, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator21).Dispose();
            }
        }

        // Field 24 is the last list before the only scalar field.
        List<com.torvinex.panda.proto.BuildingCap> val45 = instance.buildingCaps;
        if (val45 != null)
        {
            List<com.torvinex.panda.proto.BuildingCap>.Enumerator enumerator22 = val45.GetEnumerator();
            try
            {
                while (enumerator22.MoveNext())
                {
                    com.torvinex.panda.proto.BuildingCap current22 = enumerator22.Current;
                    // The tag is (24 << 3) | 2 = 194, written as 0xC2 0x01.
                    ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
                    SubItemToken val46 = ProtoWriter.StartSubItem(current22, dest);
                    Write(current22, dest);
                    ProtoWriter.EndSubItem(val46, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator22).Dispose();
            }
        }

        // Field 25 is the only scalar in the message. The string is written right after its header
        // with no sub-item frame, because WriteString emits its own UTF-8 byte length. Null writes
        // nothing, but an empty string is not null and still writes its header and a zero length.
        // Null and "" therefore read back differently.
        string text = instance.version;
        if (text != null)
        {
            // The header (25 << 3) | 2 = 202 is written as 0xCA 0x01. A version of "1.2" would
            // then follow as the length byte 0x03 and its three UTF-8 bytes.
            ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }

        // Field 26 is a list of locale info entries, written between the version string and the
        // single default locale so the numbers stay in ascending order.
        List<com.torvinex.panda.proto.LocaleInfoTO> val47 = instance.localeInfo;
        if (val47 != null)
        {
            List<com.torvinex.panda.proto.LocaleInfoTO>.Enumerator enumerator23 = val47.GetEnumerator();
            try
            {
                while (enumerator23.MoveNext())
                {
                    com.torvinex.panda.proto.LocaleInfoTO current23 = enumerator23.Current;
                    // The tag is (26 << 3) | 2 = 210, written as 0xD2 0x01.
                    ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
                    SubItemToken val48 = ProtoWriter.StartSubItem(current23, dest);
                    Write(current23, dest);
                    ProtoWriter.EndSubItem(val48, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator23).Dispose();
            }
        }

        // Field 27 is one LocaleTO, separate from the list at field 26. The two are written
        // independently, so nothing here checks that the default locale appears among the
        // localeInfo entries.
        com.torvinex.panda.proto.LocaleTO val49 = instance.defaultLocale;
        if (val49 != null)
        {
            // A single message uses the same header and frame as one list element. The difference
            // lies only in how many field-27 records are written: at most one.
            ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
            SubItemToken val50 = ProtoWriter.StartSubItem(val49, dest);
            Write(val49, dest);
            ProtoWriter.EndSubItem(val50, dest);
        }

        // Field 28 resumes the repeated lists with season templates.
        List<com.torvinex.panda.proto.SeasonTemplate> val51 = instance.seasonal;
        if (val51 != null)
        {
            List<com.torvinex.panda.proto.SeasonTemplate>.Enumerator enumerator24 = val51.GetEnumerator();
            try
            {
                while (enumerator24.MoveNext())
                {
                    com.torvinex.panda.proto.SeasonTemplate current24 = enumerator24.Current;
                    ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
                    SubItemToken val52 = ProtoWriter.StartSubItem(current24, dest);
                    Write(current24, dest);
                    ProtoWriter.EndSubItem(val52, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator24).Dispose();
            }
        }

        // Field 29 holds shield templates, each framed on its own.
        List<com.torvinex.panda.proto.ShieldTemplate> val53 = instance.shields;
        if (val53 != null)
        {
            List<com.torvinex.panda.proto.ShieldTemplate>.Enumerator enumerator25 = val53.GetEnumerator();
            try
            {
                while (enumerator25.MoveNext())
                {
                    com.torvinex.panda.proto.ShieldTemplate current25 = enumerator25.Current;
                    ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
                    SubItemToken val54 = ProtoWriter.StartSubItem(current25, dest);
                    Write(current25, dest);
                    ProtoWriter.EndSubItem(val54, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator25).Dispose();
            }
        }

        // Field 30 holds contests. Entries are written as many times as they occur in the list,
        // and no deduplication takes place during writing.
        List<com.torvinex.panda.proto.ContestTemplate> val55 = instance.contests;
        if (val55 != null)
        {
            List<com.torvinex.panda.proto.ContestTemplate>.Enumerator enumerator26 = val55.GetEnumerator();
            try
            {
                while (enumerator26.MoveNext())
                {
                    com.torvinex.panda.proto.ContestTemplate current26 = enumerator26.Current;
                    ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
                    SubItemToken val56 = ProtoWriter.StartSubItem(current26, dest);
                    Write(current26, dest);
                    ProtoWriter.EndSubItem(val56, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator26).Dispose();
            }
        }

        // Field 31 holds content diffs, written in list order like every other repeated field.
        List<com.torvinex.panda.proto.ContentDiff> val57 = instance.contentDiffs;
        if (val57 != null)
        {
            List<com.torvinex.panda.proto.ContentDiff>.Enumerator enumerator27 = val57.GetEnumerator();
            try
            {
                while (enumerator27.MoveNext())
                {
                    com.torvinex.panda.proto.ContentDiff current27 = enumerator27.Current;
                    // The tag is (31 << 3) | 2 = 250, written as 0xFA 0x01. This is the last field
                    // whose second header byte is 0x01.
                    ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
                    SubItemToken val58 = ProtoWriter.StartSubItem(current27, dest);
                    Write(current27, dest);
                    ProtoWriter.EndSubItem(val58, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator27).Dispose();
            }
        }

        // Fields 32 and 33 both hold EntityVariationTemplate elements and use the same Write
        // overload. Only the field number tells troop variations from building variations on the
        // wire, so swapping 32 and 33 would swap the two lists when they are read.
        List<com.torvinex.panda.proto.EntityVariationTemplate> val59 = instance.troopVariations;
        if (val59 != null)
        {
            List<com.torvinex.panda.proto.EntityVariationTemplate>.Enumerator enumerator28 = val59.GetEnumerator();
            try
            {
                while (enumerator28.MoveNext())
                {
                    com.torvinex.panda.proto.EntityVariationTemplate current28 = enumerator28.Current;
                    // Field 32 gives 258, written as 0x82 0x02. The second header byte steps to 2
                    // here because 32 >> 4 = 2.
                    ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
                    SubItemToken val60 = ProtoWriter.StartSubItem(current28, dest);
                    Write(current28, dest);
                    ProtoWriter.EndSubItem(val60, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator28).Dispose();
            }
        }

        List<com.torvinex.panda.proto.EntityVariationTemplate> val61 = instance.buildingVariations;
        if (val61 != null)
        {
            // This enumerator repeats the name used in the field-32 block. Each is declared inside
            // its own if-block, so the two never share scope or state.
            List<com.torvinex.panda.proto.EntityVariationTemplate>.Enumerator enumerator28 = val61.GetEnumerator();
            try
            {
                while (enumerator28.MoveNext())
                {
                    com.torvinex.panda.proto.EntityVariationTemplate current29 = enumerator28.Current;
                    // Field 33 gives 266, written as 0x8A 0x02.
                    ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
                    SubItemToken val62 = ProtoWriter.StartSubItem(current29, dest);
                    Write(current29, dest);
                    ProtoWriter.EndSubItem(val62, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator28).Dispose();
            }
        }

        // Field 34 holds bonus bundles.
        List<com.torvinex.panda.proto.BonusBundleTemplate> val63 = instance.bonusBundles;
        if (val63 != null)
        {
            List<com.torvinex.panda.proto.BonusBundleTemplate>.Enumerator enumerator29 = val63.GetEnumerator();
            try
            {
                while (enumerator29.MoveNext())
                {
                    com.torvinex.panda.proto.BonusBundleTemplate current30 = enumerator29.Current;
                    ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
                    SubItemToken val64 = ProtoWriter.StartSubItem(current30, dest);
                    Write(current30, dest);
                    ProtoWriter.EndSubItem(val64, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator29).Dispose();
            }
        }

        // Field 35 holds viral templates.
        List<com.torvinex.panda.proto.ViralTemplate> val65 = instance.virals;
        if (val65 != null)
        {
            List<com.torvinex.panda.proto.ViralTemplate>.Enumerator enumerator30 = val65.GetEnumerator();
            try
            {
                while (enumerator30.MoveNext())
                {
                    com.torvinex.panda.proto.ViralTemplate current31 = enumerator30.Current;
                    ProtoWriter.WriteFieldHeader(35, WireType.String, dest);
                    SubItemToken val66 = ProtoWriter.StartSubItem(current31, dest);
                    Write(current31, dest);
                    ProtoWriter.EndSubItem(val66, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator30).Dispose();
            }
        }

        // Field 36 holds homelands. A homeland with deeper nested messages grows the frame stack
        // for the length of its Write, and the stack shrinks back to this level at EndSubItem.
        List<com.torvinex.panda.proto.HomelandTemplate> val67 = instance.homelands;
        if (val67 != null)
        {
            List<com.torvinex.panda.proto.HomelandTemplate>.Enumerator enumerator31 = val67.GetEnumerator();
            try
            {
                while (enumerator31.MoveNext())
                {
                    com.torvinex.panda.proto.HomelandTemplate current32 = enumerator31.Current;
                    ProtoWriter.WriteFieldHeader(36, WireType.String, dest);
                    SubItemToken val68 = ProtoWriter.StartSubItem(current32, dest);
                    Write(current32, dest);
                    ProtoWriter.EndSubItem(val68, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator31).Dispose();
            }
        }

        // Field 37 holds notification templates.
        List<com.torvinex.panda.proto.NotificationTemplate> val69 = instance.notifications;
        if (val69 != null)
        {
            List<com.torvinex.panda.proto.NotificationTemplate>.Enumerator enumerator32 = val69.GetEnumerator();
            try
            {
                while (enumerator32.MoveNext())
                {
                    com.torvinex.panda.proto.NotificationTemplate current33 = enumerator32.Current;
                    ProtoWriter.WriteFieldHeader(37, WireType.String, dest);
                    SubItemToken val70 = ProtoWriter.StartSubItem(current33, dest);
                    Write(current33, dest);
                    ProtoWriter.EndSubItem(val70, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator32).Dispose();
            }
        }

        // Field 38 holds territory node templates and is written independently of the node list at
        // field 10.
        List<com.torvinex.panda.proto.TerritoryNodeTemplate> val71 = instance.territoryNodes;
        if (val71 != null)
        {
            List<com.torvinex.panda.proto.TerritoryNodeTemplate>.Enumerator enumerator33 = val71.GetEnumerator();
            try
            {
                while (enumerator33.MoveNext())
                {
                    com.torvinex.panda.proto.TerritoryNodeTemplate current34 = enumerator33.Current;
                    ProtoWriter.WriteFieldHeader(38, WireType.String, dest);
                    SubItemToken val72 = ProtoWriter.StartSubItem(current34, dest);
                    Write(current34, dest);
                    ProtoWriter.EndSubItem(val72, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator33).Dispose();
            }
        }

        // Field 39 holds clan perk templates.
        List<com.torvinex.panda.proto.ClanPerkTemplate> val73 = instance.clanPerks;
        if (val73 != null)
        {
            List<com.torvinex.panda.proto.ClanPerkTemplate>.Enumerator enumerator34 = val73.GetEnumerator();
            try
            {
                while (enumerator34.MoveNext())
                {
                    com.torvinex.panda.proto.ClanPerkTemplate current35 = enumerator34.Current;
                    ProtoWriter.WriteFieldHeader(39, WireType.String, dest);
                    SubItemToken val74 = ProtoWriter.StartSubItem(current35, dest);
                    Write(current35, dest);
                    ProtoWriter.EndSubItem(val74, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator34).Dispose();
            }
        }

        // Field 40 holds feature flags. Each flag entry is a nested message here, not a bare
        // boolean, so even a flag costs a header, a length and content.
        List<com.torvinex.panda.proto.FeatureFlagTemplate> val75 = instance.featureFlags;
        if (val75 != null)
        {
            List<com.torvinex.panda.proto.FeatureFlagTemplate>.Enumerator enumerator35 = val75.GetEnumerator();
            try
            {
                while (enumerator35.MoveNext())
                {
                    com.torvinex.panda.proto.FeatureFlagTemplate current36 = enumerator35.Current;
                    // Field 40 gives 322, written as 0xC2 0x02.
                    ProtoWriter.WriteFieldHeader(40, WireType.String, dest);
                    SubItemToken val76 = ProtoWriter.StartSubItem(current36, dest);
                    Write(current36, dest);
                    ProtoWriter.EndSubItem(val76, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator35).Dispose();
            }
        }

        // Field 41 holds building boosts.
        List<com.torvinex.panda.proto.BuildingBoostTemplate> val77 = instance.buildingBoosts;
        if (val77 != null)
        {
            List<com.torvinex.panda.proto.BuildingBoostTemplate>.Enumerator enumerator36 = val77.GetEnumerator();
            try
            {
                while (enumerator36.MoveNext())
                {
                    com.torvinex.panda.proto.BuildingBoostTemplate current37 = enumerator36.Current;
                    ProtoWriter.WriteFieldHeader(41, WireType.String, dest);
                    SubItemToken val78 = ProtoWriter.StartSubItem(current37, dest);
                    Write(current37, dest);
                    ProtoWriter.EndSubItem(val78, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator36).Dispose();
            }
        }

        // Field 42 holds energy templates. Field 47 below holds energy scales as a separate list
        // under its own number.
        List<com.torvinex.panda.proto.EnergyTemplate> val79 = instance.energy;
        if (val79 != null)
        {
            List<com.torvinex.panda.proto.EnergyTemplate>.Enumerator enumerator37 = val79.GetEnumerator();
            try
            {
                while (enumerator37.MoveNext())
                {
                    com.torvinex.panda.proto.EnergyTemplate current38 = enumerator37.Current;
                    ProtoWriter.WriteFieldHeader(42, WireType.String, dest);
                    SubItemToken val80 = ProtoWriter.StartSubItem(current38, dest);
                    Write(current38, dest);
                    ProtoWriter.EndSubItem(val80, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator37).Dispose();
            }
        }

        // Field 43 holds territory war templates.
        List<com.torvinex.panda.proto.TerritoryWarTemplate> val81 = instance.territoryWars;
        if (val81 != null)
        {
            List<com.torvinex.panda.proto.TerritoryWarTemplate>.Enumerator enumerator38 = val81.GetEnumerator();
            try
            {
                while (enumerator38.MoveNext())
                {
                    com.torvinex.panda.proto.TerritoryWarTemplate current39 = enumerator38.Current;
                    ProtoWriter.WriteFieldHeader(43, WireType.String, dest);
                    SubItemToken val82 = ProtoWriter.StartSubItem(current39, dest);
                    Write(current39, dest);
                    ProtoWriter.EndSubItem(val82, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator38).Dispose();
            }
        }

        // Field 44 holds war weapons.
        List<com.torvinex.panda.proto.WarWeaponTemplate> val83 = instance.warWeapons;
        if (val83 != null)
        {
            List<com.torvinex.panda.proto.WarWeaponTemplate>.Enumerator enumerator39 = val83.GetEnumerator();
            try
            {
                while (enumerator39.MoveNext())
                {
                    com.torvinex.panda.proto.WarWeaponTemplate current40 = enumerator39.Current;
                    ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
                    SubItemToken val84 = ProtoWriter.StartSubItem(current40, dest);
                    Write(current40, dest);
                    ProtoWriter.EndSubItem(val84, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator39).Dispose();
            }
        }

        // Field 45 holds warchest options.
        List<com.torvinex.panda.proto.WarchestOptionTemplate> val85 = instance.warchestOptions;
        if (val85 != null)
        {
            List<com.torvinex.panda.proto.WarchestOptionTemplate>.Enumerator enumerator40 = val85.GetEnumerator();
            try
            {
                while (enumerator40.MoveNext())
                {
                    com.torvinex.panda.proto.WarchestOptionTemplate current41 = enumerator40.Current;
                    // Field 45 gives 362, written as 0xEA 0x02.
                    ProtoWriter.WriteFieldHeader(45, WireType.String, dest);
                    SubItemToken val86 = ProtoWriter.StartSubItem(current41, dest);
                    Write(current41, dest);
                    ProtoWriter.EndSubItem(val86, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator40).Dispose();
            }
        }

        // Field 46 holds territory war rewards, distinct from the clan war rewards at field 9 and
        // those at field 61.
        List<com.torvinex.panda.proto.TerritoryWarRewards> val87 = instance.territoryWarRewards;
        if (val87 != null)
        {
            List<com.torvinex.panda.proto.TerritoryWarRewards>.Enumerator enumerator41 = val87.GetEnumerator();
            try
            {
                while (enumerator41.MoveNext())
                {
                    com.torvinex.panda.proto.TerritoryWarRewards current42 = enumerator41.Current;
                    ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
                    SubItemToken val88 = ProtoWriter.StartSubItem(current42, dest);
                    Write(current42, dest);
                    ProtoWriter.EndSubItem(val88, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator41).Dispose();
            }
        }

        // Field 47 holds energy scales.
        List<com.torvinex.panda.proto.EnergyScaleTemplate> val89 = instance.energyScales;
        if (val89 != null)
        {
            List<com.torvinex.panda.proto.EnergyScaleTemplate>.Enumerator enumerator42 = val89.GetEnumerator();
            try
            {
                while (enumerator42.MoveNext())
                {
                    com.torvinex.panda.proto.EnergyScaleTemplate current43 = enumerator42.Current;
                    ProtoWriter.WriteFieldHeader(47, WireType.String, dest);
                    SubItemToken val90 = ProtoWriter.StartSubItem(current43, dest);
                    Write(current43, dest);
                    ProtoWriter.EndSubItem(val90, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator42).Dispose();
            }
        }

        // Field 48 holds armistices.
        List<com.torvinex.panda.proto.ArmisticeTemplate> val91 = instance.armistices;
        if (val91 != null)
        {
            List<com.torvinex.panda.proto.ArmisticeTemplate>.Enumerator enumerator43 = val91.GetEnumerator();
            try
            {
                while (enumerator43.MoveNext())
                {
                    com.torvinex.panda.proto.ArmisticeTemplate current44 = enumerator43.Current;
                    // Field 48 gives 386, written as 0x82 0x03. The second byte steps to 3 because
                    // 48 >> 4 = 3.
                    ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
                    SubItemToken val92 = ProtoWriter.StartSubItem(current44, dest);
                    Write(current44, dest);
                    ProtoWriter.EndSubItem(val92, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator43).Dispose();
            }
        }

        // Field 49 holds whitelisted clan templates. Every entry is written as held, one record
        // each.
        List<com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate> val93 = instance.territoryWarWhitelist;
        if (val93 != null)
        {
            List<com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate>.Enumerator enumerator44 = val93.GetEnumerator();
            try
            {
                while (enumerator44.MoveNext())
                {
                    com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate current45 = enumerator44.Current;
                    ProtoWriter.WriteFieldHeader(49, WireType.String, dest);
                    SubItemToken val94 = ProtoWriter.StartSubItem(current45, dest);
                    Write(current45, dest);
                    ProtoWriter.EndSubItem(val94, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator44).Dispose();
            }
        }

        // Field 50 holds point scales.
        List<com.torvinex.panda.proto.TerritoryWarPointScale> val95 = instance.territoryWarPointScale;
        if (val95 != null)
        {
            List<com.torvinex.panda.proto.TerritoryWarPointScale>.Enumerator enumerator45 = val95.GetEnumerator();
            try
            {
                while (enumerator45.MoveNext())
                {
                    com.torvinex.panda.proto.TerritoryWarPointScale current46 = enumerator45.Current;
                    ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
                    SubItemToken val96 = ProtoWriter.StartSubItem(current46, dest);
                    Write(current46, dest);
                    ProtoWriter.EndSubItem(val96, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator45).Dispose();
            }
        }

        // Field 51 holds leagues, and field 52 below holds league rewards. They are written one
        // after the other but remain independent lists.
        List<com.torvinex.panda.proto.LeagueTemplate> val97 = instance.leagues;
        if (val97 != null)
        {
            List<com.torvinex.panda.proto.LeagueTemplate>.Enumerator enumerator46 = val97.GetEnumerator();
            try
            {
                while (enumerator46.MoveNext())
                {
                    com.torvinex.panda.proto.LeagueTemplate current47 = enumerator46.Current;
                    // Field 51 gives 410, written as 0x9A 0x03.
                    ProtoWriter.WriteFieldHeader(51, WireType.String, dest);
                    SubItemToken val98 = ProtoWriter.StartSubItem(current47, dest);
                    Write(current47, dest);
                    ProtoWriter.EndSubItem(val98, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator46).Dispose();
            }
        }

        List<com.torvinex.panda.proto.LeagueRewardTemplate> val99 = instance.leagueRewards;
        if (val99 != null)
        {
            List<com.torvinex.panda.proto.LeagueRewardTemplate>.Enumerator enumerator47 = val99.GetEnumerator();
            try
            {
                while (enumerator47.MoveNext())
                {
                    com.torvinex.panda.proto.LeagueRewardTemplate current48 = enumerator47.Current;
                    ProtoWriter.WriteFieldHeader(52, WireType.String, dest);
                    SubItemToken val100 = ProtoWriter.StartSubItem(current48, dest);
                    Write(current48, dest);
                    ProtoWriter.EndSubItem(val100, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator47).Dispose();
            }
        }

        // Field 53 holds badges.
        List<com.torvinex.panda.proto.BadgeTemplate> val101 = instance.badges;
        if (val101 != null)
        {
            List<com.torvinex.panda.proto.BadgeTemplate>.Enumerator enumerator48 = val101.GetEnumerator();
            try
            {
                while (enumerator48.MoveNext())
                {
                    com.torvinex.panda.proto.BadgeTemplate current49 = enumerator48.Current;
                    ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
                    SubItemToken val102 = ProtoWriter.StartSubItem(current49, dest);
                    Write(current49, dest);
                    ProtoWriter.EndSubItem(val102, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator48).Dispose();
            }
        }

        // Field 54 holds hero templates.
        List<com.torvinex.panda.proto.HeroTemplate> val103 = instance.heroes;
        if (val103 != null)
        {
            List<com.torvinex.panda.proto.HeroTemplate>.Enumerator enumerator49 = val103.GetEnumerator();
            try
            {
                while (enumerator49.MoveNext())
                {
                    com.torvinex.panda.proto.HeroTemplate current50 = enumerator49.Current;
                    // Field 54 gives 434, written as 0xB2 0x03.
                    ProtoWriter.WriteFieldHeader(54, WireType.String, dest);
                    SubItemToken val104 = ProtoWriter.StartSubItem(current50, dest);
                    Write(current50, dest);
                    ProtoWriter.EndSubItem(val104, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator49).Dispose();
            }
        }

        // Field 55 holds conversions.
        List<com.torvinex.panda.proto.ConversionTemplate> val105 = instance.conversions;
        if (val105 != null)
        {
            List<com.torvinex.panda.proto.ConversionTemplate>.Enumerator enumerator50 = val105.GetEnumerator();
            try
            {
                while (enumerator50.MoveNext())
                {
                    com.torvinex.panda.proto.ConversionTemplate current51 = enumerator50.Current;
                    ProtoWriter.WriteFieldHeader(55, WireType.String, dest);
                    SubItemToken val106 = ProtoWriter.StartSubItem(current51, dest);
                    Write(current51, dest);
                    ProtoWriter.EndSubItem(val106, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator50).Dispose();
            }
        }

        // Fields 56 and 57 hold tournament templates and their reward templates as two separate
        // repeated fields.
        List<com.torvinex.panda.proto.ClanTournamentTemplate> val107 = instance.clanTournaments;
        if (val107 != null)
        {
            List<com.torvinex.panda.proto.ClanTournamentTemplate>.Enumerator enumerator51 = val107.GetEnumerator();
            try
            {
                while (enumerator51.MoveNext())
                {
                    com.torvinex.panda.proto.ClanTournamentTemplate current52 = enumerator51.Current;
                    ProtoWriter.WriteFieldHeader(56, WireType.String, dest);
                    SubItemToken val108 = ProtoWriter.StartSubItem(current52, dest);
                    Write(current52, dest);
                    ProtoWriter.EndSubItem(val108, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator51).Dispose();
            }
        }

        List<com.torvinex.panda.proto.ClanTournamentRewardTemplate> val109 = instance.clanTournamentRewards;
        if (val109 != null)
        {
            List<com.torvinex.panda.proto.ClanTournamentRewardTemplate>.Enumerator enumerator52 = val109.GetEnumerator();
            try
            {
                while (enumerator52.MoveNext())
                {
                    com.torvinex.panda.proto.ClanTournamentRewardTemplate current53 = enumerator52.Current;
                    ProtoWriter.WriteFieldHeader(57, WireType.String, dest);
                    SubItemToken val110 = ProtoWriter.StartSubItem(current53, dest);
                    Write(current53, dest);
                    ProtoWriter.EndSubItem(val110, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator52).Dispose();
            }
        }

        // Field 58 holds gacha templates. The single VideoGachaTemplate at field 66 is written on
        // its own, not as part of this list.
        List<com.torvinex.panda.proto.GachaTemplate> val111 = instance.gachas;
        if (val111 != null)
        {
            List<com.torvinex.panda.proto.GachaTemplate>.Enumerator enumerator53 = val111.GetEnumerator();
            try
            {
                while (enumerator53.MoveNext())
                {
                    com.torvinex.panda.proto.GachaTemplate current54 = enumerator53.Current;
                    // Field 58 gives 466, written as 0xD2 0x03.
                    ProtoWriter.WriteFieldHeader(58, WireType.String, dest);
                    SubItemToken val112 = ProtoWriter.StartSubItem(current54, dest);
                    Write(current54, dest);
                    ProtoWriter.EndSubItem(val112, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator53).Dispose();
            }
        }

        // Field 59 holds gacha rewards.
        List<com.torvinex.panda.proto.GachaRewardTemplate> val113 = instance.gachaRewards;
        if (val113 != null)
        {
            List<com.torvinex.panda.proto.GachaRewardTemplate>.Enumerator enumerator54 = val113.GetEnumerator();
            try
            {
                while (enumerator54.MoveNext())
                {
                    com.torvinex.panda.proto.GachaRewardTemplate current55 = enumerator54.Current;
                    ProtoWriter.WriteFieldHeader(59, WireType.String, dest);
                    SubItemToken val114 = ProtoWriter.StartSubItem(current55, dest);
                    Write(current55, dest);
                    ProtoWriter.EndSubItem(val114, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator54).Dispose();
            }
        }

        // Field 60 holds purchase schedules, separate from the purchase templates at field 12.
        List<com.torvinex.panda.proto.InAppPurchaseScheduleTemplate> val115 = instance.iapSchedules;
        if (val115 != null)
        {
            List<com.torvinex.panda.proto.InAppPurchaseScheduleTemplate>.Enumerator enumerator55 = val115.GetEnumerator();
            try
            {
                while (enumerator55.MoveNext())
                {
                    com.torvinex.panda.proto.InAppPurchaseScheduleTemplate current56 = enumerator55.Current;
                    // Field 60 gives 482, written as 0xE2 0x03.
                    ProtoWriter.WriteFieldHeader(60, WireType.String, dest);
                    SubItemToken val116 = ProtoWriter.StartSubItem(current56, dest);
                    Write(current56, dest);
                    ProtoWriter.EndSubItem(val116, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator55).Dispose();
            }
        }

        // Field 61 holds a second reward list beside field 9. Both are written whenever they are
        // non-null, and neither replaces the other here.
        List<com.torvinex.panda.proto.ClanWarRewardV2Template> val117 = instance.warRewardsV2;
        if (val117 != null)
        {
            List<com.torvinex.panda.proto.ClanWarRewardV2Template>.Enumerator enumerator56 = val117.GetEnumerator();
            try
            {
                while (enumerator56.MoveNext())
                {
                    com.torvinex.panda.proto.ClanWarRewardV2Template current57 = enumerator56.Current;
                    ProtoWriter.WriteFieldHeader(61, WireType.String, dest);
                    SubItemToken val118 = ProtoWriter.StartSubItem(current57, dest);
                    Write(current57, dest);
                    ProtoWriter.EndSubItem(val118, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator56).Dispose();
            }
        }

        // Fields 62 to 64 hold the personal perk diffs, tiers and branches as three independent
        // lists, in that order.
        List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> val119 = instance.personalPerkDiffs;
        if (val119 != null)
        {
            List<com.torvinex.panda.proto.PersonalPerkDiffTemplate>.Enumerator enumerator57 = val119.GetEnumerator();
            try
            {
                while (enumerator57.MoveNext())
                {
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate current58 = enumerator57.Current;
                    ProtoWriter.WriteFieldHeader(62, WireType.String, dest);
                    SubItemToken val120 = ProtoWriter.StartSubItem(current58, dest);
                    Write(current58, dest);
                    ProtoWriter.EndSubItem(val120, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator57).Dispose();
            }
        }

        List<com.torvinex.panda.proto.PersonalPerkTierTemplate> val121 = instance.personalPerkTiers;
        if (val121 != null)
        {
            List<com.torvinex.panda.proto.PersonalPerkTierTemplate>.Enumerator enumerator58 = val121.GetEnumerator();
            try
            {
                while (enumerator58.MoveNext())
                {
                    com.torvinex.panda.proto.PersonalPerkTierTemplate current59 = enumerator58.Current;
                    // Field 63 gives 506, written as 0xFA 0x03. This is the last field whose
                    // second header byte is 3.
                    ProtoWriter.WriteFieldHeader(63, WireType.String, dest);
                    SubItemToken val122 = ProtoWriter.StartSubItem(current59, dest);
                    Write(current59, dest);
                    ProtoWriter.EndSubItem(val122, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator58).Dispose();
            }
        }

        List<com.torvinex.panda.proto.PersonalPerkBranchTemplate> val123 = instance.personalPerkBranches;
        if (val123 != null)
        {
            List<com.torvinex.panda.proto.PersonalPerkBranchTemplate>.Enumerator enumerator59 = val123.GetEnumerator();
            try
            {
                while (enumerator59.MoveNext())
                {
                    com.torvinex.panda.proto.PersonalPerkBranchTemplate current60 = enumerator59.Current;
                    // Field 64 gives 514, written as 0x82 0x04.
                    ProtoWriter.WriteFieldHeader(64, WireType.String, dest);
                    SubItemToken val124 = ProtoWriter.StartSubItem(current60, dest);
                    Write(current60, dest);
                    ProtoWriter.EndSubItem(val124, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator59).Dispose();
            }
        }

        // Field 65 holds skill point costs.
        List<com.torvinex.panda.proto.SkillPointCost> val125 = instance.skillPointsCosts;
        if (val125 != null)
        {
            List<com.torvinex.panda.proto.SkillPointCost>.Enumerator enumerator60 = val125.GetEnumerator();
            try
            {
                while (enumerator60.MoveNext())
                {
                    com.torvinex.panda.proto.SkillPointCost current61 = enumerator60.Current;
                    // Field 65 gives 522, written as 0x8A 0x04.
                    ProtoWriter.WriteFieldHeader(65, WireType.String, dest);
                    SubItemToken val126 = ProtoWriter.StartSubItem(current61, dest);
                    Write(current61, dest);
                    ProtoWriter.EndSubItem(val126, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator60).Dispose();
            }
        }

        // Field 66 is the last single nested message. Like fields 1 and 27, a null value leaves it
        // out entirely, and a non-null one writes exactly one record.
        com.torvinex.panda.proto.VideoGachaTemplate val127 = instance.videoGacha;
        if (val127 != null)
        {
            // Field 66 gives 530, written as 0x92 0x04.
            ProtoWriter.WriteFieldHeader(66, WireType.String, dest);
            SubItemToken val128 = ProtoWriter.StartSubItem(val127, dest);
            Write(val127, dest);
            ProtoWriter.EndSubItem(val128, dest);
        }

        // Field 67 holds canvas sizes.
        List<com.torvinex.panda.proto.CanvasSizeTemplate> val129 = instance.canvasSizes;
        if (val129 != null)
        {
            List<com.torvinex.panda.proto.CanvasSizeTemplate>.Enumerator enumerator61 = val129.GetEnumerator();
            try
            {
                while (enumerator61.MoveNext())
                {
                    com.torvinex.panda.proto.CanvasSizeTemplate current62 = enumerator61.Current;
                    // Field 67 gives 538, written as 0x9A 0x04.
                    ProtoWriter.WriteFieldHeader(67, WireType.String, dest);
                    SubItemToken val130 = ProtoWriter.StartSubItem(current62, dest);
                    Write(current62, dest);
                    ProtoWriter.EndSubItem(val130, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator61).Dispose();
            }
        }

        // Field 68 is the highest field number this method writes.
        List<com.torvinex.panda.proto.DeviceSafeRegionsTemplate> val131 = instance.deviceSafeRegions;
        if (val131 != null)
        {
            List<com.torvinex.panda.proto.DeviceSafeRegionsTemplate>.Enumerator enumerator62 = val131.GetEnumerator();
            try
            {
                while (enumerator62.MoveNext())
                {
                    com.torvinex.panda.proto.DeviceSafeRegionsTemplate current63 = enumerator62.Current;
                    // Field 68 gives (68 << 3) | 2 = 546, written as 0xA2 0x04.
                    ProtoWriter.WriteFieldHeader(68, WireType.String, dest);
                    SubItemToken val132 = ProtoWriter.StartSubItem(current63, dest);
                    Write(current63, dest);
                    ProtoWriter.EndSubItem(val132, dest);
                }
            }
            finally
            {
                ((IDisposable)enumerator62).Dispose();
            }
        }

        // This writes back any field records the instance kept as extension data when it was read,
        // such as fields whose numbers this method does not handle. Those fields then survive a
        // read-then-write round trip. Because this call comes last, those records follow every
        // known field in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}

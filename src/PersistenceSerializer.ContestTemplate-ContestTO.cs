/*
 * Converts contest-related protobuf messages to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as static Read and Write helpers on a partial
 * TypeModel subclass. Each Read loops over field headers and creates its target object lazily, the
 * first time any field arrives. It then assigns the decoded value by field number and sends field
 * numbers with no case into the object's extension data, so they can be emitted again on a later
 * write. The ContestTemplate reader calls the ContestRewardTemplate Read overload for each nested
 * reward and brackets that call with StartSubItem and EndSubItem, so the nested loop stops at the
 * sub-message boundary. The Write methods reject subclasses, emit known fields in ascending
 * field-number order and finish by appending any stored extension data.
 */
using ProtoBuf;
using ProtoBuf.Compiler;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one ContestTemplate from source, filling the instance passed in or, when it is null,
    /// creating one. Each case overwrites only the member it reads, so passing an existing object
    /// merges the stream into it. Scalars are replaced, strings are replaced unless the reader
    /// yields null, and members not present in the stream keep their prior values. The method never
    /// returns null: an empty message yields a default-constructed object.
    /// </summary>
    private static com.torvinex.panda.proto.ContestTemplate Read(com.torvinex.panda.proto.ContestTemplate instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-message, which
        // ends the loop; otherwise num holds the field number just consumed.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Each case handles one known field number and ends with continue, so control reaches
            // the extension-data fallback below the switch only for numbers that have no case.
            switch (num)
            {
                case 1:
                    {
                        // The object is built only when a field is actually present, so a caller
                        // that passes an existing instance never has it replaced. The same guard
                        // repeats in every case because any field may arrive first in the stream.
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            // NoteObject registers the freshly built object with the reader right
                            // after construction and before any value is read into it, so the
                            // reader's object tracking knows about it before any nested reads
                            // happen.
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // ReadString consumes a length-delimited value. For example, the bytes
                        // 0x0A 0x03 'a' 'b' 'c' are the header (1 << 3 | 2 = 10: field 1, wire
                        // type string), the length 3 and the text, giving id = "abc".
                        string val = source.ReadString();
                        // A null result leaves the existing id in place rather than clearing it,
                        // which matters when merging into a supplied instance.
                        if (val != null) instance.id = val;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 2 is a varint read as a signed 64-bit value. A later occurrence of
                        // field 2 in the same stream overwrites an earlier one, following
                        // protobuf's last-value-wins rule for scalars.
                        instance.registrationStart = source.ReadInt64();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.registrationEnd = source.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 4 to 6 are 32-bit varints decoded by ReadInt32 and stored
                        // directly with no range check, so zero or negative minute counts pass
                        // through unchanged.
                        instance.durationMinutes = source.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.preContestMinutes = source.ReadInt32();
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.postContestMinutes = source.ReadInt32();
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 7 follows the same null-guarded string pattern as field 1. The
                        // string cases below differ only in field number and target member.
                        string val = source.ReadString();
                        if (val != null) instance.contestType = val;
                        continue;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 8 is the repeated rewards field. The list is taken from the
                        // instance, so rewards already present, or read from an earlier run of
                        // field 8, are added to rather than replaced.
                        var list = instance.rewards;
                        if (list == null)
                        {
                            list = new List<com.torvinex.panda.proto.ContestRewardTemplate>();
                        }
                        // The current field number (8) is remembered so the loop below can keep
                        // consuming consecutive entries that carry the same number.
                        int fieldNumber = source.FieldNumber;
                        // Each reward is its own length-delimited sub-message with its own header.
                        // The do-while reads the first one, whose header the outer loop has
                        // already consumed, before checking for more.
                        do
                        {
                            // StartSubItem reads the length prefix and returns a token that limits
                            // the reader to that many bytes. The nested Read therefore sees end of
                            // message at the sub-message boundary instead of running into the
                            // parent's fields.
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a fresh
                            // ContestRewardTemplate for every entry. Because that Read never
                            // returns null, even an empty sub-message adds a default object to the
                            // list.
                            var item = Read((com.torvinex.panda.proto.ContestRewardTemplate)null, source);
                            // EndSubItem must run with the same token after the nested Read. It
                            // restores the parent's reading bounds so the outer loop continues at
                            // the byte after this sub-message.
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            // TryReadFieldHeader consumes the next header only if it carries the
                            // same field number. For example, with fields 8, 8, 9, 8 on the wire,
                            // two rewards are read in this pass and field 9 goes back to the outer
                            // loop. The last field 8 then re-enters this case and adds a third
                            // reward.
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.contestIconTxt = val;
                        continue;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.contestIconPoints = val;
                        continue;
                    }
                case 11:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.contestIconTab = val;
                        continue;
                    }
                case 12:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.comingSoonHeader = val;
                        continue;
                    }
                case 13:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.comingSoonBody = val;
                        continue;
                    }
                case 14:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.ComingSoonGraphic = val;
                        continue;
                    }
                case 15:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.infoHeader = val;
                        continue;
                    }
                case 16:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.infoBody = val;
                        continue;
                    }
                case 17:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.infoGraphic = val;
                        continue;
                    }
                case 18:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.declareHeader = val;
                        continue;
                    }
                case 19:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.declareBody = val;
                        continue;
                    }
                case 20:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.declareGraphic = val;
                        continue;
                    }
                case 21:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.mapNodePosition = val;
                        continue;
                    }
                case 22:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.mapNodeIcon = val;
                        continue;
                    }
                // Field number 23 has no case in this switch, so a field 23 on the wire is not
                // assigned to any member and is kept as extension data by the fallback below.
                case 24:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.mapNodeDisplayCondition = val;
                        continue;
                    }
                case 25:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.name = val;
                        continue;
                    }
                case 26:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.leaderboardText = val;
                        continue;
                    }
                case 27:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.leaderboardGraphic = val;
                        continue;
                    }
                case 28:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.pushPrefixContestStarted = val;
                        continue;
                    }
                case 29:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.overHeader = val;
                        continue;
                    }
                case 30:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.overBody = val;
                        continue;
                    }
                case 31:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.postPopupGraphic = val;
                        continue;
                    }
                case 32:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.sideBarTabIcon = val;
                        continue;
                    }
                case 33:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.victoryHeader = val;
                        continue;
                    }
                case 34:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.victoryBody = val;
                        continue;
                    }
                case 35:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.victorySubHeader = val;
                        continue;
                    }
                case 36:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.postSideGraphic = val;
                        continue;
                    }
                case 37:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.inContestGraphic = val;
                        continue;
                    }
                case 38:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.enrolledGraphic = val;
                        continue;
                    }
                case 39:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.contestRewardRequired = val;
                        continue;
                    }
                case 40:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.newsFeedRef = val;
                        continue;
                    }
                case 41:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.loseTextKey = val;
                        continue;
                    }
                case 42:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.welcomeTitle = val;
                        continue;
                    }
                case 43:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.welcomeSubtitle = val;
                        continue;
                    }
                case 44:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.rewardsToShow = val;
                        continue;
                    }
                case 45:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.leaderboardSuffix = val;
                        continue;
                    }
                case 46:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        // showGlobalLeaderboard is decoded as a string like the other text fields,
                        // so whatever text the stream holds is stored as-is and is not interpreted
                        // as a flag here.
                        if (val != null) instance.showGlobalLeaderboard = val;
                        continue;
                    }
                case 47:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.shortName = val;
                        continue;
                    }
                case 48:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.explainKey = val;
                        continue;
                    }
                case 49:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.roomLeaderboardGraphic = val;
                        continue;
                    }
                case 50:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.preContestHudCountdownText = val;
                        continue;
                    }
                case 51:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.protectionControlName = val;
                        continue;
                    }
                case 52:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // rewardDurationMinutes is the only integer among the later field numbers.
                        // Every other field from 7 onward, apart from the rewards list, is decoded
                        // as a string.
                        instance.rewardDurationMinutes = source.ReadInt32();
                        continue;
                    }
                case 53:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.enrollContestHudCountdownText = val;
                        continue;
                    }
                case 54:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestTemplate();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        // territoryId (field 54) is the highest field number this reader
                        // recognises; any higher number falls through to extension data.
                        if (val != null) instance.territoryId = val;
                        continue;
                    }
            }
            // Reached only for field numbers with no case. The instance is still created here so
            // the unrecognised data has an object to attach to.
            if (instance == null)
            {
                instance = new com.torvinex.panda.proto.ContestTemplate();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // AppendExtensionData reads the value of the field whose header was just consumed and
            // stores it in the instance's extension store, so it can be emitted again when the
            // object is serialised. The call takes an IExtensible, so ContestTemplate must
            // implement that interface.
            source.AppendExtensionData(instance);
        }
        // An empty message, or a stream that ends at once, never enters the loop body. This final
        // guard then produces a default object, which guarantees a non-null return.
        if (instance == null)
        {
            instance = new com.torvinex.panda.proto.ContestTemplate();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // The result is either the caller's instance or one created above. Callers must use the
        // return value, because a null argument cannot be filled in place.
        return instance;
    }

    /// <summary>
    /// Encodes a ContestThresholdRewardTO. Each of its two fields is emitted only when it differs
    /// from its default, so an object with a null rewardRefId and claimed false produces no bytes
    /// apart from any extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ContestThresholdRewardTO value, ProtoWriter dest)
    {

        var type = value.GetType();
        // The exact-type comparison through GetType means any derived type fails the test, and
        // ThrowUnexpectedSubtype throws, so a subclass instance cannot be written through this
        // method.
        if (type != typeof(com.torvinex.panda.proto.ContestThresholdRewardTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ContestThresholdRewardTO), type);
        var tmp = value.rewardRefId;
        // A null rewardRefId writes nothing at all. On reading back, the field is absent and the
        // reader's instance keeps whatever rewardRefId it already had.
        if (tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(tmp, dest);
        }
        // claimed is written as field 20 only when true, since false is the protobuf default and
        // is left out. When written, the header 20 << 3 | 0 = 160 needs two varint bytes, 0xA0
        // 0x01, followed by 0x01 for true.
        var tmp20 = (bool)value.claimed;
        if (tmp20)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(tmp20, dest);
        }
        // Appends any unknown fields captured by the matching Read, placing them after the known
        // fields.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Decodes a ContestThresholdRewardTO with the same lazy-create, merge and non-null-return
    /// behaviour as the ContestTemplate reader, but recognises only fields 1 and 20.
    /// </summary>
    private static com.torvinex.panda.proto.ContestThresholdRewardTO Read(com.torvinex.panda.proto.ContestThresholdRewardTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestThresholdRewardTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string val = source.ReadString();
                        if (val != null) instance.rewardRefId = val;
                        continue;
                    }
                case 20:
                    {
                        if (instance == null)
                        {
                            instance = new com.torvinex.panda.proto.ContestThresholdRewardTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // ReadBoolean replaces claimed outright. The writer omits false, so a
                        // stream without field 20 leaves claimed at whatever value the instance
                        // already held, or at its constructed value for a fresh object.
                        instance.claimed = source.ReadBoolean();
                        continue;
                    }
            }
            // Any other field number, including 2 through 19, is kept as extension data rather
            // than rejected.
            if (instance == null)
            {
                instance = new com.torvinex.panda.proto.ContestThresholdRewardTO();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new com.torvinex.panda.proto.ContestThresholdRewardTO();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a ContestTO. Only contestId is conditional: the numeric fields and status are
    /// written even when zero, so every encoded ContestTO carries fields 2 to 6.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ContestTO value, ProtoWriter dest)
    {

        // Only the exact ContestTO type passes the check below; any subclass instance triggers
        // ThrowUnexpectedSubtype before a single byte is written.
        var type = value.GetType();
        if (type != typeof(com.torvinex.panda.proto.ContestTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ContestTO), type);
        var tmp = value.contestId;
        if (tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(tmp, dest);
        }
        // enrollTime and endTime are written as plain varints with headers 16 (field 2) and 40
        // (field 5). WriteInt64 with the Variant wire type does not zigzag-encode, so a negative
        // value takes ten bytes.
        var tmp2 = (System.Int64)value.enrollTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp2, dest);
        // maxScore and score (fields 3 and 4) use the same unconditional varint pattern. A zero is
        // still written as a header plus one 0x00 byte; for example, score 0 yields 0x20 0x00.
        var tmp3 = (System.Int32)value.maxScore;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        var tmp4 = (System.Int32)value.score;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp4, dest);
        var tmp5 = (System.Int64)value.endTime;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp5, dest);
        // The header for field 6 is written before the value is checked, so an unrecognised status
        // throws after the header bytes are already in the output.
        var tmp6 = (com.torvinex.panda.proto.ContestStatusTO)value.status;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        {
            var tmp0 = tmp6;
            // Each accepted member is compared explicitly and written as its Int32 value. Only
            // CSNotStarted, CSInProgress and CSFinished pass.
            if (tmp0 == com.torvinex.panda.proto.ContestStatusTO.CSNotStarted)
            {
                ProtoWriter.WriteInt32((System.Int32)com.torvinex.panda.proto.ContestStatusTO.CSNotStarted, dest);
            }
            else if (tmp0 == com.torvinex.panda.proto.ContestStatusTO.CSInProgress)
            {
                ProtoWriter.WriteInt32((System.Int32)com.torvinex.panda.proto.ContestStatusTO.CSInProgress, dest);
            }
            else if (tmp0 == com.torvinex.panda.proto.ContestStatusTO.CSFinished)
            {
                ProtoWriter.WriteInt32((System.Int32)com.torvinex.panda.proto.ContestStatusTO.CSFinished, dest);
            }
            else
            {
                // Any other numeric value of ContestStatusTO, such as one cast from an
                // out-of-range integer, reaches ThrowEnumException, so writing fails instead of
                // emitting an undefined status.
                ProtoWriter.ThrowEnumException(dest, tmp6);
            }
        };
        // Appends preserved unknown fields last, after field 6, so data read from a stream but not
        // recognised by the reader is carried forward.
        ProtoWriter.AppendExtensionData((IExtensible)value, dest);
    }
}
#pragma warning disable CS0612

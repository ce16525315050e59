/*
 * Converts several message types and two enums between objects and the protobuf wire format
 * through static Read and Write overloads, with the parameter type choosing the overload. Each
 * message Read loops over field headers until none are left. It creates its object only when the
 * first field arrives, or at the end if none did, registers that object with the reader through
 * NoteObject, and stores unknown field numbers in the object's extension data. Each message Write
 * rejects derived types and skips members that are null, zero or, for one string, empty. It writes
 * nested messages and list elements between StartSubItem and EndSubItem, then appends the stored
 * extension data so unmapped fields survive a round trip. The enum overloads map members to fixed
 * integers and throw on any other value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Fills a ViralTemplate from fields 1 to 13: strings for 1–4, 6, 7 and 10–12, and 32-bit
    /// integers for 5, 8, 9 and 13. If the caller passes an existing instance, fields present on
    /// the wire overwrite its members and absent fields keep their current values. If the caller
    /// passes null, a new instance is built.
    /// </summary>
    private static com.torvinex.panda.proto.ViralTemplate Read(com.torvinex.panda.proto.ViralTemplate template, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number, and zero once the current message or
        // stream is exhausted, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The object is created only when a field actually arrives, and this same guard is
                // repeated in every branch so that whichever field comes first triggers creation.
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    // NoteObject registers the new instance with the reader before any member is
                    // set on it.
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string id = reader.ReadString();
                // A string member is replaced only when ReadString yields non-null, so the member
                // keeps its previous value otherwise.
                if (id != null) {
                    target.id = id;
                }
                continue;
            }
            if (field == 2) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string nameKey = reader.ReadString();
                if (nameKey != null) {
                    target.nameKey = nameKey;
                }
                continue;
            }
            if (field == 3) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string spriteName = reader.ReadString();
                if (spriteName != null) {
                    target.spriteName = spriteName;
                }
                continue;
            }
            if (field == 4) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string descKey = reader.ReadString();
                if (descKey != null) {
                    target.descKey = descKey;
                }
                continue;
            }
            if (field == 5) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                // hideInShop is read as a plain Int32, so any integer is accepted, not just 0 or
                // 1.
                template.hideInShop = reader.ReadInt32();
                continue;
            }
            if (field == 6) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string actionData = reader.ReadString();
                if (actionData != null) {
                    target.actionData = actionData;
                }
                continue;
            }
            if (field == 7) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string rewardResource = reader.ReadString();
                if (rewardResource != null) {
                    target.rewardResource = rewardResource;
                }
                continue;
            }
            if (field == 8) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                // Integer members are assigned directly, with no null check, because ReadInt32
                // returns a value type.
                template.rewardAmount = reader.ReadInt32();
                continue;
            }
            if (field == 9) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                template.sortOrder = reader.ReadInt32();
                continue;
            }
            if (field == 10) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string action = reader.ReadString();
                if (action != null) {
                    target.action = action;
                }
                continue;
            }
            if (field == 11) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string repeatability = reader.ReadString();
                if (repeatability != null) {
                    target.repeatability = repeatability;
                }
                continue;
            }
            if (field == 12) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.ViralTemplate target = template;
                string buttonKey = reader.ReadString();
                if (buttonKey != null) {
                    target.buttonKey = buttonKey;
                }
                continue;
            }
            if (field == 13) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                    ProtoReader.NoteObject((object)created, reader);
                    template = created;
                }
                // abGroup is the last mapped field; any number above 13 falls through to the
                // extension handling below.
                template.abGroup = reader.ReadInt32();
                continue;
            }
            // Unmapped field numbers still force the object into existence so their raw bytes can
            // be kept through IExtensible instead of being lost.
            if ((object)template == null) {
                com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
                ProtoReader.NoteObject((object)created, reader);
                template = created;
            }
            reader.AppendExtensionData((IExtensible) template);
        }
        // Reached when the payload had no fields and no instance was passed in. An empty message
        // still yields a new, registered instance, so this method never returns null.
        if ((object)template == null) {
            com.torvinex.panda.proto.ViralTemplate created = new com.torvinex.panda.proto.ViralTemplate();
            ProtoReader.NoteObject((object)created, reader);
            template = created;
        }
        return template;
    }
    /// <summary>
    /// Writes the enum as field 1 with varint wire type, mapping donateSuccess to 1 and
    /// donateNotInClan to 2 through this explicit mapping. For example, donateNotInClan produces
    /// tag byte 8 ((1 &lt;&lt; 3) | 0) followed by varint 2.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.WarChestDonationResult result, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        if (result == com.torvinex.panda.proto.WarChestDonationResult.donateSuccess) {
            ProtoWriter.WriteInt32(1, writer);
        } else if (result == com.torvinex.panda.proto.WarChestDonationResult.donateNotInClan) {
            ProtoWriter.WriteInt32(2, writer);
        } else {
            // Any other value, such as an integer cast to the enum, reaches ThrowEnumException
            // after the field 1 header has already been written.
            ProtoWriter.ThrowEnumException(writer, (object) result);
        }
    }
    /// <summary>
    /// Reads one Int32 at the reader's current position and maps it back to a member. The value
    /// parameter is not consulted, so the result depends only on the wire data.
    /// </summary>
    private static com.torvinex.panda.proto.WarChestDonationResult Read(com.torvinex.panda.proto.WarChestDonationResult value, ProtoReader reader) {
        com.torvinex.panda.proto.WarChestDonationResult result = default(com.torvinex.panda.proto.WarChestDonationResult);
        int raw = reader.ReadInt32();
        if (raw == 1) {
            result = com.torvinex.panda.proto.WarChestDonationResult.donateSuccess;
        } else if (raw == 2) {
            result = com.torvinex.panda.proto.WarChestDonationResult.donateNotInClan;
        } else {
            // Raw values with no mapping, for example 0 or 3, are handed to ThrowEnumException
            // together with the enum type.
            reader.ThrowEnumException(typeof (com.torvinex.panda.proto.WarChestDonationResult), raw);
        }
        return result;
    }
    /// <summary>
    /// Serializes a WarchestOptionTemplate with id as field 1 (string) and fields 2–5 as Int32
    /// varints. Read below uses the same numbers, so the two methods must be changed together.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.WarchestOptionTemplate template, ProtoWriter writer) {
        // The exact-type check throws for any derived instance, so only WarchestOptionTemplate
        // itself is written by this method.
        if ((object) template.GetType() != typeof (com.torvinex.panda.proto.WarchestOptionTemplate)) {
            TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.panda.proto.WarchestOptionTemplate), template.GetType());
        }
        string id = template.id;
        // A null id is omitted entirely, and on reading, id then keeps whatever the target object
        // already holds.
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        int playerHasLessThan = template.playerHasLessThan;
        // Zero counts as the default and is not written. For example, playerHasLessThan = 0 emits
        // nothing, while 7 emits tag 16 ((2 << 3) | 0) then varint 7.
        if (playerHasLessThan != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(playerHasLessThan, writer);
        }
        int option1 = template.option1;
        if (option1 != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(option1, writer);
        }
        int option2 = template.option2;
        if (option2 != 0) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(option2, writer);
        }
        int option3 = template.option3;
        if (option3 != 0) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(option3, writer);
        }
        // Unknown fields captured by an earlier Read are written after the mapped ones, so they
        // are carried through unchanged.
        ProtoWriter.AppendExtensionData((IExtensible) template, writer);
    }
    /// <summary>
    /// Mirrors the Write above: fields 1–5 update the matching members, and a field missing from
    /// the wire leaves its member at the current value, which is why skipped zeros come back as the
    /// object's existing value.
    /// </summary>
    private static com.torvinex.panda.proto.WarchestOptionTemplate Read(com.torvinex.panda.proto.WarchestOptionTemplate template, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.WarchestOptionTemplate created = new com.torvinex.panda.proto.WarchestOptionTemplate();
                    ProtoReader.NoteObject((object) created, reader);
                    template = created;
                }
                com.torvinex.panda.proto.WarchestOptionTemplate target = template;
                string id = reader.ReadString();
                if (id != null) {
                    target.id = id;
                }
                continue;
            }
            if (field == 2) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.WarchestOptionTemplate created = new com.torvinex.panda.proto.WarchestOptionTemplate();
                    ProtoReader.NoteObject((object) created, reader);
                    template = created;
                }
                template.playerHasLessThan = reader.ReadInt32();
                continue;
            }
            if (field == 3) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.WarchestOptionTemplate created = new com.torvinex.panda.proto.WarchestOptionTemplate();
                    ProtoReader.NoteObject((object) created, reader);
                    template = created;
                }
                template.option1 = reader.ReadInt32();
                continue;
            }
            if (field == 4) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.WarchestOptionTemplate created = new com.torvinex.panda.proto.WarchestOptionTemplate();
                    ProtoReader.NoteObject((object) created, reader);
                    template = created;
                }
                template.option2 = reader.ReadInt32();
                continue;
            }
            if (field == 5) {
                if ((object)template == null) {
                    com.torvinex.panda.proto.WarchestOptionTemplate created = new com.torvinex.panda.proto.WarchestOptionTemplate();
                    ProtoReader.NoteObject((object) created, reader);
                    template = created;
                }
                template.option3 = reader.ReadInt32();
                continue;
            }
            // Any field number other than 1–5 is preserved as extension data rather than
            // discarded.
            if ((object)template == null) {
                com.torvinex.panda.proto.WarchestOptionTemplate created = new com.torvinex.panda.proto.WarchestOptionTemplate();
                ProtoReader.NoteObject((object) created, reader);
                template = created;
            }
            reader.AppendExtensionData((IExtensible) template);
        }
        // An empty message still produces a registered instance, so the caller always gets an
        // object back.
        if ((object)template == null) {
            com.torvinex.panda.proto.WarchestOptionTemplate created = new com.torvinex.panda.proto.WarchestOptionTemplate();
            ProtoReader.NoteObject((object) created, reader);
            template = created;
        }
        return template;
    }
    /// <summary>
    /// Writes each ResourceChestTO in resources as its own field 1 record, one length-delimited
    /// sub-message per element. A list of three elements yields three separate field 1 entries, not
    /// one packed block.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.WarChestTO chest, ProtoWriter writer) {
        if ((object) chest.GetType() != typeof (com.torvinex.panda.proto.WarChestTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.panda.proto.WarChestTO), chest.GetType());
        }
        // A null list writes nothing, and so does an empty one, because the enumerator yields no
        // elements.
        List<com.torvinex.panda.proto.ResourceChestTO> resources = chest.resources;
        if (resources != null) {
            List<com.torvinex.panda.proto.ResourceChestTO>.Enumerator enumerator = resources.GetEnumerator();
            while (enumerator.MoveNext()) {
                com.torvinex.panda.proto.ResourceChestTO current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region for the element and EndSubItem
                // closes it after the nested Write. The token pairs the two calls, so they must
                // bracket each element in this order.
                SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, writer);
                // Overload resolution sends this call to the Write for ResourceChestTO.
                Write(current, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        // Extension data goes after all list elements, so preserved unknown fields follow the
        // known ones.
        ProtoWriter.AppendExtensionData((IExtensible) chest, writer);
    }
    /// <summary>
    /// Rebuilds a WarChestTO by collecting every field 1 entry as a ResourceChestTO element, with
    /// other fields kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.WarChestTO Read(com.torvinex.panda.proto.WarChestTO chest, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if ((object)chest == null) {
                    com.torvinex.panda.proto.WarChestTO created = new com.torvinex.panda.proto.WarChestTO();
                    ProtoReader.NoteObject((object) created, reader);
                    chest = created;
                }
                List<com.torvinex.panda.proto.ResourceChestTO> list = chest.resources;
                if (list == null) {
                    list = new List<com.torvinex.panda.proto.ResourceChestTO>();
                }
                // The current field number is remembered so the do-while can keep consuming
                // consecutive entries with the same number. TryReadFieldHeader only advances when
                // the next header matches; otherwise the outer loop reads that header.
                int fieldNumber = reader.FieldNumber;
                do {
                    List<com.torvinex.panda.proto.ResourceChestTO> target = list;
                    SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                    // Each element is read with null, so every entry becomes a fresh
                    // ResourceChestTO. The sub-item token limits the nested read to that element's
                    // length prefix.
                    com.torvinex.panda.proto.ResourceChestTO item = Read((com.torvinex.panda.proto.ResourceChestTO) null, reader);
                    ProtoReader.EndSubItem(subItemToken, reader);
                    // Elements are appended in wire order, so list order matches the order in
                    // which Write emitted them.
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Non-resource fields create the object if needed and are stored through IExtensible.
            if ((object)chest == null) {
                com.torvinex.panda.proto.WarChestTO created = new com.torvinex.panda.proto.WarChestTO();
                ProtoReader.NoteObject((object) created, reader);
                chest = created;
            }
            reader.AppendExtensionData((IExtensible) chest);
        }
        // With no fields at all, a new, registered WarChestTO is returned rather than null.
        if ((object)chest == null) {
            com.torvinex.panda.proto.WarChestTO created = new com.torvinex.panda.proto.WarChestTO();
            ProtoReader.NoteObject((object) created, reader);
            chest = created;
        }
        return chest;
    }
    /// <summary>
    /// Same layout as the WarChestTO writer, but each element of rewards is a WarRewardTO sent as a
    /// field 1 sub-message via the WarRewardTO Write further down.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.WarRewardsTO rewardsTO, ProtoWriter writer) {
        if ((object) rewardsTO.GetType() != typeof (com.torvinex.panda.proto.WarRewardsTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.panda.proto.WarRewardsTO), rewardsTO.GetType());
        }
        List<com.torvinex.panda.proto.WarRewardTO> rewards = rewardsTO.rewards;
        if (rewards != null) {
            List<com.torvinex.panda.proto.WarRewardTO>.Enumerator enumerator = rewards.GetEnumerator();
            while (enumerator.MoveNext()) {
                com.torvinex.panda.proto.WarRewardTO current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        // Extension data is appended after the reward entries.
        ProtoWriter.AppendExtensionData((IExtensible) rewardsTO, writer);
    }
    /// <summary>
    /// Collects consecutive field 1 entries into WarRewardTO elements. The runs are grouped the
    /// same way as in the WarChestTO reader, and any other field goes to extension data.
    /// </summary>
    private static com.torvinex.panda.proto.WarRewardsTO Read(com.torvinex.panda.proto.WarRewardsTO rewardsTO, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if ((object)rewardsTO == null) {
                    com.torvinex.panda.proto.WarRewardsTO created = new com.torvinex.panda.proto.WarRewardsTO();
                    ProtoReader.NoteObject((object) created, reader);
                    rewardsTO = created;
                }
                List<com.torvinex.panda.proto.WarRewardTO> list = rewardsTO.rewards;
                if (list == null) {
                    list = new List<com.torvinex.panda.proto.WarRewardTO>();
                }
                // Keeping the field number lets TryReadFieldHeader pull in following entries with
                // the same number without returning to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    List<com.torvinex.panda.proto.WarRewardTO> target = list;
                    SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                    // A null target gives each reward entry its own new WarRewardTO built by the
                    // reader below.
                    com.torvinex.panda.proto.WarRewardTO item = Read((com.torvinex.panda.proto.WarRewardTO) null, reader);
                    ProtoReader.EndSubItem(subItemToken, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if ((object)rewardsTO == null) {
                com.torvinex.panda.proto.WarRewardsTO created = new com.torvinex.panda.proto.WarRewardsTO();
                ProtoReader.NoteObject((object) created, reader);
                rewardsTO = created;
            }
            reader.AppendExtensionData((IExtensible) rewardsTO);
        }
        // An empty payload still produces an instance.
        if ((object)rewardsTO == null) {
            com.torvinex.panda.proto.WarRewardsTO created = new com.torvinex.panda.proto.WarRewardsTO();
            ProtoReader.NoteObject((object) created, reader);
            rewardsTO = created;
        }
        return rewardsTO;
    }
    /// <summary>
    /// Writes clide and timeSequenceId as strings (fields 1 and 2), reward and building as nested
    /// messages (fields 3 and 4), and claimExpiry as a 64-bit varint (field 5).
    /// </summary>
    private static void Write(com.torvinex.panda.proto.WarRewardTO rewardTO, ProtoWriter writer) {
        if ((object) rewardTO.GetType() != typeof (com.torvinex.panda.proto.WarRewardTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.panda.proto.WarRewardTO), rewardTO.GetType());
        }
        // clide is written whenever it is non-null, including when it is empty.
        string clide = rewardTO.clide;
        if (clide != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        string timeSequenceId = rewardTO.timeSequenceId;
        // Unlike clide, timeSequenceId is skipped both when null and when empty.
        if (timeSequenceId != null && timeSequenceId != "") {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(timeSequenceId, writer);
        }
        com.torvinex.panda.proto.ResourceTO reward = rewardTO.reward;
        // One token variable serves both nested messages. Each StartSubItem is closed by its
        // EndSubItem before the next one opens, so the regions never overlap.
        SubItemToken subItemToken;
        // A null reward writes no field 3 at all, so the reader leaves the target's reward as it
        // was.
        if ((object) reward != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            subItemToken = ProtoWriter.StartSubItem((object) reward, writer);
            Write(reward, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        com.torvinex.panda.proto.BuildingRewardNotificationTO building = rewardTO.building;
        if ((object) building != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            subItemToken = ProtoWriter.StartSubItem((object) building, writer);
            Write(building, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        long claimExpiry = rewardTO.claimExpiry;
        // Zero is treated as unset and left out. A value such as 1000 goes out as tag 40 ((5 << 3)
        // | 0) followed by its varint.
        if (claimExpiry != 0L) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(claimExpiry, writer);
        }
        // Unknown fields kept from a previous read are re-emitted last.
        ProtoWriter.AppendExtensionData((IExtensible) rewardTO, writer);
    }
    /// <summary>
    /// Reads the five WarRewardTO fields back, filling a passed-in instance or a new one, with
    /// unmapped fields kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.WarRewardTO Read(com.torvinex.panda.proto.WarRewardTO rewardTO, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if ((object)rewardTO == null) {
                    com.torvinex.panda.proto.WarRewardTO created = new com.torvinex.panda.proto.WarRewardTO();
                    ProtoReader.NoteObject((object) created, reader);
                    rewardTO = created;
                }
                com.torvinex.panda.proto.WarRewardTO target = rewardTO;
                // ReadString result is assigned only when non-null, matching the string handling
                // of the other readers here.
                string clide = reader.ReadString();
                if (clide != null) {
                    target.clide = clide;
                }
                continue;
            }
            if (field == 2) {
                if ((object)rewardTO == null) {
                    com.torvinex.panda.proto.WarRewardTO created = new com.torvinex.panda.proto.WarRewardTO();
                    ProtoReader.NoteObject((object) created, reader);
                    rewardTO = created;
                }
                com.torvinex.panda.proto.WarRewardTO target = rewardTO;
                string timeSequenceId = reader.ReadString();
                if (timeSequenceId != null) {
                    target.timeSequenceId = timeSequenceId;
                }
                continue;
            }
            if (field == 3) {
                if ((object)rewardTO == null) {
                    com.torvinex.panda.proto.WarRewardTO created = new com.torvinex.panda.proto.WarRewardTO();
                    ProtoReader.NoteObject((object) created, reader);
                    rewardTO = created;
                }
                com.torvinex.panda.proto.WarRewardTO target = rewardTO;
                // The current reward is passed to the ResourceTO reader, and whatever it returns
                // is stored back only when non-null.
                com.torvinex.panda.proto.ResourceTO reward = rewardTO.reward;
                // The sub-item token limits the nested read to the length prefix written for field
                // 3, so the outer loop resumes right after it.
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                com.torvinex.panda.proto.ResourceTO readReward = Read(reward, reader);
                ProtoReader.EndSubItem(subItemToken, reader);
                if ((object)readReward != null) {
                    target.reward = readReward;
                }
                continue;
            }
            if (field == 4) {
                if ((object)rewardTO == null) {
                    com.torvinex.panda.proto.WarRewardTO created = new com.torvinex.panda.proto.WarRewardTO();
                    ProtoReader.NoteObject((object) created, reader);
                    rewardTO = created;
                }
                com.torvinex.panda.proto.WarRewardTO target = rewardTO;
                // Uses the same pass-current-value and store-if-non-null pattern as field 3, here
                // for the building notification.
                com.torvinex.panda.proto.BuildingRewardNotificationTO building = rewardTO.building;
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                com.torvinex.panda.proto.BuildingRewardNotificationTO readBuilding = Read(building, reader);
                ProtoReader.EndSubItem(subItemToken, reader);
                if ((object)readBuilding != null) {
                    target.building = readBuilding;
                }
                continue;
            }
            if (field == 5) {
                if ((object)rewardTO == null) {
                    com.torvinex.panda.proto.WarRewardTO created = new com.torvinex.panda.proto.WarRewardTO();
                    ProtoReader.NoteObject((object) created, reader);
                    rewardTO = created;
                }
                // claimExpiry is read as a signed 64-bit value, matching the WriteInt64 on the
                // write side.
                rewardTO.claimExpiry = reader.ReadInt64();
                continue;
            }
            // Field numbers above 5 create the object if needed and are saved through IExtensible.
            if ((object)rewardTO == null) {
                com.torvinex.panda.proto.WarRewardTO created = new com.torvinex.panda.proto.WarRewardTO();
                ProtoReader.NoteObject((object) created, reader);
                rewardTO = created;
            }
            reader.AppendExtensionData((IExtensible) rewardTO);
        }
        // No fields and no passed-in instance still yield a new, registered WarRewardTO.
        if ((object)rewardTO == null) {
            com.torvinex.panda.proto.WarRewardTO created = new com.torvinex.panda.proto.WarRewardTO();
            ProtoReader.NoteObject((object) created, reader);
            rewardTO = created;
        }
        return rewardTO;
    }
    /// <summary>
    /// Maps the eleven members to 1 through 11 in the order checked here and writes the number as a
    /// field 1 varint. For example, nodeAlreadyTaken becomes tag 8 then varint 5, and
    /// concurrentRetriesFailed becomes 11.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.WarWeaponPlaceResult result, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.success) {
            ProtoWriter.WriteInt32(1, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.unclassifiedError) {
            ProtoWriter.WriteInt32(2, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.placedRecently) {
            ProtoWriter.WriteInt32(3, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.warChestCantAfford) {
            ProtoWriter.WriteInt32(4, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.nodeAlreadyTaken) {
            ProtoWriter.WriteInt32(5, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.notInClan) {
            ProtoWriter.WriteInt32(6, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.notRightRole) {
            ProtoWriter.WriteInt32(7, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.warNotFound) {
            ProtoWriter.WriteInt32(8, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.weaponTemplateNotFound) {
            ProtoWriter.WriteInt32(9, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.invalidNodeId) {
            ProtoWriter.WriteInt32(10, writer);
        } else if (result == com.torvinex.panda.proto.WarWeaponPlaceResult.concurrentRetriesFailed) {
            ProtoWriter.WriteInt32(11, writer);
        } else {
            // Any value outside these eleven throws, with the field 1 header already in the
            // output.
            ProtoWriter.ThrowEnumException(writer, (object) result);
        }
    }
    /// <summary>
    /// Reverses the Write mapping: raw values 1 to 11 select a member, so raw 7 gives notRightRole.
    /// The value parameter is ignored.
    /// </summary>
    private static com.torvinex.panda.proto.WarWeaponPlaceResult Read(com.torvinex.panda.proto.WarWeaponPlaceResult value, ProtoReader reader) {
        // Starts from the type's default, and each mapped raw value overwrites it before the
        // return.
        com.torvinex.panda.proto.WarWeaponPlaceResult result = default(com.torvinex.panda.proto.WarWeaponPlaceResult);
        int raw = reader.ReadInt32();
        if (raw == 1) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.success;
        } else if (raw == 2) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.unclassifiedError;
        } else if (raw == 3) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.placedRecently;
        } else if (raw == 4) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.warChestCantAfford;
        } else if (raw == 5) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.nodeAlreadyTaken;
        } else if (raw == 6) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.notInClan;
        } else if (raw == 7) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.notRightRole;
        } else if (raw == 8) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.warNotFound;
        } else if (raw == 9) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.weaponTemplateNotFound;
        } else if (raw == 10) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.invalidNodeId;
        } else if (raw == 11) {
            result = com.torvinex.panda.proto.WarWeaponPlaceResult.concurrentRetriesFailed;
        } else {
            // Raw values such as 0 or 12 have no member here and are passed with the enum type to
            // ThrowEnumException.
            reader.ThrowEnumException(typeof (com.torvinex.panda.proto.WarWeaponPlaceResult), raw);
        }
        return result;
    }
}

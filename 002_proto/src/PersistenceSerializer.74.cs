using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one TerritoryWarFinishedNotificationTO from the current message or sub-item. When a is
    /// passed non-null, fields are merged into that instance; when null, an instance is created
    /// lazily on the first field. ProtoReader.NoteObject registers each new instance with the
    /// reader right after construction, before any field is read into it.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO Read(com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO a, ProtoReader b)
    {
        int num;
        // Field map for this message: 1 resourceReward, 2 clanWar, 3 topPlayersResourceReward, 4
        // topPlayerClides (strings), 5 territoryWarFinishedResults, 6 rewards, 7
        // topPlayersResourceRewards, 8 buildingRewards, 9 topPlayerBuildingRewards.
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Changing a number here without changing the matching writer makes stored data land
        // in extension data instead of the field.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        List<string> list;
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        List<com.torvinex.panda.proto.BuildingRewardNotificationTO> buildingRewardList;
                                        if (num != 8)
                                        {
                                            if (num != 9)
                                            {
                                                if (a == null)
                                                {
                                                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO, b);
                                                    a = territoryWarFinishedNotificationTO;
                                                }
                                                // Any field number not mapped above is kept as raw
                                                // extension data on the object. The writer appends
                                                // it back, so data written by a newer model survives
                                                // a read and re-write by this one.
                                                b.AppendExtensionData(a);
                                            }
                                            else
                                            {
                                                if (a == null)
                                                {
                                                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO7 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO7, b);
                                                    a = territoryWarFinishedNotificationTO7;
                                                }
                                                buildingRewardList = a.topPlayerBuildingRewards;
                                                if (buildingRewardList == null)
                                                {
                                                    buildingRewardList = new List<com.torvinex.panda.proto.BuildingRewardNotificationTO>();
                                                }
                                                int fieldNumber = b.FieldNumber;
                                                // Consumes a run of consecutive entries that share
                                                // this field number in one pass. TryReadFieldHeader
                                                // only advances when the next header has the same
                                                // number. Entries with this number that appear
                                                // later, after other fields, re-enter through the
                                                // outer loop and go through this branch again.
                                                do
                                                {
                                                    List<com.torvinex.panda.proto.BuildingRewardNotificationTO> list2 = buildingRewardList;
                                                    SubItemToken token = ProtoReader.StartSubItem(b);
                                                    // default(...) is passed so each element is read
                                                    // into a fresh instance. Passing the previous
                                                    // element would merge successive list entries into
                                                    // one object.
                                                    com.torvinex.panda.proto.BuildingRewardNotificationTO buildingReward = PersistenceSerializer.Read(default(com.torvinex.panda.proto.BuildingRewardNotificationTO), b);
                                                    ProtoReader.EndSubItem(token, b);
                                                    list2.Add(buildingReward);
                                                }
                                                while (b.TryReadFieldHeader(fieldNumber));
                                            }
                                        }
                                        else
                                        {
                                            if (a == null)
                                            {
                                                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO8 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                                ProtoReader.NoteObject(territoryWarFinishedNotificationTO8, b);
                                                a = territoryWarFinishedNotificationTO8;
                                            }
                                            buildingRewardList = a.buildingRewards;
                                            if (buildingRewardList == null)
                                            {
                                                buildingRewardList = new List<com.torvinex.panda.proto.BuildingRewardNotificationTO>();
                                            }
                                            int fieldNumber2 = b.FieldNumber;
                                            do
                                            {
                                                List<com.torvinex.panda.proto.BuildingRewardNotificationTO> list3 = buildingRewardList;
                                                SubItemToken token = ProtoReader.StartSubItem(b);
                                                com.torvinex.panda.proto.BuildingRewardNotificationTO buildingReward2 = PersistenceSerializer.Read(default(com.torvinex.panda.proto.BuildingRewardNotificationTO), b);
                                                ProtoReader.EndSubItem(token, b);
                                                list3.Add(buildingReward2);
                                            }
                                            while (b.TryReadFieldHeader(fieldNumber2));
                                        }
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO9 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                            ProtoReader.NoteObject(territoryWarFinishedNotificationTO9, b);
                                            a = territoryWarFinishedNotificationTO9;
                                        }
                                        List<com.torvinex.panda.proto.ResourceTO> resourceList = a.topPlayersResourceRewards;
                                        if (resourceList == null)
                                        {
                                            resourceList = new List<com.torvinex.panda.proto.ResourceTO>();
                                        }
                                        int fieldNumber3 = b.FieldNumber;
                                        do
                                        {
                                            List<com.torvinex.panda.proto.ResourceTO> list4 = resourceList;
                                            SubItemToken token = ProtoReader.StartSubItem(b);
                                            com.torvinex.panda.proto.ResourceTO resource = PersistenceSerializer.Read(default(com.torvinex.panda.proto.ResourceTO), b);
                                            ProtoReader.EndSubItem(token, b);
                                            list4.Add(resource);
                                        }
                                        while (b.TryReadFieldHeader(fieldNumber3));
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO10 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                        ProtoReader.NoteObject(territoryWarFinishedNotificationTO10, b);
                                        a = territoryWarFinishedNotificationTO10;
                                    }
                                    List<com.torvinex.panda.proto.ResourceTO> resourceList = a.rewards;
                                    if (resourceList == null)
                                    {
                                        resourceList = new List<com.torvinex.panda.proto.ResourceTO>();
                                    }
                                    int fieldNumber4 = b.FieldNumber;
                                    do
                                    {
                                        List<com.torvinex.panda.proto.ResourceTO> list5 = resourceList;
                                        SubItemToken token = ProtoReader.StartSubItem(b);
                                        com.torvinex.panda.proto.ResourceTO resource2 = PersistenceSerializer.Read(default(com.torvinex.panda.proto.ResourceTO), b);
                                        ProtoReader.EndSubItem(token, b);
                                        list5.Add(resource2);
                                    }
                                    while (b.TryReadFieldHeader(fieldNumber4));
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO11 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO11, b);
                                    a = territoryWarFinishedNotificationTO11;
                                }
                                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO2 = a;
                                // StartSubItem and EndSubItem bound the nested read to the length
                                // prefix of this field. The nested Read stops at that boundary,
                                // and the token pairing must not be split or reordered.
                                SubItemToken token = ProtoReader.StartSubItem(b);
                                // The current value is passed in, so a second occurrence of field
                                // 5 in the stream merges into the already-read results instead of
                                // replacing them. This follows the usual protobuf rule for
                                // repeated singular sub-messages.
                                com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO = PersistenceSerializer.Read(a.territoryWarFinishedResults, b);
                                ProtoReader.EndSubItem(token, b);
                                // The field is only assigned when the nested read produced an
                                // object. Otherwise any value already on the instance is kept.
                                if (territoryWarFinishedResultsTO != null)
                                {
                                    territoryWarFinishedNotificationTO2.territoryWarFinishedResults = territoryWarFinishedResultsTO;
                                }
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO12 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                                ProtoReader.NoteObject(territoryWarFinishedNotificationTO12, b);
                                a = territoryWarFinishedNotificationTO12;
                            }
                            list = a.topPlayerClides;
                            if (list == null)
                            {
                                list = new List<string>();
                            }
                            int fieldNumber5 = b.FieldNumber;
                            do
                            {
                                // Strings are length-delimited primitives, so they are read inline
                                // without a sub-item token. A run of five consecutive field-4
                                // headers yields five list entries.
                                list.Add(b.ReadString());
                            }
                            while (b.TryReadFieldHeader(fieldNumber5));
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO13 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                            ProtoReader.NoteObject(territoryWarFinishedNotificationTO13, b);
                            a = territoryWarFinishedNotificationTO13;
                        }
                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO3 = a;
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        com.torvinex.panda.proto.ResourceTO resourceTO = PersistenceSerializer.Read(a.topPlayersResourceReward, b);
                        ProtoReader.EndSubItem(token, b);
                        if (resourceTO != null)
                        {
                            territoryWarFinishedNotificationTO3.topPlayersResourceReward = resourceTO;
                        }
                    }
                }
                else
                {
                    if (a == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO14 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                        ProtoReader.NoteObject(territoryWarFinishedNotificationTO14, b);
                        a = territoryWarFinishedNotificationTO14;
                    }
                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO4 = a;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    com.torvinex.panda.proto.ClanWarTO clanWarTO = PersistenceSerializer.Read(a.clanWar, b);
                    ProtoReader.EndSubItem(token, b);
                    if (clanWarTO != null)
                    {
                        territoryWarFinishedNotificationTO4.clanWar = clanWarTO;
                    }
                }
            }
            else
            {
                if (a == null)
                {
                    com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO15 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
                    ProtoReader.NoteObject(territoryWarFinishedNotificationTO15, b);
                    a = territoryWarFinishedNotificationTO15;
                }
                com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO5 = a;
                SubItemToken token = ProtoReader.StartSubItem(b);
                com.torvinex.panda.proto.ResourceTO resourceTO2 = PersistenceSerializer.Read(a.resourceReward, b);
                ProtoReader.EndSubItem(token, b);
                if (resourceTO2 != null)
                {
                    territoryWarFinishedNotificationTO5.resourceReward = resourceTO2;
                }
            }
        }
        // An empty payload with no fields still produces a new, registered instance. This method
        // never returns null.
        if (a == null)
        {
            com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO territoryWarFinishedNotificationTO6 = new com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO();
            ProtoReader.NoteObject(territoryWarFinishedNotificationTO6, b);
            a = territoryWarFinishedNotificationTO6;
        }
        return a;
    }

    private static void Write(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO a, ProtoWriter b)
    {
        // The check requires the exact type. A subclass instance is rejected rather than written
        // with only the base fields, because this writer knows no other layout.
        if (a.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO), a.GetType());
        }
        List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list = a.clanResults;
        if (list != null)
        {
            List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list2 = list;
            // Each clan result gets its own field-1 header and length prefix. A null list and an
            // empty list both write nothing, so a reader cannot tell them apart.
            foreach (com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO current in list2)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(current, b);
                PersistenceSerializer.Write(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        int num = a.maxTerritoryPoints;
        // Zero is omitted, so a reader leaves maxTerritoryPoints at whatever the freshly
        // constructed object holds. A stored 0 and an absent value are indistinguishable.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Field map for this message: 1 clanResults (repeated sub-messages), 2 maxTerritoryPoints.
    /// Everything else goes to extension data. Like the other readers, it returns a new instance
    /// rather than null when the payload is empty.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarFinishedResultsTO Read(com.torvinex.panda.proto.TerritoryWarFinishedResultsTO a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
                        ProtoReader.NoteObject(territoryWarFinishedResultsTO, b);
                        a = territoryWarFinishedResultsTO;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO2 = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
                        ProtoReader.NoteObject(territoryWarFinishedResultsTO2, b);
                        a = territoryWarFinishedResultsTO2;
                    }
                    // A repeated field 2 overwrites the earlier value, so the last occurrence in
                    // the stream wins.
                    a.maxTerritoryPoints = b.ReadInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO3 = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
                    ProtoReader.NoteObject(territoryWarFinishedResultsTO3, b);
                    a = territoryWarFinishedResultsTO3;
                }
                List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list = a.clanResults;
                if (list == null)
                {
                    list = new List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO>();
                }
                int fieldNumber;
                fieldNumber = b.FieldNumber;
                do
                {
                    List<com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO> list2 = list;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO clanResult = PersistenceSerializer.Read(default(com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO), b);
                    ProtoReader.EndSubItem(token, b);
                    list2.Add(clanResult);
                }
                while (b.TryReadFieldHeader(fieldNumber));
            }
        }
        if (a == null)
        {
            com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResultsTO4 = new com.torvinex.panda.proto.TerritoryWarFinishedResultsTO();
            ProtoReader.NoteObject(territoryWarFinishedResultsTO4, b);
            a = territoryWarFinishedResultsTO4;
        }
        return a;
    }
    /// <summary>
    /// Exact-type check as in the other writers. multiplier is written as a 4-byte float so that it
    /// round-trips bit for bit.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TerritoryWarPointScale a, ProtoWriter b)
    {
        if (a.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarPointScale))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarPointScale), a.GetType());
        }
        string text = a.territoryWarTemplateId;
        // Null and the empty string are both omitted, so after a round trip the reader cannot
        // distinguish them.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(text, b);
        }
        int num = a.castleLevel;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        float num2 = a.multiplier;
        // Zero is skipped. Because -0f compares equal to 0f, negative zero is dropped as well,
        // while NaN compares unequal to 0 and is written. Fixed32 always takes 4 bytes after the
        // header, e.g. a multiplier of 1.5f costs 5 bytes in total.
        if (num2 != 0f)
        {
            // The wire type must stay Fixed32 to match ReadSingle in the reader. Writing it as a
            // varint would misalign every field that follows.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
            ProtoWriter.WriteSingle(num2, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Field map: 1 territoryWarTemplateId, 2 castleLevel, 3 multiplier. Fields that are absent
    /// keep the values of the instance passed in, or of a newly constructed one.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarPointScale Read(com.torvinex.panda.proto.TerritoryWarPointScale a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (a == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale = new com.torvinex.panda.proto.TerritoryWarPointScale();
                            ProtoReader.NoteObject(territoryWarPointScale, b);
                            a = territoryWarPointScale;
                        }
                        b.AppendExtensionData(a);
                    }
                    else
                    {
                        if (a == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale2 = new com.torvinex.panda.proto.TerritoryWarPointScale();
                            ProtoReader.NoteObject(territoryWarPointScale2, b);
                            a = territoryWarPointScale2;
                        }
                        a.multiplier = b.ReadSingle();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale3 = new com.torvinex.panda.proto.TerritoryWarPointScale();
                        ProtoReader.NoteObject(territoryWarPointScale3, b);
                        a = territoryWarPointScale3;
                    }
                    a.castleLevel = b.ReadInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale4 = new com.torvinex.panda.proto.TerritoryWarPointScale();
                    ProtoReader.NoteObject(territoryWarPointScale4, b);
                    a = territoryWarPointScale4;
                }
                com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale5 = a;
                string text = b.ReadString();
                // The template id is only replaced when a string was read, so an existing value on
                // a merged-into instance is otherwise left untouched.
                if (text != null)
                {
                    territoryWarPointScale5.territoryWarTemplateId = text;
                }
            }
        }
        if (a == null)
        {
            com.torvinex.panda.proto.TerritoryWarPointScale territoryWarPointScale6 = new com.torvinex.panda.proto.TerritoryWarPointScale();
            ProtoReader.NoteObject(territoryWarPointScale6, b);
            a = territoryWarPointScale6;
        }
        return a;
    }
    /// <summary>
    /// Field layout: 1 winningPosition, 3 gas, 4 clanXP, 5 castleLevel, 6 solid, 7 liquid, 8
    /// premium, 9 gold, 10 buildingIds, 11 buildingExpiryDays, 12 claimTimeExpiryDays. Apart from
    /// fields 1 and 5, zero or empty values are omitted.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TerritoryWarRewards a, ProtoWriter b)
    {
        if (a.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarRewards))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarRewards), a.GetType());
        }
        // winningPosition is written even when it is 0, unlike most fields here. A reader
        // therefore always sees field 1 for any reward written by this code.
        int winningPosition = a.winningPosition;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        // Int32 values go out as plain varints. A non-negative value like 300 takes 2 bytes, while
        // any negative value takes 10 bytes, because it is sign-extended to 64 bits.
        ProtoWriter.WriteInt32(winningPosition, b);
        int gas = a.gas;
        if (gas != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(gas, b);
        }
        int clanXP = a.clanXP;
        if (clanXP != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(clanXP, b);
        }
        // castleLevel is also written unconditionally, so a level of 0 is stored explicitly as
        // field 5 rather than being left to the reader's default.
        int castleLevel = a.castleLevel;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(castleLevel, b);
        int solid = a.solid;
        if (solid != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(solid, b);
        }
        int liquid = a.liquid;
        if (liquid != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(liquid, b);
        }
        int premium = a.premium;
        if (premium != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
            ProtoWriter.WriteInt32(premium, b);
        }
        int gold = a.gold;
        if (gold != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
            ProtoWriter.WriteInt32(gold, b);
        }
        string text = a.buildingIds;
        // An empty buildingIds string is omitted just like null, so the reader leaves the field at
        // its constructed default in both cases.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, b);
            ProtoWriter.WriteString(text, b);
        }
        int buildingExpiryDays = a.buildingExpiryDays;
        if (buildingExpiryDays != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
            ProtoWriter.WriteInt32(buildingExpiryDays, b);
        }
        int claimTimeExpiryDays = a.claimTimeExpiryDays;
        if (claimTimeExpiryDays != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
            ProtoWriter.WriteInt32(claimTimeExpiryDays, b);
        }
        // Unknown fields kept from an earlier read are emitted after all known fields. After a
        // round trip the byte order can differ from the input, which protobuf readers accept, but
        // byte-for-byte comparison of stored records will not hold.
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Each branch assigns one field. A field number seen twice overwrites the earlier value, so
    /// the last occurrence wins.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarRewards Read(com.torvinex.panda.proto.TerritoryWarRewards a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // Field 2 is never mapped in this message, neither here nor in the writer. Any field 2
            // found in stored data falls through to extension data and is preserved as is.
            if (num != 1)
            {
                if (num != 3)
                {
                    if (num != 4)
                    {
                        if (num != 5)
                        {
                            if (num != 6)
                            {
                                if (num != 7)
                                {
                                    if (num != 8)
                                    {
                                        if (num != 9)
                                        {
                                            if (num != 10)
                                            {
                                                if (num != 11)
                                                {
                                                    if (num != 12)
                                                    {
                                                        if (a == null)
                                                        {
                                                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                            ProtoReader.NoteObject(territoryWarRewards, b);
                                                            a = territoryWarRewards;
                                                        }
                                                        b.AppendExtensionData(a);
                                                    }
                                                    else
                                                    {
                                                        if (a == null)
                                                        {
                                                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards2 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                            ProtoReader.NoteObject(territoryWarRewards2, b);
                                                            a = territoryWarRewards2;
                                                        }
                                                        a.claimTimeExpiryDays = b.ReadInt32();
                                                    }
                                                }
                                                else
                                                {
                                                    if (a == null)
                                                    {
                                                        com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards3 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                        ProtoReader.NoteObject(territoryWarRewards3, b);
                                                        a = territoryWarRewards3;
                                                    }
                                                    a.buildingExpiryDays = b.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if (a == null)
                                                {
                                                    com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards4 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                    ProtoReader.NoteObject(territoryWarRewards4, b);
                                                    a = territoryWarRewards4;
                                                }
                                                com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards5 = a;
                                                // buildingIds is only assigned when a string came
                                                // back, which keeps any value already on a
                                                // merged-into instance.
                                                string text = b.ReadString();
                                                if (text != null)
                                                {
                                                    territoryWarRewards5.buildingIds = text;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (a == null)
                                            {
                                                com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards6 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                                ProtoReader.NoteObject(territoryWarRewards6, b);
                                                a = territoryWarRewards6;
                                            }
                                            a.gold = b.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards7 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                            ProtoReader.NoteObject(territoryWarRewards7, b);
                                            a = territoryWarRewards7;
                                        }
                                        a.premium = b.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards8 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                        ProtoReader.NoteObject(territoryWarRewards8, b);
                                        a = territoryWarRewards8;
                                    }
                                    a.liquid = b.ReadInt32();
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards9 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                    ProtoReader.NoteObject(territoryWarRewards9, b);
                                    a = territoryWarRewards9;
                                }
                                a.solid = b.ReadInt32();
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards10 = new com.torvinex.panda.proto.TerritoryWarRewards();
                                ProtoReader.NoteObject(territoryWarRewards10, b);
                                a = territoryWarRewards10;
                            }
                            a.castleLevel = b.ReadInt32();
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards11 = new com.torvinex.panda.proto.TerritoryWarRewards();
                            ProtoReader.NoteObject(territoryWarRewards11, b);
                            a = territoryWarRewards11;
                        }
                        a.clanXP = b.ReadInt32();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards12 = new com.torvinex.panda.proto.TerritoryWarRewards();
                        ProtoReader.NoteObject(territoryWarRewards12, b);
                        a = territoryWarRewards12;
                    }
                    a.gas = b.ReadInt32();
                }
            }
            else
            {
                if (a == null)
                {
                    com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards13 = new com.torvinex.panda.proto.TerritoryWarRewards();
                    ProtoReader.NoteObject(territoryWarRewards13, b);
                    a = territoryWarRewards13;
                }
                a.winningPosition = b.ReadInt32();
            }
        }
        if (a == null)
        {
            com.torvinex.panda.proto.TerritoryWarRewards territoryWarRewards14 = new com.torvinex.panda.proto.TerritoryWarRewards();
            ProtoReader.NoteObject(territoryWarRewards14, b);
            a = territoryWarRewards14;
        }
        return a;
    }
    /// <summary>
    /// Writes field 1 clanWar and field 2 territoryWar as length-prefixed sub-messages. Either one
    /// is omitted when null, and the reader then leaves it at the instance's default.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.TerritoryWarStartNotificationTO a, ProtoWriter b)
    {
        if (a.GetType() != typeof(com.torvinex.panda.proto.TerritoryWarStartNotificationTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryWarStartNotificationTO), a.GetType());
        }
        com.torvinex.panda.proto.ClanWarTO clanWar = a.clanWar;
        if (clanWar != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            // StartSubItem reserves the length prefix and EndSubItem back-fills it, so nothing
            // else may be written to b between the two calls.
            SubItemToken token = ProtoWriter.StartSubItem(clanWar, b);
            PersistenceSerializer.Write(clanWar, b);
            ProtoWriter.EndSubItem(token, b);
        }
        com.torvinex.panda.proto.TerritoryWarTO territoryWar = a.territoryWar;
        if (territoryWar != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(territoryWar, b);
            PersistenceSerializer.Write(territoryWar, b);
            ProtoWriter.EndSubItem(token, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Field map: 1 clanWar, 2 territoryWar, with anything else kept as extension data. Existing
    /// sub-objects are passed in, so repeated occurrences merge rather than replace.
    /// </summary>
    private static com.torvinex.panda.proto.TerritoryWarStartNotificationTO Read(com.torvinex.panda.proto.TerritoryWarStartNotificationTO a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
                        ProtoReader.NoteObject(territoryWarStartNotificationTO, b);
                        a = territoryWarStartNotificationTO;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO2 = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
                        ProtoReader.NoteObject(territoryWarStartNotificationTO2, b);
                        a = territoryWarStartNotificationTO2;
                    }
                    com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO3 = a;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    com.torvinex.panda.proto.TerritoryWarTO territoryWarTO = PersistenceSerializer.Read(a.territoryWar, b);
                    ProtoReader.EndSubItem(token, b);
                    // The result is only assigned when the nested read produced an object, so a
                    // value already on the instance is otherwise kept.
                    if (territoryWarTO != null)
                    {
                        territoryWarStartNotificationTO3.territoryWar = territoryWarTO;
                    }
                }
            }
            else
            {
                if (a == null)
                {
                    com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO4 = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
                    ProtoReader.NoteObject(territoryWarStartNotificationTO4, b);
                    a = territoryWarStartNotificationTO4;
                }
                com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO5 = a;
                SubItemToken token = ProtoReader.StartSubItem(b);
                com.torvinex.panda.proto.ClanWarTO clanWarTO = PersistenceSerializer.Read(a.clanWar, b);
                ProtoReader.EndSubItem(token, b);
                if (clanWarTO != null)
                {
                    territoryWarStartNotificationTO5.clanWar = clanWarTO;
                }
            }
        }
        // An empty start notification yields a fresh registered instance, never null.
        if (a == null)
        {
            com.torvinex.panda.proto.TerritoryWarStartNotificationTO territoryWarStartNotificationTO6 = new com.torvinex.panda.proto.TerritoryWarStartNotificationTO();
            ProtoReader.NoteObject(territoryWarStartNotificationTO6, b);
            a = territoryWarStartNotificationTO6;
        }
        return a;
    }
}

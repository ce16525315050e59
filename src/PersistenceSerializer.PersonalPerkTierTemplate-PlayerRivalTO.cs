/*
 * Encodes and decodes six message types to and from the protobuf wire format by hand, as static
 * Write and Read overload pairs on the serializer's model. Each Write checks that the object is
 * exactly the expected type, emits its members in ascending field-number order, and then appends
 * any unknown fields that were kept from an earlier read. Each Read loops over field headers until
 * the stream reports none are left. It creates the target object only when one is needed, merges
 * the values it finds into that object, and sends unrecognised fields to extension storage.
 * PlayerRivalTO's Write nests other messages by framing them as sub-items and calling the matching
 * Write overload recursively.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a perk tier template as up to five fields. The id is emitted whenever it is not
    /// null. The other strings and the integers are dropped when they hold their default value, so
    /// a reader sees those as simply absent.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PersonalPerkTierTemplate instance, ProtoBuf.ProtoWriter dest)
    {
        // The check compares exact runtime types, so a derived instance is rejected with an
        // exception instead of losing its extra members silently.
        if(instance.GetType()!= typeof(com.torvinex.panda.proto.PersonalPerkTierTemplate))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PersonalPerkTierTemplate), instance.GetType());
        
        // The id is written even when it is an empty string, because only null is skipped here. An
        // empty id therefore survives a round trip as a present field.
        var id = instance.id;
        if(id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(id, dest);
        }

        var s_perkTypes = instance.perkTypes;
        // Unlike id, an empty perkTypes is treated like null and not written. On read the member
        // keeps whatever value the constructor gave it.
        if(s_perkTypes != null && s_perkTypes != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_perkTypes, dest);
        }

        int i_pointsRequired = instance.pointsRequired;
        // Zero is the implied default and is omitted. For example, pointsRequired = 50 is written
        // as tag byte 24 ((3 << 3) | 0 for a varint) followed by the varint 50.
        if(i_pointsRequired != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(i_pointsRequired, dest);
        }

        int i_costPerLevel = instance.costPerLevel;
        if(i_costPerLevel != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(i_costPerLevel, dest);
        }

        var s_perkIcons = instance.perkIcons;
        if(s_perkIcons != null && s_perkIcons != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_perkIcons, dest);
        }

        // Unknown fields are appended last, so data from newer schemas that Read stored through
        // AppendExtensionData is written back out unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges fields from the reader into instance and returns it. Members whose field numbers do
    /// not appear keep their existing values, so passing a populated object performs a merge rather
    /// than a replace.
    /// </summary>
    private static com.torvinex.panda.proto.PersonalPerkTierTemplate Read(com.torvinex.panda.proto.PersonalPerkTierTemplate instance, ProtoBuf.ProtoReader source)
    {
        int fn;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        while((fn = source.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field seen and registered with NoteObject
            // before any member is set, so the reader's object tracking can refer to it.
            if (fn == 1) { if (instance == null) { com.torvinex.panda.proto.PersonalPerkTierTemplate newobj = new com.torvinex.panda.proto.PersonalPerkTierTemplate(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalPerkTierTemplate obj = instance; string id;
            id = source.ReadString();
            // A null string does not overwrite an existing value, so the member keeps its previous
            // value.
            if(id != null)
                obj.id = id;
                continue; }
            if (fn == 2) { if (instance == null) { com.torvinex.panda.proto.PersonalPerkTierTemplate newobj = new com.torvinex.panda.proto.PersonalPerkTierTemplate(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalPerkTierTemplate obj = instance; string perkTypes;
            perkTypes = source.ReadString();
            if(perkTypes != null)
                obj.perkTypes = perkTypes;
                continue; }
            if (fn == 3) { if (instance == null) { com.torvinex.panda.proto.PersonalPerkTierTemplate newobj = new com.torvinex.panda.proto.PersonalPerkTierTemplate(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalPerkTierTemplate obj = instance; int i;
            i = source.ReadInt32();
            // Integers are assigned unconditionally. If the same field number appears twice, the
            // later value wins.
            obj.pointsRequired = i;
                continue; }
            if (fn == 4) { if (instance == null) { com.torvinex.panda.proto.PersonalPerkTierTemplate newobj = new com.torvinex.panda.proto.PersonalPerkTierTemplate(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalPerkTierTemplate obj = instance; int i;
            i = source.ReadInt32();
            obj.costPerLevel = i;
                continue; }
            if (fn == 5) { if (instance == null) { com.torvinex.panda.proto.PersonalPerkTierTemplate newobj = new com.torvinex.panda.proto.PersonalPerkTierTemplate(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalPerkTierTemplate obj = instance; string perkIcons;
            perkIcons = source.ReadString();
            if(perkIcons != null)
                obj.perkIcons = perkIcons;
                continue; }
            // A field number outside 1 to 5 is not discarded. It is stored on the instance so the
            // matching Write can re-emit it.
            if (instance == null) { com.torvinex.panda.proto.PersonalPerkTierTemplate newobj = new com.torvinex.panda.proto.PersonalPerkTierTemplate(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                source.AppendExtensionData(instance);
        }
        // An empty message still yields a default-constructed object, never null, so callers do
        // not need a null check.
        if (instance == null) { com.torvinex.panda.proto.PersonalPerkTierTemplate newobj = new com.torvinex.panda.proto.PersonalPerkTierTemplate(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                
        return instance;
    }

    /// <summary>
    /// Serializes a personal perk as a type string and a level.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PersonalPerkTO instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(com.torvinex.panda.proto.PersonalPerkTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PersonalPerkTO), instance.GetType());
        
        var s_type = instance.type;
        if(s_type != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_type, dest);
        }

        // The level is written even when it is 0. For example, level 0 becomes the two bytes 0x10
        // (field 2, varint) and 0x00, so a reader can tell an explicit zero was sent.
        int i_level = instance.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(i_level, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merging reader for PersonalPerkTO, following the same lazy-creation and extension-data
    /// pattern as the other Read methods.
    /// </summary>
    private static com.torvinex.panda.proto.PersonalPerkTO Read(com.torvinex.panda.proto.PersonalPerkTO instance, ProtoBuf.ProtoReader source)
    {
        int fn;
        while((fn = source.ReadFieldHeader()) > 0)
        {
            if (fn == 1) { if (instance == null) { com.torvinex.panda.proto.PersonalPerkTO newobj = new com.torvinex.panda.proto.PersonalPerkTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalPerkTO obj = instance; string type;
            type = source.ReadString();
            if(type != null)
                obj.type = type;
                continue; }
            if (fn == 2) { if (instance == null) { com.torvinex.panda.proto.PersonalPerkTO newobj = new com.torvinex.panda.proto.PersonalPerkTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalPerkTO obj = instance; int i;
            i = source.ReadInt32();
            obj.level = i;
                continue; }
            if (instance == null) { com.torvinex.panda.proto.PersonalPerkTO newobj = new com.torvinex.panda.proto.PersonalPerkTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                source.AppendExtensionData(instance);
        }
        if (instance == null) { com.torvinex.panda.proto.PersonalPerkTO newobj = new com.torvinex.panda.proto.PersonalPerkTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                
        return instance;
    }

    /// <summary>
    /// Serializes a tournament-end notification: two identifier strings and a list of reward ids.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PersonalTournamentEndNotificationTO instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(com.torvinex.panda.proto.PersonalTournamentEndNotificationTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PersonalTournamentEndNotificationTO), instance.GetType());
        
        var s_contestId = instance.contestId;
        if(s_contestId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_contestId, dest);
        }

        var s_tournamentRoomId = instance.tournamentRoomId;
        if(s_tournamentRoomId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_tournamentRoomId, dest);
        }

        // A null list writes nothing, and so does an empty one. Both read back as no field 3
        // entries.
        var l_rewardIds = instance.rewardIds;
        if(l_rewardIds != null)
        {
            var l3values= l_rewardIds;
            //unpacked repeated
            foreach(var l3iter in l3values)
            {
                // The list is unpacked: every element carries its own field-3 header, so three ids
                // produce three separate header and string pairs.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(l3iter, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a notification, merging the two strings and collecting field 3 entries into a list.
    /// </summary>
    private static com.torvinex.panda.proto.PersonalTournamentEndNotificationTO Read(com.torvinex.panda.proto.PersonalTournamentEndNotificationTO instance, ProtoBuf.ProtoReader source)
    {
        int fn;
        while((fn = source.ReadFieldHeader()) > 0)
        {
            if (fn == 1) { if (instance == null) { com.torvinex.panda.proto.PersonalTournamentEndNotificationTO newobj = new com.torvinex.panda.proto.PersonalTournamentEndNotificationTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalTournamentEndNotificationTO obj = instance; string contestId;
            contestId = source.ReadString();
            if(contestId != null)
                obj.contestId = contestId;
                continue; }
            if (fn == 2) { if (instance == null) { com.torvinex.panda.proto.PersonalTournamentEndNotificationTO newobj = new com.torvinex.panda.proto.PersonalTournamentEndNotificationTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PersonalTournamentEndNotificationTO obj = instance; string tournamentRoomId;
            tournamentRoomId = source.ReadString();
            if(tournamentRoomId != null)
                obj.tournamentRoomId = tournamentRoomId;
                continue; }
            if (fn == 3) { if (instance == null) { com.torvinex.panda.proto.PersonalTournamentEndNotificationTO newobj = new com.torvinex.panda.proto.PersonalTournamentEndNotificationTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }com.torvinex.panda.proto.PersonalTournamentEndNotificationTO obj = instance; 
                var rewardIds = obj.rewardIds;
                
                if(rewardIds == null)
                    rewardIds = new System.Collections.Generic.List<string>();
                // The current field number is captured so the do-while keeps consuming only
                // consecutive headers with the same number. Any other header ends the inner loop
                // and is handled by the outer while.
                int listField = source.FieldNumber;
                // do-while is needed because the first element's header has already been read by
                // the outer loop, so at least one string must be read before checking for another
                // header.
                do rewardIds.Add(source.ReadString());
                while (source.TryReadFieldHeader(listField));
                continue; }
            // Unknown fields are stored for later re-emission by AppendExtensionData in Write.
            if (instance == null) { com.torvinex.panda.proto.PersonalTournamentEndNotificationTO newobj = new com.torvinex.panda.proto.PersonalTournamentEndNotificationTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                source.AppendExtensionData(instance);
        }
        if (instance == null) { com.torvinex.panda.proto.PersonalTournamentEndNotificationTO newobj = new com.torvinex.panda.proto.PersonalTournamentEndNotificationTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                
        return instance;
    }

    /// <summary>
    /// Serializes a placed entity: its id, integer x/y position and four optional strings.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PlacedEntityTO instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(com.torvinex.panda.proto.PlacedEntityTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PlacedEntityTO), instance.GetType());
        
        var id = instance.id;
        if(id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(id, dest);
        }

        // x and y are always written, even when they are 0. A negative coordinate such as -1 is
        // encoded by WriteInt32 as a ten-byte varint, as protobuf requires for negative int32.
        int x = instance.x;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);

        int y = instance.y;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(y, dest);

        var s_trigger = instance.trigger;
        // The four trailing strings are each skipped when they are null or empty, so an empty
        // trigger, flag, macros or variationId is not distinguished from an absent one.
        if(s_trigger != null && s_trigger != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_trigger, dest);
        }

        var s_flag = instance.flag;
        if(s_flag != null && s_flag != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_flag, dest);
        }

        var s_macros = instance.macros;
        if(s_macros != null && s_macros != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_macros, dest);
        }

        var s_variationId = instance.variationId;
        if(s_variationId != null && s_variationId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_variationId, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merging reader for PlacedEntityTO, covering fields 1 to 7. Other numbers go to extension
    /// data.
    /// </summary>
    private static com.torvinex.panda.proto.PlacedEntityTO Read(com.torvinex.panda.proto.PlacedEntityTO instance, ProtoBuf.ProtoReader source)
    {
        int fn;
        while((fn = source.ReadFieldHeader()) > 0)
        {
            if (fn == 1) { if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlacedEntityTO obj = instance; string id;
            id = source.ReadString();
            if(id != null)
                obj.id = id;
                continue; }
            if (fn == 2) { if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlacedEntityTO obj = instance; int i;
            i = source.ReadInt32();
            obj.x = i;
                continue; }
            if (fn == 3) { if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlacedEntityTO obj = instance; int i;
            i = source.ReadInt32();
            // As with x, y is assigned whenever field 3 appears, including an explicit 0.
            obj.y = i;
                continue; }
            if (fn == 4) { if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlacedEntityTO obj = instance; string trigger;
            trigger = source.ReadString();
            if(trigger != null)
                obj.trigger = trigger;
                continue; }
            if (fn == 5) { if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlacedEntityTO obj = instance; string flag;
            flag = source.ReadString();
            if(flag != null)
                obj.flag = flag;
                continue; }
            if (fn == 6) { if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlacedEntityTO obj = instance; string macros;
            macros = source.ReadString();
            if(macros != null)
                obj.macros = macros;
                continue; }
            if (fn == 7) { if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlacedEntityTO obj = instance; string variationId;
            variationId = source.ReadString();
            if(variationId != null)
                obj.variationId = variationId;
                continue; }
            if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                source.AppendExtensionData(instance);
        }
        if (instance == null) { com.torvinex.panda.proto.PlacedEntityTO newobj = new com.torvinex.panda.proto.PlacedEntityTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                
        return instance;
    }

    /// <summary>
    /// Serializes an online-status record: the clide string and a 64-bit lastActivity value.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PlayerOnlineStatusTO instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(com.torvinex.panda.proto.PlayerOnlineStatusTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PlayerOnlineStatusTO), instance.GetType());
        
        var s_clide = instance.clide;
        if(s_clide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(s_clide, dest);
        }

        // lastActivity is written as an Int64 varint even when it is 0, so the field is always
        // present in the output.
        long i_lastActivity = instance.lastActivity;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(i_lastActivity, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merging reader for PlayerOnlineStatusTO. Field 2 is read with ReadInt64 to match the Int64
    /// write.
    /// </summary>
    private static com.torvinex.panda.proto.PlayerOnlineStatusTO Read(com.torvinex.panda.proto.PlayerOnlineStatusTO instance, ProtoBuf.ProtoReader source)
    {
        int fn;
        while((fn = source.ReadFieldHeader()) > 0)
        {
            if (fn == 1) { if (instance == null) { com.torvinex.panda.proto.PlayerOnlineStatusTO newobj = new com.torvinex.panda.proto.PlayerOnlineStatusTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlayerOnlineStatusTO obj = instance; string clide;
            clide = source.ReadString();
            if(clide != null)
                obj.clide = clide;
                continue; }
            if (fn == 2) { if (instance == null) { com.torvinex.panda.proto.PlayerOnlineStatusTO newobj = new com.torvinex.panda.proto.PlayerOnlineStatusTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; } com.torvinex.panda.proto.PlayerOnlineStatusTO obj = instance; long lastActivity;
            lastActivity = source.ReadInt64();
            obj.lastActivity = lastActivity;
                continue; }
            if (instance == null) { com.torvinex.panda.proto.PlayerOnlineStatusTO newobj = new com.torvinex.panda.proto.PlayerOnlineStatusTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                source.AppendExtensionData(instance);
        }
        if (instance == null) { com.torvinex.panda.proto.PlayerOnlineStatusTO newobj = new com.torvinex.panda.proto.PlayerOnlineStatusTO(); ProtoBuf.ProtoReader.NoteObject(newobj, source); instance = newobj; }
                
        return instance;
    }

    /// <summary>
    /// Serializes a rival record that nests a player state, weapon bonuses and personal perks as
    /// length-delimited sub-messages, around a set of scalar combat values.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PlayerRivalTO instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(com.torvinex.panda.proto.PlayerRivalTO))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PlayerRivalTO), instance.GetType());

        // The single token variable is reused for every nested item. This works because each
        // StartSubItem is closed by its EndSubItem before the next one starts.
        ProtoBuf.SubItemToken token;
        var o_playerState = instance.playerState;
        if(o_playerState != null)
        {
            // WireType.String marks the field as length-delimited. StartSubItem and EndSubItem
            // frame the nested message so its length prefix is filled in once the content is
            // known.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            token = ProtoBuf.ProtoWriter.StartSubItem(o_playerState, dest);
            // Overload resolution picks the Write for playerState's static type, so the nested
            // message goes through the same exact-type check and field logic.
            Write(o_playerState, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }

        // Fields 2 to 5 (honour and war-point gains and losses) are always written, zeros
        // included.
        int i_attackerHonourGain = instance.attackerHonourGain;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(i_attackerHonourGain, dest);

        int i_attackerhonourLoss = instance.attackerhonourLoss;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(i_attackerhonourLoss, dest);

        int i_attackerWarPointGain = instance.attackerWarPointGain;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(i_attackerWarPointGain, dest);

        int i_attackerWarPointLoss = instance.attackerWarPointLoss;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(i_attackerWarPointLoss, dest);

        // The floats use Fixed32, so each one costs a one-byte tag plus four bytes. For ltRatio
        // the tag is (6 << 3) | 5 = 53. Because -0f == 0f in C#, a negative zero is also omitted.
        float s_ltRatio = instance.ltRatio;
        if(s_ltRatio != (float)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(s_ltRatio, dest);
        }

        float s_ltCushion = instance.ltCushion;
        if(s_ltCushion != (float)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(s_ltCushion, dest);
        }

        float s_attackPower = instance.attackPower;
        if(s_attackPower != (float)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(s_attackPower, dest);
        }

        float s_defencePower = instance.defencePower;
        if(s_defencePower != (float)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(s_defencePower, dest);
        }

        // Booleans here are written only when true, as a varint 1. Absence means false.
        bool s_ghost = instance.ghost;
        if(s_ghost)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(s_ghost, dest);
        }

        int i_defenderCombatScoreDefence = instance.defenderCombatScoreDefence;
        if(i_defenderCombatScoreDefence != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(i_defenderCombatScoreDefence, dest);
        }

        bool s_validation = instance.validation;
        if(s_validation)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(s_validation, dest);
        }

        // Each weapon bonus element becomes its own field-13 sub-message, framed and written
        // through the element type's Write overload.
        var l_weaponBonus = instance.weaponBonus;
        if(l_weaponBonus != null)
        {
            var l13values= l_weaponBonus;
            //unpacked repeated
            foreach(var l13iter in l13values)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(l13iter, dest);
                Write(l13iter, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        int i_defenderCastleLevel = instance.defenderCastleLevel;
        if(i_defenderCastleLevel != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(i_defenderCastleLevel, dest);
        }

        // This flag is inverted compared with the other booleans: it is written only when false,
        // so absence stands for true. A reader with a different default would misread every true
        // value.
        bool s_warPointByFormula = instance.warPointByFormula;
        if(!s_warPointByFormula)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(s_warPointByFormula, dest);
        }

        // Personal perks are written as repeated field-16 sub-messages in list order. A null list
        // emits nothing.
        var l_personalPerks = instance.personalPerks;
        if(l_personalPerks != null)
        {
            var l16values= l_personalPerks;
            //unpacked repeated
            foreach(var l16iter in l16values)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(l16iter, dest);
                Write(l16iter, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        // The maximum skill XP gain is omitted when it is 0, so it reads back as the member's
        // default.
        int i_attackerMaximumSkillXpGain = instance.attackerMaximumSkillXpGain;
        if(i_attackerMaximumSkillXpGain != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(i_attackerMaximumSkillXpGain, dest);
        }

        // The default here is 1, not 0. A value of 1 is omitted, while a value of 2 is written as
        // the tag varint 0x90 0x01 (18 << 3 = 144) followed by 0x02.
        int i_currentPerksVersion = instance.currentPerksVersion;
        if(i_currentPerksVersion != (int)1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(i_currentPerksVersion, dest);
        }

        // Preserved unknown fields go after all known fields, matching the pattern used by every
        // other Write in this class.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

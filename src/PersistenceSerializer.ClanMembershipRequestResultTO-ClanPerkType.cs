public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a ClanMembershipRequestResultTO from the reader, handling one field per pass
    /// of the loop. If the caller passes an existing instance, fields found on the wire overwrite
    /// its members and absent fields keep their current values. If it passes null, the object is
    /// created at the first field, or at the end when the message has no fields. Field 1 is
    /// membershipID, 2 approved, 3 timestamp, 4 status, 5 actionClide and 6 actionName; any other
    /// number is kept as extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClanMembershipRequestResultTO Read(com.torvinex.panda.proto.ClanMembershipRequestResultTO instance, ProtoBuf.ProtoReader source)
    {
        // Holds the decoded status between the enum switch and the assignment to the instance. It
        // is declared outside the loop, so a message that carries field 4 twice stores each value
        // in turn and the last one on the wire wins.
        com.torvinex.panda.proto.MembershipStatus status = default(com.torvinex.panda.proto.MembershipStatus);
        int num;
        // ReadFieldHeader gives the next field number. A result of zero or less ends the loop, so
        // the method returns once the message's data runs out.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The object is created lazily by whichever case runs first, and
                        // NoteObject registers it with the reader before any member is set. The
                        // same block is repeated in every case because the fields may arrive in
                        // any order.
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj2 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
                            ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestResultTO to = instance;
                        string str = source.ReadString();
                        // A null from ReadString leaves the existing membershipID untouched rather
                        // than clearing it. An empty string is stored as it is.
                        if (str != null)
                        {
                            to.membershipID = str;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj3 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
                            ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        instance.approved = source.ReadBoolean();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj4 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
                            ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        // timestamp is read as a 64-bit integer, so values outside the int range
                        // are kept. Nothing here checks its unit or range.
                        instance.timestamp = source.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj5 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
                            ProtoBuf.ProtoReader.NoteObject(obj5, source);
                            instance = obj5;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestResultTO to2 = instance;
                        // Wire numbers map to enum members by the case labels, not by their order:
                        // 5 becomes Kicked and 4 becomes Declined. Any other value, including 0,
                        // goes to ThrowEnumException for MembershipStatus instead of being stored.
                        int value = source.ReadInt32();
                        switch (value)
                        {
                            case 1:
                                status = com.torvinex.panda.proto.MembershipStatus.Requested;
                                break;
                            case 2:
                                status = com.torvinex.panda.proto.MembershipStatus.Approved;
                                break;
                            case 3:
                                status = com.torvinex.panda.proto.MembershipStatus.Cancelled;
                                break;
                            case 5:
                                status = com.torvinex.panda.proto.MembershipStatus.Kicked;
                                break;
                            case 4:
                                status = com.torvinex.panda.proto.MembershipStatus.Declined;
                                break;
                            default:
                                source.ThrowEnumException(typeof(com.torvinex.panda.proto.MembershipStatus), value);
                                break;
                        }
                        to2.status = status;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj6 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
                            ProtoBuf.ProtoReader.NoteObject(obj6, source);
                            instance = obj6;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestResultTO to3 = instance;
                        string str2 = source.ReadString();
                        if (str2 != null)
                        {
                            // Same null rule as membershipID: a null read keeps whatever
                            // actionClide already held.
                            to3.actionClide = str2;
                        }
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj7 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
                            ProtoBuf.ProtoReader.NoteObject(obj7, source);
                            instance = obj7;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestResultTO to4 = instance;
                        string str3 = source.ReadString();
                        if (str3 != null)
                        {
                            to4.actionName = str3;
                        }
                        continue;
                    }
                // Unknown field numbers are not thrown away. AppendExtensionData stores their raw
                // data on the instance, which is why the instance must exist first, just as in the
                // numbered cases.
                default:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj8 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
                            ProtoBuf.ProtoReader.NoteObject(obj8, source);
                            instance = obj8;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // A message with no fields still yields a new object registered through NoteObject. When
        // the caller passed null, the result is therefore never null.
        if (instance == null)
        {
            com.torvinex.panda.proto.ClanMembershipRequestResultTO obj1 = new com.torvinex.panda.proto.ClanMembershipRequestResultTO();
            ProtoBuf.ProtoReader.NoteObject(obj1, source);
            return obj1;
        }
        return instance;
    }

    /// <summary>
    /// Writes a ClanMembershipRequestTO as fields 1 to 5, followed by any stored extension data.
    /// Members holding their default are left out: a null membershipID, a null or empty senderClide
    /// or senderName, a timestamp of 0 and a status of Requested. For example, a request with only
    /// membershipID set and status Requested produces a single field 1 and then the extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanMembershipRequestTO instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, and a subclass instance is refused through
        // ThrowUnexpectedSubtype. Only this type's own members are written below, so a subclass
        // would lose its extra members on the wire.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanMembershipRequestTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanMembershipRequestTO), instance.GetType());
        }
        string membershipID = instance.membershipID;
        // membershipID is written whenever it is non-null, even when it is empty. senderClide and
        // senderName below also skip the empty string.
        if (membershipID != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(membershipID, dest);
        }
        string senderClide = instance.senderClide;
        if (senderClide != null)
        {
            // An empty senderClide is treated like null and produces no field. When this data is
            // read back, senderClide keeps whatever value the object held before the read.
            if (senderClide != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(senderClide, dest);
            }
        }
        string senderName = instance.senderName;
        if (senderName != null)
        {
            if (senderName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(senderName, dest);
            }
        }
        long timestamp = instance.timestamp;
        // 0 is omitted. Any other value, negatives included, is written as a varint field 4.
        if (timestamp != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(timestamp, dest);
        }
        com.torvinex.panda.proto.MembershipStatus status = instance.status;
        // Requested is never put on the wire. The Read method only assigns status when field 5 is
        // present, so on reading the object keeps the status it already had.
        if (status != com.torvinex.panda.proto.MembershipStatus.Requested)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            com.torvinex.panda.proto.MembershipStatus num = status;
            // Maps each member to the wire number that the Read switch expects: Approved is 2,
            // Cancelled 3, Declined 4 and Kicked 5. The pairs must stay identical in both methods,
            // or statuses would change meaning on a round trip. Any other MembershipStatus value
            // goes to ThrowEnumException.
            switch (num)
            {
                case com.torvinex.panda.proto.MembershipStatus.Requested:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case com.torvinex.panda.proto.MembershipStatus.Approved:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case com.torvinex.panda.proto.MembershipStatus.Cancelled:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case com.torvinex.panda.proto.MembershipStatus.Kicked:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case com.torvinex.panda.proto.MembershipStatus.Declined:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, num);
                    break;
            }
        }
        // Extension data that Read collected for unknown field numbers is written last. This lets
        // fields this code does not model survive a read-then-write cycle.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a ClanMembershipRequestTO with the same lazy creation and merge rules as the result
    /// reader above. Field 1 is membershipID, 2 senderClide, 3 senderName, 4 timestamp and 5
    /// status, matching Write. Because Write omits Requested, empty senders and a timestamp of 0,
    /// an absent field leaves those members at the object's existing or constructed values.
    /// </summary>
    private static com.torvinex.panda.proto.ClanMembershipRequestTO Read(com.torvinex.panda.proto.ClanMembershipRequestTO instance, ProtoBuf.ProtoReader source)
    {
        // Shared across loop passes, so the last field 5 on the wire decides the stored status.
        com.torvinex.panda.proto.MembershipStatus status = default(com.torvinex.panda.proto.MembershipStatus);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestTO obj2 = new com.torvinex.panda.proto.ClanMembershipRequestTO();
                            ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestTO to = instance;
                        string str = source.ReadString();
                        if (str != null)
                        {
                            to.membershipID = str;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestTO obj3 = new com.torvinex.panda.proto.ClanMembershipRequestTO();
                            ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestTO to2 = instance;
                        string str2 = source.ReadString();
                        // A null read does not overwrite senderClide. An empty string from the
                        // wire is stored, although Write never sends one for this field.
                        if (str2 != null)
                        {
                            to2.senderClide = str2;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestTO obj4 = new com.torvinex.panda.proto.ClanMembershipRequestTO();
                            ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestTO to3 = instance;
                        string str3 = source.ReadString();
                        if (str3 != null)
                        {
                            to3.senderName = str3;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestTO obj5 = new com.torvinex.panda.proto.ClanMembershipRequestTO();
                            ProtoBuf.ProtoReader.NoteObject(obj5, source);
                            instance = obj5;
                        }
                        // Read as a 64-bit value to match WriteInt64 in Write.
                        instance.timestamp = source.ReadInt64();
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestTO obj6 = new com.torvinex.panda.proto.ClanMembershipRequestTO();
                            ProtoBuf.ProtoReader.NoteObject(obj6, source);
                            instance = obj6;
                        }
                        com.torvinex.panda.proto.ClanMembershipRequestTO to4 = instance;
                        int value = source.ReadInt32();
                        // Uses the same pairs as the Write switch. For example, wire value 3
                        // becomes Cancelled and 5 becomes Kicked. A number outside 1 to 5 is
                        // passed to ThrowEnumException.
                        switch (value)
                        {
                            case 1:
                                status = com.torvinex.panda.proto.MembershipStatus.Requested;
                                break;
                            case 2:
                                status = com.torvinex.panda.proto.MembershipStatus.Approved;
                                break;
                            case 3:
                                status = com.torvinex.panda.proto.MembershipStatus.Cancelled;
                                break;
                            case 5:
                                status = com.torvinex.panda.proto.MembershipStatus.Kicked;
                                break;
                            case 4:
                                status = com.torvinex.panda.proto.MembershipStatus.Declined;
                                break;
                            default:
                                source.ThrowEnumException(typeof(com.torvinex.panda.proto.MembershipStatus), value);
                                break;
                        }
                        to4.status = status;
                        continue;
                    }
                // Unknown fields are stored on the instance as extension data, so Write can emit
                // them again through AppendExtensionData.
                default:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMembershipRequestTO obj7 = new com.torvinex.panda.proto.ClanMembershipRequestTO();
                            ProtoBuf.ProtoReader.NoteObject(obj7, source);
                            instance = obj7;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An empty message still produces a fresh, registered object.
        if (instance == null)
        {
            com.torvinex.panda.proto.ClanMembershipRequestTO obj1 = new com.torvinex.panda.proto.ClanMembershipRequestTO();
            ProtoBuf.ProtoReader.NoteObject(obj1, source);
            return obj1;
        }
        return instance;
    }

    /// <summary>
    /// Writes a ClanMemberTO as up to ten fields, followed by extension data. clide and name are
    /// written whenever they are non-null. xpContribution, trophies, level and troopsDonated are
    /// always written, even at 0. role is skipped when it is None, and pointsContributed,
    /// lastActiveTime and skillPointsUnlocked are skipped when they are 0. For example, a Leader
    /// with pointsContributed 0 and lastActiveTime 0 gets fields 1 to 7, with field 5 carrying 2,
    /// and nothing for 8 or 9.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanMemberTO instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is written; a subclass instance is refused through
        // ThrowUnexpectedSubtype.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanMemberTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanMemberTO), instance.GetType());
        }
        string clide = instance.clide;
        if (clide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(clide, dest);
        }
        string name = instance.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        int xpContribution = instance.xpContribution;
        // There is no zero check here, so a value of 0 still costs a header byte and a one-byte
        // varint. A negative int32 is sign-extended to a ten-byte varint, as protobuf does for
        // this type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(xpContribution, dest);
        int trophies = instance.trophies;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(trophies, dest);
        com.torvinex.panda.proto.ClanRoleTO role = instance.role;
        // None is left off the wire, so Read only assigns role when a non-default role was sent.
        if (role != com.torvinex.panda.proto.ClanRoleTO.None)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            com.torvinex.panda.proto.ClanRoleTO num = role;
            // The wire numbers do not follow the order of the cases: Leader is 2 and Elder is 3.
            // The Read switch for field 5 uses the same pairs, and any other ClanRoleTO value goes
            // to ThrowEnumException.
            switch (num)
            {
                case com.torvinex.panda.proto.ClanRoleTO.None:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case com.torvinex.panda.proto.ClanRoleTO.Elder:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case com.torvinex.panda.proto.ClanRoleTO.Leader:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, num);
                    break;
            }
        }
        int level = instance.level;
        // level and troopsDonated follow the same always-written rule as xpContribution and
        // trophies.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(level, dest);
        int troopsDonated = instance.troopsDonated;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(troopsDonated, dest);
        int pointsContributed = instance.pointsContributed;
        // pointsContributed, lastActiveTime and skillPointsUnlocked use zero-skipping instead. For
        // these three fields, an absent field on read and a stored 0 are equivalent for a freshly
        // constructed object only if the constructor leaves them at 0.
        if (pointsContributed != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(pointsContributed, dest);
        }
        long lastActiveTime = instance.lastActiveTime;
        if (lastActiveTime != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            // Written as a 64-bit varint, matching ReadInt64 in Read.
            ProtoBuf.ProtoWriter.WriteInt64(lastActiveTime, dest);
        }
        int skillPointsUnlocked = instance.skillPointsUnlocked;
        if (skillPointsUnlocked != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(skillPointsUnlocked, dest);
        }
        // Unknown fields kept from an earlier Read are written after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a ClanMemberTO field by field, creating the object lazily and registering it with
    /// NoteObject, then merging into any instance passed in. Fields 1 to 10 match the Write
    /// method's numbering, and unknown numbers become extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClanMemberTO Read(com.torvinex.panda.proto.ClanMemberTO instance, ProtoBuf.ProtoReader source)
    {
        // Declared outside the loop and only assigned in the field 5 case. When field 5 repeats,
        // the last valid value is the one stored.
        com.torvinex.panda.proto.ClanRoleTO role = default(com.torvinex.panda.proto.ClanRoleTO);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj2 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        com.torvinex.panda.proto.ClanMemberTO to = instance;
                        string str = source.ReadString();
                        // A null read keeps the existing clide; the same rule holds for name in
                        // field 2.
                        if (str != null)
                        {
                            to.clide = str;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj3 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        com.torvinex.panda.proto.ClanMemberTO to2 = instance;
                        string str2 = source.ReadString();
                        if (str2 != null)
                        {
                            to2.name = str2;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj4 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        instance.xpContribution = source.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj5 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj5, source);
                            instance = obj5;
                        }
                        instance.trophies = source.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj6 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj6, source);
                            instance = obj6;
                        }
                        com.torvinex.panda.proto.ClanMemberTO to3 = instance;
                        int value = source.ReadInt32();
                        // Maps 1 to None, 2 to Leader and 3 to Elder, mirroring Write. None is
                        // accepted here if a sender writes 1, even though the Write method above
                        // never emits it. Any other number is passed to ThrowEnumException.
                        switch (value)
                        {
                            case 1:
                                role = com.torvinex.panda.proto.ClanRoleTO.None;
                                break;
                            case 3:
                                role = com.torvinex.panda.proto.ClanRoleTO.Elder;
                                break;
                            case 2:
                                role = com.torvinex.panda.proto.ClanRoleTO.Leader;
                                break;
                            default:
                                source.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanRoleTO), value);
                                break;
                        }
                        to3.role = role;
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj7 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj7, source);
                            instance = obj7;
                        }
                        instance.level = source.ReadInt32();
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj8 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj8, source);
                            instance = obj8;
                        }
                        instance.troopsDonated = source.ReadInt32();
                        continue;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj9 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj9, source);
                            instance = obj9;
                        }
                        instance.pointsContributed = source.ReadInt32();
                        continue;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj10 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj10, source);
                            instance = obj10;
                        }
                        // lastActiveTime is read as a 64-bit value, so large values are not
                        // truncated.
                        instance.lastActiveTime = source.ReadInt64();
                        continue;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj11 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj11, source);
                            instance = obj11;
                        }
                        instance.skillPointsUnlocked = source.ReadInt32();
                        continue;
                    }
                // Field numbers above 10, or any number not listed, are kept as extension data
                // rather than dropped.
                default:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTO obj12 = new com.torvinex.panda.proto.ClanMemberTO();
                            ProtoBuf.ProtoReader.NoteObject(obj12, source);
                            instance = obj12;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // A message with no fields yields a new registered ClanMemberTO, so the result is never
        // null when the caller passed null.
        if (instance == null)
        {
            com.torvinex.panda.proto.ClanMemberTO obj1 = new com.torvinex.panda.proto.ClanMemberTO();
            ProtoBuf.ProtoReader.NoteObject(obj1, source);
            return obj1;
        }
        return instance;
    }

    /// <summary>
    /// Writes a ClanMemberTrophyChangeTO: clide as field 1 when it is non-null, then trophy as
    /// field 2 every time, followed by extension data. Because trophy has no zero check, a change
    /// of 0 is still sent explicitly. A negative value is sign-extended to ten bytes on the wire.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanMemberTrophyChangeTO instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass is refused through ThrowUnexpectedSubtype.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanMemberTrophyChangeTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanMemberTrophyChangeTO), instance.GetType());
        }
        string clide = instance.clide;
        if (clide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(clide, dest);
        }
        int trophy = instance.trophy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(trophy, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a ClanMemberTrophyChangeTO with the same loop, lazy creation and extension-data
    /// handling as the other message readers. Field 1 sets clide when the read string is non-null,
    /// and field 2 sets trophy.
    /// </summary>
    private static com.torvinex.panda.proto.ClanMemberTrophyChangeTO Read(com.torvinex.panda.proto.ClanMemberTrophyChangeTO instance, ProtoBuf.ProtoReader source)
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
                            com.torvinex.panda.proto.ClanMemberTrophyChangeTO obj2 = new com.torvinex.panda.proto.ClanMemberTrophyChangeTO();
                            ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        com.torvinex.panda.proto.ClanMemberTrophyChangeTO to = instance;
                        string str = source.ReadString();
                        if (str != null)
                        {
                            to.clide = str;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTrophyChangeTO obj3 = new com.torvinex.panda.proto.ClanMemberTrophyChangeTO();
                            ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        // Because Write always sends field 2, a message produced by that Write
                        // always carries trophy, including a value of 0.
                        instance.trophy = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanMemberTrophyChangeTO obj4 = new com.torvinex.panda.proto.ClanMemberTrophyChangeTO();
                            ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        // Unknown field numbers are stored on the instance and are written back at
                        // the end of Write.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // An empty message still produces a new, registered object.
        if (instance == null)
        {
            com.torvinex.panda.proto.ClanMemberTrophyChangeTO obj1 = new com.torvinex.panda.proto.ClanMemberTrophyChangeTO();
            ProtoBuf.ProtoReader.NoteObject(obj1, source);
            return obj1;
        }
        return instance;
    }

    /// <summary>
    /// Writes a ClanPerkTemplate: id and perkName whenever they are non-null, even when empty;
    /// perkValue as a four-byte float when it is not 0; and perkSprite only when it is non-null and
    /// non-empty. Extension data follows.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanPerkTemplate instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass is refused through ThrowUnexpectedSubtype.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ClanPerkTemplate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanPerkTemplate), instance.GetType());
        }
        string id = instance.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        string perkName = instance.perkName;
        if (perkName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(perkName, dest);
        }
        float perkValue = instance.perkValue;
        // Under C# float comparison, -0f equals 0f, so negative zero is omitted as well. NaN never
        // equals 0f, so a NaN perkValue is written.
        if (perkValue != 0f)
        {
            // Fixed32 means the value always takes four bytes after the header, whatever its size,
            // and ReadSingle in Read expects exactly this wire type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(perkValue, dest);
        }
        string perkSprite = instance.perkSprite;
        if (perkSprite != null)
        {
            // An empty perkSprite is treated like null and not written. This differs from id and
            // perkName, which are written even when empty.
            if (perkSprite != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(perkSprite, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a ClanPerkTemplate field by field, lazily creating and registering the object and
    /// merging into any instance passed in. Field 1 is id, 2 perkName, 3 perkValue and 4
    /// perkSprite; other numbers become extension data.
    /// </summary>
    private static com.torvinex.panda.proto.ClanPerkTemplate Read(com.torvinex.panda.proto.ClanPerkTemplate instance, ProtoBuf.ProtoReader source)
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
                            com.torvinex.panda.proto.ClanPerkTemplate obj2 = new com.torvinex.panda.proto.ClanPerkTemplate();
                            ProtoBuf.ProtoReader.NoteObject(obj2, source);
                            instance = obj2;
                        }
                        com.torvinex.panda.proto.ClanPerkTemplate to = instance;
                        string str = source.ReadString();
                        // A null read keeps the existing id. perkName and perkSprite follow the
                        // same rule in their cases.
                        if (str != null)
                        {
                            to.id = str;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanPerkTemplate obj3 = new com.torvinex.panda.proto.ClanPerkTemplate();
                            ProtoBuf.ProtoReader.NoteObject(obj3, source);
                            instance = obj3;
                        }
                        com.torvinex.panda.proto.ClanPerkTemplate to2 = instance;
                        string str2 = source.ReadString();
                        if (str2 != null)
                        {
                            to2.perkName = str2;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanPerkTemplate obj4 = new com.torvinex.panda.proto.ClanPerkTemplate();
                            ProtoBuf.ProtoReader.NoteObject(obj4, source);
                            instance = obj4;
                        }
                        // ReadSingle decodes the four-byte float written by WriteSingle. When
                        // field 3 is absent, perkValue keeps its prior value.
                        instance.perkValue = source.ReadSingle();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanPerkTemplate obj5 = new com.torvinex.panda.proto.ClanPerkTemplate();
                            ProtoBuf.ProtoReader.NoteObject(obj5, source);
                            instance = obj5;
                        }
                        com.torvinex.panda.proto.ClanPerkTemplate to3 = instance;
                        string str3 = source.ReadString();
                        if (str3 != null)
                        {
                            to3.perkSprite = str3;
                        }
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            com.torvinex.panda.proto.ClanPerkTemplate obj6 = new com.torvinex.panda.proto.ClanPerkTemplate();
                            ProtoBuf.ProtoReader.NoteObject(obj6, source);
                            instance = obj6;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // A message with no fields yields a new registered ClanPerkTemplate rather than null.
        if (instance == null)
        {
            com.torvinex.panda.proto.ClanPerkTemplate obj1 = new com.torvinex.panda.proto.ClanPerkTemplate();
            ProtoBuf.ProtoReader.NoteObject(obj1, source);
            return obj1;
        }
        return instance;
    }

    /// <summary>
    /// Writes a ClanPerkType value as field 1, a varint, with no default skipped: NoPerk is written
    /// as an explicit 0. Unlike the message writers, there is no subtype check and no extension
    /// data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ClanPerkType instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Each member has its own wire number from 0 to 9, in the same pairs as the Read switch.
        // For example, TroopSpace is 7 and WarPointMultiplier is 9. Any value outside these ten
        // members goes to ThrowEnumException.
        switch (instance)
        {
            case com.torvinex.panda.proto.ClanPerkType.NoPerk:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.LiquidCollectionRateMultiplier:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.AttackDamageMultiplier:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.SolidCollectionRateMultiplier:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.DefenceDamageMultiplier:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.AttackArmour:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.DefenceArmour:
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.TroopSpace:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.SpellSpace:
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case com.torvinex.panda.proto.ClanPerkType.WarPointMultiplier:
                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                break;
        }
    }

    /// <summary>
    /// Unlike the message readers, this reads no field header. It decodes one Int32 at the reader's
    /// current position and turns it into a ClanPerkType, and the incoming instance argument plays
    /// no part in the result.
    /// </summary>
    private static com.torvinex.panda.proto.ClanPerkType Read(com.torvinex.panda.proto.ClanPerkType instance, ProtoBuf.ProtoReader source)
    {
        com.torvinex.panda.proto.ClanPerkType result;
        int value = source.ReadInt32();
        // Wire numbers 0 to 9 map to the members in the same pairs the Write method uses. For
        // example, 2 becomes AttackDamageMultiplier and 8 becomes SpellSpace.
        switch (value)
        {
            case 0:
                result = com.torvinex.panda.proto.ClanPerkType.NoPerk;
                break;
            case 1:
                result = com.torvinex.panda.proto.ClanPerkType.LiquidCollectionRateMultiplier;
                break;
            case 2:
                result = com.torvinex.panda.proto.ClanPerkType.AttackDamageMultiplier;
                break;
            case 3:
                result = com.torvinex.panda.proto.ClanPerkType.SolidCollectionRateMultiplier;
                break;
            case 4:
                result = com.torvinex.panda.proto.ClanPerkType.DefenceDamageMultiplier;
                break;
            case 5:
                result = com.torvinex.panda.proto.ClanPerkType.AttackArmour;
                break;
            case 6:
                result = com.torvinex.panda.proto.ClanPerkType.DefenceArmour;
                break;
            case 7:
                result = com.torvinex.panda.proto.ClanPerkType.TroopSpace;
                break;
            case 8:
                result = com.torvinex.panda.proto.ClanPerkType.SpellSpace;
                break;
            case 9:
                result = com.torvinex.panda.proto.ClanPerkType.WarPointMultiplier;
                break;
            default:
                source.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanPerkType), value);
                // This assignment after ThrowEnumException gives result a value on every path, so
                // the return below compiles.
                result = com.torvinex.panda.proto.ClanPerkType.NoPerk;
                break;
        }
        return result;
    }
}

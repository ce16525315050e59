public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one EntityVariationTemplate from a protobuf stream. If the caller passes an existing
    /// instance, the fields read are merged into it; otherwise an instance is built when the first
    /// field arrives. Integer, float and string fields overwrite what the instance already holds.
    /// The two repeated string fields add entries instead of replacing them. Fields that do not
    /// appear in the stream keep their previous values. Because of the checks after the loop, the
    /// method returns an instance even when the message has no fields.
    /// </summary>
    private static com.torvinex.panda.proto.EntityVariationTemplate Read(com.torvinex.panda.proto.EntityVariationTemplate value, ProtoBuf.ProtoReader source)
    {
        // Holds the field number of the header just read. The switch below dispatches on it, and
        // it is 0 once the reader reports no further field, which ends the loop.
        int num;
        // Each pass reads one header and dispatches on its field number. A number with a case
        // reads its payload and goes straight to the next header through continue. A number
        // without a case, such as 16 to 99 or 102, falls out of the switch into the handling at
        // the bottom of the loop body. Example: a message with fields 3, 6 and 200 runs case 3,
        // then case 6, then the fallthrough path for 200, and stops when the next header comes
        // back as 0.
        while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
            case 1: {
            // Every case starts with this same creation guard, because any field can be the first
            // one in the message. The first field builds the instance, and later fields find value
            // already set and skip the guard.
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                // Registers the new instance with the reader as soon as it exists, before any
                // field is stored on it, so the reader's object tracking refers to this same
                // instance for the rest of the read.
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // The string cases copy value into a local before reading. The local and value refer
            // to the same object, so assigning through the local updates the instance that is
            // returned.
            com.torvinex.panda.proto.EntityVariationTemplate obj = value;
            // Field 1 carries a length-prefixed string. Reading it moves the reader past the whole
            // field, so the next ReadFieldHeader starts at the following header.
            string text = source.ReadString();
            // A null result leaves the previous id in place instead of clearing it, which matters
            // when merging into a caller's instance. Every string case below uses the same guard,
            // so none of them ever stores null.
            if (text != null)
            {
                obj.id = text;
            }
            // continue skips the code after the switch, so a field that has a case is never also
            // handed to the extension-data path.
            continue;
        }
            case 2: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Field 2 is repeated, with one string per occurrence on the wire. The loop below adds
            // each string to the list taken from ownerTypes.
            System.Collections.Generic.List<string> list = value.ownerTypes;
            // When ownerTypes holds no list, a fresh list is created here and this run's strings
            // are added to it.
            if (list == null)
            {
                list = new System.Collections.Generic.List<string>();
            }
            // Remembers the field number that started this run, 2 here, so the loop can tell
            // whether the next header belongs to the same repeated field.
            int fieldNumber = source.FieldNumber;
            // A do/while is needed because ReadFieldHeader has already consumed the header of the
            // first element. The body must read that element before it checks for more.
            do
            {
                // Elements are added in wire order. Values already in the list stay in front of
                // them.
                list.Add(source.ReadString());
            }
            while (source.TryReadFieldHeader(fieldNumber));
            // Example: a stream holding field 2 "a", field 2 "b", then field 3. The body reads
            // "a". TryReadFieldHeader(2) matches, so the body reads "b". The next
            // TryReadFieldHeader(2) sees field 3 and returns false without consuming it, so the
            // outer ReadFieldHeader returns 3.
            continue;
        }
            case 3: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Integer fields are read with ReadInt32 and assigned directly, so the last occurrence
            // of a field number wins. Example: field 3 sent first as 2 and then as 5 leaves level
            // at 5.
            value.level = source.ReadInt32();
            continue;
        }
            case 4: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj2 = value;
            string text2 = source.ReadString();
            if (text2 != null)
            {
                obj2.type = text2;
            }
            continue;
        }
            case 5: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.requiredOwnerLevel = source.ReadInt32();
            continue;
        }
            case 6: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj3 = value;
            string text3 = source.ReadString();
            if (text3 != null)
            {
                obj3.name = text3;
            }
            continue;
        }
            case 7: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj4 = value;
            string text4 = source.ReadString();
            if (text4 != null)
            {
                obj4.upgradeResource = text4;
            }
            continue;
        }
            case 8: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Fields 8 and 9 are whole numbers read with ReadInt32, unlike the float fields from
            // 100 onward that use ReadSingle. Each case must call the reader method that matches
            // its member's type.
            value.upgradePrice = source.ReadInt32();
            continue;
        }
            case 9: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.upgradeTimeSec = source.ReadInt32();
            continue;
        }
            case 10: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj5 = value;
            string text5 = source.ReadString();
            if (text5 != null)
            {
                obj5.image = text5;
            }
            continue;
        }
            case 11: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj6 = value;
            string text6 = source.ReadString();
            if (text6 != null)
            {
                obj6.specialAbility = text6;
            }
            continue;
        }
            case 12: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj7 = value;
            string text7 = source.ReadString();
            if (text7 != null)
            {
                obj7.icon = text7;
            }
            continue;
        }
            case 13: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // hideInShop is read as a 32-bit integer rather than a boolean. Whatever number is on
            // the wire is stored unchanged, with no range check here.
            value.hideInShop = source.ReadInt32();
            continue;
        }
            case 14: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Field 14 is read exactly like field 2. Each consecutive occurrence adds one string
            // to the list taken from tags, or to a fresh list when tags is null.
            System.Collections.Generic.List<string> list = value.tags;
            if (list == null)
            {
                list = new System.Collections.Generic.List<string>();
            }
            // Here the remembered number is 14, so the run ends at the first header that carries
            // any other field number, and that header is left for the outer loop.
            int fieldNumber = source.FieldNumber;
            do
            {
                list.Add(source.ReadString());
            }
            while (source.TryReadFieldHeader(fieldNumber));
            continue;
        }
            case 15: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Field 15 is the highest of the low-numbered fields. The next case is 100, so headers
            // numbered 16 to 99 take the fallthrough path.
            value.requiredCastleLevel = source.ReadInt32();
            continue;
        }
            case 100: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // From 100 onward, fractional fields are read with ReadSingle into float members. As
            // with the integer cases, a repeated occurrence overwrites the earlier value.
            value.damageMultiplier = source.ReadSingle();
            continue;
        }
            case 101: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj8 = value;
            string text8 = source.ReadString();
            if (text8 != null)
            {
                obj8.addedOverlay = text8;
            }
            continue;
        }
            // Numbering resumes at 103. A header for field 102 matches no case and is handled
            // after the switch like any other field number without a case.
            case 103: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj9 = value;
            string text9 = source.ReadString();
            if (text9 != null)
            {
                obj9.damageType = text9;
            }
            continue;
        }
            case 104: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.secondaryDamage = source.ReadSingle();
            continue;
        }
            case 105: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.secondarySplashTiles = source.ReadSingle();
            continue;
        }
            case 106: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj10 = value;
            string text10 = source.ReadString();
            if (text10 != null)
            {
                obj10.buffAppliedOnAttack = text10;
            }
            continue;
        }
            case 107: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.buffApplyTime = source.ReadSingle();
            continue;
        }
            case 108: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj11 = value;
            string text11 = source.ReadString();
            if (text11 != null)
            {
                // Several fields from here on, such as effects, huntTags and
                // extraElementalDamages, are read as one string each, not as lists. A second
                // occurrence replaces the first instead of being added to it.
                obj11.effects = text11;
            }
            continue;
        }
            case 109: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.buffApplyChance = source.ReadSingle();
            continue;
        }
            case 110: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj12 = value;
            string text12 = source.ReadString();
            if (text12 != null)
            {
                obj12.projectileId = text12;
            }
            continue;
        }
            case 111: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.secondaryChance = source.ReadSingle();
            continue;
        }
            case 112: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.secondsPerAttack = source.ReadSingle();
            continue;
        }
            case 113: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.damageAddition = source.ReadSingle();
            continue;
        }
            case 114: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.allyBuffRange = source.ReadSingle();
            continue;
        }
            case 115: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj13 = value;
            string text13 = source.ReadString();
            if (text13 != null)
            {
                obj13.allyBuffType = text13;
            }
            continue;
        }
            case 116: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.allyBuffTime = source.ReadSingle();
            continue;
        }
            case 117: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // In the ally buff fields 114 to 121, most values are floats. The exceptions are
            // allyBuffType (a string), and allyBuffCapModifier and allyBuffIncludeSelf (int32
            // values).
            value.allyBuffCapModifier = source.ReadInt32();
            continue;
        }
            case 118: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.allyBuffDelay = source.ReadSingle();
            continue;
        }
            case 119: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.allyBuffCooldown = source.ReadSingle();
            continue;
        }
            case 120: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.allyBuffCastStopTime = source.ReadSingle();
            continue;
        }
            case 121: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // allyBuffIncludeSelf, like hideInShop, is kept as the raw int32 from the wire.
            value.allyBuffIncludeSelf = source.ReadInt32();
            continue;
        }
            case 122: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj14 = value;
            string text14 = source.ReadString();
            if (text14 != null)
            {
                obj14.baseSprite = text14;
            }
            continue;
        }
            case 123: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Fields 123 to 125 are floats. When one of them is absent from the stream, its member
            // keeps whatever the instance held before this read.
            value.HPMultiplier = source.ReadSingle();
            continue;
        }
            case 124: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.walkSpeedMultiplier = source.ReadSingle();
            continue;
        }
            case 125: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.splashDamageTilesMultiplier = source.ReadSingle();
            continue;
        }
            case 126: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Field 126 is an int32, while fields 127 and 128 after it are strings. The wire type
            // for each number must match the reader call used here.
            value.transportedTroopQuantity = source.ReadInt32();
            continue;
        }
            case 127: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj15 = value;
            string text15 = source.ReadString();
            if (text15 != null)
            {
                obj15.transportedTroopId = text15;
            }
            continue;
        }
            case 128: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj16 = value;
            string text16 = source.ReadString();
            if (text16 != null)
            {
                obj16.transportedTroopVariationId = text16;
            }
            continue;
        }
            case 129: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj17 = value;
            string text17 = source.ReadString();
            if (text17 != null)
            {
                obj17.huntTargetsWithHuntTags = text17;
            }
            continue;
        }
            case 130: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.huntTargetDamageMultiplier = source.ReadSingle();
            continue;
        }
            case 131: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj18 = value;
            string text18 = source.ReadString();
            if (text18 != null)
            {
                obj18.huntTags = text18;
            }
            continue;
        }
            case 132: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj19 = value;
            string text19 = source.ReadString();
            if (text19 != null)
            {
                obj19.passiveBuffId = text19;
            }
            continue;
        }
            case 133: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // The passive buff fields 132 to 139 are read with the same kinds of calls as the ally
            // buff fields. Range, time, delay, cooldown and cast stop time are floats, the cap
            // modifier at 136 is an int32, and the id and target type are strings.
            value.passiveBuffRange = source.ReadSingle();
            continue;
        }
            case 134: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.passiveBuffTime = source.ReadSingle();
            continue;
        }
            case 135: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj20 = value;
            string text20 = source.ReadString();
            if (text20 != null)
            {
                obj20.passiveBuffTargetType = text20;
            }
            continue;
        }
            case 136: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.passiveBuffCapModifier = source.ReadInt32();
            continue;
        }
            case 137: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.passiveBuffDelay = source.ReadSingle();
            continue;
        }
            case 138: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.passiveBuffCooldown = source.ReadSingle();
            continue;
        }
            case 139: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.passiveBuffCastStopTime = source.ReadSingle();
            continue;
        }
            case 140: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj21 = value;
            string text21 = source.ReadString();
            if (text21 != null)
            {
                obj21.explosiveDeathProperties = text21;
            }
            continue;
        }
            case 141: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj22 = value;
            string text22 = source.ReadString();
            if (text22 != null)
            {
                obj22.extraElementalDamages = text22;
            }
            continue;
        }
            case 142: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj23 = value;
            string text23 = source.ReadString();
            if (text23 != null)
            {
                obj23.extraElementalDamageSplashes = text23;
            }
            continue;
        }
            case 143: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj24 = value;
            string text24 = source.ReadString();
            if (text24 != null)
            {
                obj24.damageResistance = text24;
            }
            continue;
        }
            case 144: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj25 = value;
            string text25 = source.ReadString();
            if (text25 != null)
            {
                obj25.additionalBuffImmunity = text25;
            }
            continue;
        }
            case 145: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj26 = value;
            string text26 = source.ReadString();
            if (text26 != null)
            {
                obj26.tokenRequired = text26;
            }
            continue;
        }
            case 146: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.radialRange = source.ReadSingle();
            continue;
        }
            case 147: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.additionalKnockbackForce = source.ReadSingle();
            continue;
        }
            case 148: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.additionalKnockbackTime = source.ReadSingle();
            continue;
        }
            case 149: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj27 = value;
            string text27 = source.ReadString();
            if (text27 != null)
            {
                obj27.replacementPrefab = text27;
            }
            continue;
        }
            case 150: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.additionalAttackRange = source.ReadSingle();
            continue;
        }
            case 151: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // resurrectTroopCap is an int32, the tile range in field 152 is a float, and the troop
            // id in field 153 is a string.
            value.resurrectTroopCap = source.ReadInt32();
            continue;
        }
            case 152: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            value.resurrectTroopTileRange = source.ReadSingle();
            continue;
        }
            case 153: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj28 = value;
            string text28 = source.ReadString();
            if (text28 != null)
            {
                obj28.resurrectTroopId = text28;
            }
            continue;
        }
            case 154: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj29 = value;
            string text29 = source.ReadString();
            if (text29 != null)
            {
                obj29.groundEffectPrefab = text29;
            }
            continue;
        }
            case 155: {
            if (value == null)
            {
                value = new com.torvinex.panda.proto.EntityVariationTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            com.torvinex.panda.proto.EntityVariationTemplate obj30 = value;
            string text30 = source.ReadString();
            if (text30 != null)
            {
                // Field 155 is the highest number with a case. Any higher field number takes the
                // fallthrough path below.
                obj30.replacementProjectile = text30;
            }
            continue;
        }
        }
        // Reached only for a field number that has no case. The instance is created here too,
        // because such a field can be the first in the message and its data needs an object to be
        // attached to.
        if (value == null)
        {
            value = new com.torvinex.panda.proto.EntityVariationTemplate();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        // AppendExtensionData consumes the payload of the unmatched field and keeps it with the
        // instance's extension data instead of dropping it. This leaves the reader at the next
        // header, so the loop can continue.
        source.AppendExtensionData(value);
}
        // After the loop, value is still null only if the caller passed null and the message
        // contained no fields at all. Creating and registering an empty instance here means the
        // caller always gets an object back.
        if (value == null)
        {
            value = new com.torvinex.panda.proto.EntityVariationTemplate();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        // Returns either the caller's instance with the stream's fields merged in, or the instance
        // built during this read.
        return value;
    }
}

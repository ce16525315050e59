public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes every known field of a ProjectileTemplateTo in ascending field-number order (1
    /// through 21) and then appends any captured unknown fields. Each scalar is emitted only when
    /// it differs from its default, so a template holding nothing but defaults produces an empty
    /// body apart from extension data. The caller must pass a non-null instance, because GetType()
    /// is called on it straight away.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.ProjectileTemplateTo instance, ProtoBuf.ProtoWriter writer)
    {
        // The check compares exact runtime types, so a subclass instance fails here even though it
        // is assignable to the parameter type. This keeps the per-type writer from silently
        // dropping members that only a subclass would carry.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.ProjectileTemplateTo))
        {
            // ThrowUnexpectedSubtype is expected to raise an exception, so none of the field
            // writes below run for a mismatched type.
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProjectileTemplateTo), instance.GetType());
        }
        {
            // fieldWriter refers to the same writer object, so anything written through it lands
            // in the same stream as the writes made through writer further down.
            ProtoBuf.ProtoWriter fieldWriter = writer;
            // Field 1 is a nested message. Nothing is written for it when the reference is null,
            // which a reader sees as the field being absent.
            com.torvinex.panda.proto.EntityTemplateTo entityTo = instance.entityTo;
            if (entityTo != null)
            {
                // The tag byte is (1 << 3) | 2 = 0x0A. Length-delimited (String) wire type is the
                // protobuf encoding for embedded messages as well as text.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, fieldWriter);
                // StartSubItem opens a length-prefixed region whose size is not known until the
                // nested body has been written. The returned token must be handed to the matching
                // EndSubItem on the same writer, or the length prefix and every byte after it are
                // left inconsistent.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entityTo, fieldWriter);
                // Overload resolution on the static type EntityTemplateTo picks the writer for
                // that type rather than this method, so the nested body is written in its own
                // format inside the sub-item.
                Write(entityTo, fieldWriter);
                // Closing the token fixes up the length of the nested message. It must come before
                // any further field header is written.
                ProtoBuf.ProtoWriter.EndSubItem(token, fieldWriter);
            }
        }
        // Speed is read through a property rather than a field. Its default for omission is 10,
        // not 0, so a stored 0 is written and a stored 10 is not.
        float speed = instance.Speed;
        // A float compare against 10 means NaN is always written, because NaN != 10 is true. The
        // omission only round-trips if a freshly created instance on the read side already holds
        // 10, since Read never assigns Speed when field 2 is absent.
        if (speed != 10)
        {
            // Tag (2 << 3) | 5 = 0x15, followed by four little-endian IEEE bytes. For example,
            // 12.5f is written as 00 00 48 41.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(speed, writer);
        }
        // The int fields written as Variant use the plain int32 varint encoding. Small
        // non-negative values take one byte, while any negative value, such as -1, takes ten bytes
        // because it is sign-extended to 64 bits.
        int targetsTile = instance.targetsTile;
        // A value of 0 is treated as the default and skipped. For example, targetsTile = 1 emits
        // 0x18 0x01, and targetsTile = 0 emits nothing.
        if (targetsTile != 0)
        {
            // The header for field 3 with Variant wire type is (3 << 3) | 0 = 0x18, a single byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(targetsTile, writer);
        }
        // For the zero-default float fields, -0.0f compares equal to 0, so a negative zero is also
        // left out. It comes back as whatever the reader's fresh instance holds.
        float curveHeight = instance.curveHeight;
        if (curveHeight != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(curveHeight, writer);
        }
        int instantHit = instance.instantHit;
        if (instantHit != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(instantHit, writer);
        }
        // chainLength, like branchesPerChain below, defaults to 1. So a value of 1 is omitted,
        // while 0 and every other value are written. For example, 3 emits 0x30 0x03.
        int chainLength = instance.chainLength;
        // If the receiving instance does not start with chainLength equal to 1, an omitted 1 will
        // not survive a round trip, because Read assigns only fields that are present.
        if (chainLength != 1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(chainLength, writer);
        }
        // branchesPerChain shares the non-zero default of 1 with chainLength. A value of 1 is
        // skipped, and 0 is written explicitly as 0x38 0x00.
        int branchesPerChain = instance.branchesPerChain;
        if (branchesPerChain != 1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(branchesPerChain, writer);
        }
        // minChainRadius and chainRadius are independent fields 8 and 9. Nothing here checks that
        // one is smaller than the other; each is written whenever it is non-zero.
        float minChainRadius = instance.minChainRadius;
        if (minChainRadius != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(minChainRadius, writer);
        }
        float chainRadius = instance.chainRadius;
        if (chainRadius != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(chainRadius, writer);
        }
        // fallsFromSky is a float field even though it is compared only with 0, so any non-zero
        // value, such as 0.5f, is written as four bytes under tag (10 << 3) | 5 = 0x55.
        float fallsFromSky = instance.fallsFromSky;
        if (fallsFromSky != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(fallsFromSky, writer);
        }
        float attackSpreadTiles = instance.attackSpreadTiles;
        if (attackSpreadTiles != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(attackSpreadTiles, writer);
        }
        // Strings in this message treat null and "" alike: both skip field 12. After a round trip,
        // an empty string therefore comes back as whatever the receiving instance held, not as "".
        string chainProjectile = instance.chainProjectile;
        // For a non-empty value the output is tag 0x62, a varint byte count, and the UTF-8 bytes.
        // A three-byte string, for example, becomes 0x62 0x03 followed by three bytes.
        if (chainProjectile != null && chainProjectile != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(chainProjectile, writer);
        }
        // chainDamageMultiplier defaults to 1, matching a multiplier that leaves its value
        // unchanged. 1.0f is skipped, while 0 and 1.5f are both written under tag 0x6D.
        float chainDamageMultiplier = instance.chainDamageMultiplier;
        // This is an exact float compare, so 0.99999994f or any value that differs from 1.0f in
        // its last bit is still written.
        if (chainDamageMultiplier != 1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(chainDamageMultiplier, writer);
        }
        float spreadTilesRadius = instance.spreadTilesRadius;
        if (spreadTilesRadius != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(spreadTilesRadius, writer);
        }
        // Field 15 is the last field whose header fits in one byte: (15 << 3) | 0 = 0x78. Every
        // field from 16 upward needs a two-byte header.
        int doesNotTarget = instance.doesNotTarget;
        if (doesNotTarget != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(doesNotTarget, writer);
        }
        // The header for field 16 is 128, encoded as the two varint bytes 0x80 0x01, so each field
        // from here on costs one extra byte when present.
        int hasChainParabola = instance.hasChainParabola;
        if (hasChainParabola != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(hasChainParabola, writer);
        }
        float minSpreadTilesRadius = instance.minSpreadTilesRadius;
        if (minSpreadTilesRadius != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(minSpreadTilesRadius, writer);
        }
        // spreadPreventFiringBehindTroop is stored as an int rather than a bool. Any non-zero
        // value, including negatives, is written as-is and read back with ReadInt32.
        int spreadPreventFiringBehindTroop = instance.spreadPreventFiringBehindTroop;
        if (spreadPreventFiringBehindTroop != 0)
        {
            // The header for field 18 with Variant wire type is 144, encoded as 0x90 0x01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(spreadPreventFiringBehindTroop, writer);
        }
        // The three shake fields (19 to 21) are written independently. A non-zero shakeOnImpact is
        // emitted even when both the duration and the intensity are 0.
        int shakeOnImpact = instance.shakeOnImpact;
        if (shakeOnImpact != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(shakeOnImpact, writer);
        }
        // The header for field 20 with Fixed32 wire type is (20 << 3) | 5 = 165, encoded as 0xA5
        // 0x01, followed by the four float bytes.
        float shakeDuration = instance.shakeDuration;
        if (shakeDuration != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(shakeDuration, writer);
        }
        float shakeIntensity = instance.shakeIntensity;
        if (shakeIntensity != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(shakeIntensity, writer);
        }
        // This comes after all known fields, so any unknown fields that Read kept via
        // AppendExtensionData are re-emitted after field 21. Their original position relative to
        // known fields is not preserved, but field values are unaffected.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Deserializes a ProjectileTemplateTo by merging the fields it finds into instance, which may
    /// be null. Fields can arrive in any order. For a scalar that appears more than once, the last
    /// occurrence wins. Fields that never appear keep whatever value the instance already had. The
    /// result is never null: an empty body yields a freshly created instance.
    /// </summary>
    private static com.torvinex.panda.proto.ProjectileTemplateTo Read(com.torvinex.panda.proto.ProjectileTemplateTo instance, ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns the field number of the next tag and 0 once the current sub-item
        // or stream is exhausted, which ends the loop.
        int fieldNumber;
        // The if/else chain has one branch per known field number 1 to 21. Any other positive
        // number falls through to the final else and is kept as extension data rather than
        // discarded.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Field 1 carries the nested EntityTemplateTo as a length-delimited sub-message.
            if (fieldNumber == 1)
            {
                // Every branch creates the instance lazily, so the object exists only once a field
                // has actually been seen. The check after the loop covers the zero-field case.
                if (instance == null)
                {
                    var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                    // NoteObject registers the new object with the reader before any of its fields
                    // are filled. Any state the reader keeps about objects it has produced
                    // therefore includes this one from the start.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.panda.proto.ProjectileTemplateTo target = instance;
                // The current nested object, possibly null, is passed in so that the nested reader
                // merges into it. A second field-1 occurrence therefore adds to the first one
                // instead of replacing it.
                var original = instance.entityTo;
                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Overload resolution on the type of original selects the EntityTemplateTo reader.
                // It runs between StartSubItem and EndSubItem, so its own header loop stops at the
                // end of the nested length rather than at the end of the outer message.
                var entity = Read(original, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The assignment happens only when the nested reader returns non-null, so an
                // existing entityTo is never cleared by this branch.
                if (entity != null)
                {
                    target.entityTo = entity;
                }
            }
            else
            {
                // The same shape repeats for fields 2 to 21: create if needed, then assign the
                // decoded value directly. Unlike the write side, these branches never compare
                // against defaults, so an explicit 10 for Speed or 0 for any field is stored as
                // received.
                if (fieldNumber == 2)
                {
                    if (instance == null)
                    {
                        var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Speed is assigned through its property, so any logic in its setter runs
                    // here, once per field-2 occurrence.
                    instance.Speed = reader.ReadSingle();
                }
                else
                {
                    if (fieldNumber == 3)
                    {
                        if (instance == null)
                        {
                            var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // ReadInt32 decodes the Variant payload. A ten-byte encoding of -1 written
                        // by the Write method above comes back as -1.
                        instance.targetsTile = reader.ReadInt32();
                    }
                    else
                    {
                        if (fieldNumber == 4)
                        {
                            if (instance == null)
                            {
                                var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                instance = created;
                            }
                            instance.curveHeight = reader.ReadSingle();
                        }
                        else
                        {
                            if (fieldNumber == 5)
                            {
                                if (instance == null)
                                {
                                    var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    instance = created;
                                }
                                instance.instantHit = reader.ReadInt32();
                            }
                            else
                            {
                                if (fieldNumber == 6)
                                {
                                    if (instance == null)
                                    {
                                        var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        instance = created;
                                    }
                                    // An explicit 1 arriving on the wire is stored even though
                                    // Write would never have produced it, so input from other
                                    // writers is accepted as-is.
                                    instance.chainLength = reader.ReadInt32();
                                }
                                else
                                {
                                    if (fieldNumber == 7)
                                    {
                                        if (instance == null)
                                        {
                                            var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            instance = created;
                                        }
                                        instance.branchesPerChain = reader.ReadInt32();
                                    }
                                    else
                                    {
                                        if (fieldNumber == 8)
                                        {
                                            if (instance == null)
                                            {
                                                var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                instance = created;
                                            }
                                            instance.minChainRadius = reader.ReadSingle();
                                        }
                                        else
                                        {
                                            if (fieldNumber == 9)
                                            {
                                                if (instance == null)
                                                {
                                                    var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                    instance = created;
                                                }
                                                // chainRadius is stored independently of
                                                // minChainRadius (field 8), whatever order the two
                                                // arrive in.
                                                instance.chainRadius = reader.ReadSingle();
                                            }
                                            else
                                            {
                                                if (fieldNumber == 10)
                                                {
                                                    if (instance == null)
                                                    {
                                                        var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                        instance = created;
                                                    }
                                                    instance.fallsFromSky = reader.ReadSingle();
                                                }
                                                else
                                                {
                                                    if (fieldNumber == 11)
                                                    {
                                                        if (instance == null)
                                                        {
                                                            var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                            instance = created;
                                                        }
                                                        instance.attackSpreadTiles = reader.ReadSingle();
                                                    }
                                                    else
                                                    {
                                                        if (fieldNumber == 12)
                                                        {
                                                            if (instance == null)
                                                            {
                                                                var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                instance = created;
                                                            }
                                                            // As in the field-1 branch, the string is read into
                                                            // a local first, so the existing value is replaced
                                                            // only if the decoded value is not null.
                                                            com.torvinex.panda.proto.ProjectileTemplateTo target = instance;
                                                            var chainProjectile = reader.ReadString();
                                                            // An empty string on the wire decodes to "" rather
                                                            // than null and is stored, so an explicit empty
                                                            // field 12 does overwrite an earlier value.
                                                            if (chainProjectile != null)
                                                            {
                                                                target.chainProjectile = chainProjectile;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (fieldNumber == 13)
                                                            {
                                                                if (instance == null)
                                                                {
                                                                    var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                    instance = created;
                                                                }
                                                                // A value of 1 received here overwrites whatever
                                                                // multiplier the instance held, which differs from
                                                                // the write side, where 1 is never emitted.
                                                                instance.chainDamageMultiplier = reader.ReadSingle();
                                                            }
                                                            else
                                                            {
                                                                if (fieldNumber == 14)
                                                                {
                                                                    if (instance == null)
                                                                    {
                                                                        var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                        instance = created;
                                                                    }
                                                                    instance.spreadTilesRadius = reader.ReadSingle();
                                                                }
                                                                else
                                                                {
                                                                    if (fieldNumber == 15)
                                                                    {
                                                                        if (instance == null)
                                                                        {
                                                                            var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                            instance = created;
                                                                        }
                                                                        instance.doesNotTarget = reader.ReadInt32();
                                                                    }
                                                                    else
                                                                    {
                                                                        if (fieldNumber == 16)
                                                                        {
                                                                            if (instance == null)
                                                                            {
                                                                                var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                instance = created;
                                                                            }
                                                                            // hasChainParabola keeps the raw int, so any value
                                                                            // the sender wrote, not only 0 or 1, is kept.
                                                                            instance.hasChainParabola = reader.ReadInt32();
                                                                        }
                                                                        else
                                                                        {
                                                                            if (fieldNumber == 17)
                                                                            {
                                                                                if (instance == null)
                                                                                {
                                                                                    var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                    instance = created;
                                                                                }
                                                                                instance.minSpreadTilesRadius = reader.ReadSingle();
                                                                            }
                                                                            else
                                                                            {
                                                                                if (fieldNumber == 18)
                                                                                {
                                                                                    if (instance == null)
                                                                                    {
                                                                                        var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                        instance = created;
                                                                                    }
                                                                                    // The value is stored as an int flag without
                                                                                    // normalisation. Write later emits it again whenever
                                                                                    // it is non-zero.
                                                                                    instance.spreadPreventFiringBehindTroop = reader.ReadInt32();
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (fieldNumber == 19)
                                                                                    {
                                                                                        if (instance == null)
                                                                                        {
                                                                                            var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                            instance = created;
                                                                                        }
                                                                                        // shakeOnImpact is decoded on its own. shakeDuration
                                                                                        // (field 20) and shakeIntensity (field 21) may be
                                                                                        // missing, in which case they keep the instance's
                                                                                        // prior values.
                                                                                        instance.shakeOnImpact = reader.ReadInt32();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (fieldNumber == 20)
                                                                                        {
                                                                                            if (instance == null)
                                                                                            {
                                                                                                var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                instance = created;
                                                                                            }
                                                                                            instance.shakeDuration = reader.ReadSingle();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (fieldNumber == 21)
                                                                                            {
                                                                                                if (instance == null)
                                                                                                {
                                                                                                    var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                    instance = created;
                                                                                                }
                                                                                                // Field 21 is the highest known number. A tag with
                                                                                                // field number 22 or above, or any unlisted number,
                                                                                                // takes the else branch below.
                                                                                                instance.shakeIntensity = reader.ReadSingle();
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // The instance is also created for unknown fields,
                                                                                                // so a message that contains only unknown data still
                                                                                                // yields an object that carries that data.
                                                                                                if (instance == null)
                                                                                                {
                                                                                                    var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                    instance = created;
                                                                                                }
                                                                                                // AppendExtensionData consumes the unknown field's
                                                                                                // payload, so the loop stays aligned on the next
                                                                                                // tag, and stores it on the instance, from which the
                                                                                                // Write method re-emits it via
                                                                                                // ProtoWriter.AppendExtensionData.
                                                                                                reader.AppendExtensionData(instance);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // This covers an input with no fields at all, such as an empty nested body. The caller
        // then still receives a registered, non-null instance.
        if (instance == null)
        {
            var created = new com.torvinex.panda.proto.ProjectileTemplateTo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // This returns either the caller's object mutated in place or the one created here.
        // Callers must use the return value, because a null argument is never replaced by
        // reference.
        return instance;
    }
    /// <summary>
    /// Writes a PromoteToElder with a single string field, 1, followed by its extension data. The
    /// instance must be non-null and exactly of this type.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PromoteToElder instance, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check matches the other writers, so a subclass is rejected with an
        // exception before any bytes are written.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.PromoteToElder))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PromoteToElder), instance.GetType());
        }
        {
            ProtoBuf.ProtoWriter fieldWriter = writer;
            // Unlike the other string fields in this file, targetClide is skipped only when null.
            // An empty string is still written.
            string targetClide = instance.targetClide;
            // "" therefore produces the two bytes 0x0A 0x00, so a reader can tell an explicit
            // empty value from an absent one.
            if (targetClide != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, fieldWriter);
                // A three-byte UTF-8 value is written as 0x0A 0x03 followed by those three bytes:
                // tag, varint length, then the payload.
                ProtoBuf.ProtoWriter.WriteString(targetClide, fieldWriter);
            }
        }
        // Unknown fields captured by the matching Read are re-emitted after field 1.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads fields into instance, creating it on the first field it sees if it is null. The result
    /// is non-null even for an empty body. Repeated field-1 occurrences leave the last decoded
    /// string in place.
    /// </summary>
    private static com.torvinex.panda.proto.PromoteToElder Read(com.torvinex.panda.proto.PromoteToElder instance, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The loop stops when ReadFieldHeader returns 0 at the end of the current message.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (instance == null)
                {
                    var created = new com.torvinex.panda.proto.PromoteToElder();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.panda.proto.PromoteToElder target = instance;
                // The value is read into a local first so that the assignment below can be skipped
                // for a null result.
                var targetClide = reader.ReadString();
                // Write emits "" for an empty value, and here "" is non-null, so an empty
                // targetClide survives a full round trip.
                if (targetClide != null)
                {
                    target.targetClide = targetClide;
                }
            }
            else
            {
                // Any field number other than 1 ends up here. The instance is created first, so
                // the unknown bytes have somewhere to be stored.
                if (instance == null)
                {
                    var created = new com.torvinex.panda.proto.PromoteToElder();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                // This consumes the field's payload and keeps it on the instance, so that Write
                // can append it again.
                reader.AppendExtensionData(instance);
            }
        }
        // A body with no fields still produces a registered instance rather than null.
        if (instance == null)
        {
            var created = new com.torvinex.panda.proto.PromoteToElder();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Callers must use the returned reference, because a null instance argument is never
        // updated in place.
        return instance;
    }
    /// <summary>
    /// Writes a PromptTemplate as fields 1 to 19 in ascending order, then its extension data.
    /// Except for field 1, each string is omitted when null or "". hideOnTap is omitted when 0, and
    /// autodismiss is omitted when it compares equal to 0.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PromptTemplate instance, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check: a subclass of PromptTemplate raises an exception instead of being
        // written with only the base fields.
        if (instance.GetType() != typeof(com.torvinex.panda.proto.PromptTemplate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PromptTemplate), instance.GetType());
        }
        {
            ProtoBuf.ProtoWriter fieldWriter = writer;
            // id follows the same rule as PromoteToElder.targetClide: it is left out only when
            // null, so an empty id is still written as 0x0A 0x00.
            string id = instance.id;
            // This null-only test is the one difference in handling from fields 2 to 13 and 15,
            // 16, 18 and 19, which also skip "".
            if (id != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(id, fieldWriter);
            }
            // From here on, each string field is dropped when empty. A reader therefore cannot
            // tell "" from an unset value for any of them.
            string setflags = instance.setflags;
            // Both sides of the condition are needed: the null test avoids writing a null string,
            // and the "" test keeps empty values off the wire.
            if (setflags != null && setflags != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(setflags, fieldWriter);
            }
            string showprompt = instance.showprompt;
            if (showprompt != null && showprompt != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(showprompt, fieldWriter);
            }
            string macro = instance.macro;
            if (macro != null && macro != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(macro, fieldWriter);
            }
            string trigger = instance.trigger;
            if (trigger != null && trigger != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(trigger, fieldWriter);
            }
            string highlight = instance.highlight;
            if (highlight != null && highlight != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(highlight, fieldWriter);
            }
            string title = instance.title;
            if (title != null && title != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(title, fieldWriter);
            }
            string title2 = instance.title2;
            if (title2 != null && title2 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(title2, fieldWriter);
            }
            string text = instance.text;
            if (text != null && text != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(text, fieldWriter);
            }
            string text2 = instance.text2;
            if (text2 != null && text2 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(text2, fieldWriter);
            }
            string image = instance.image;
            if (image != null && image != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(image, fieldWriter);
            }
            string image2 = instance.image2;
            if (image2 != null && image2 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(image2, fieldWriter);
            }
            string template = instance.template;
            if (template != null && template != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(template, fieldWriter);
            }
            // hideOnTap is an int flag. Any non-zero value, including a negative one, is written,
            // while 0 is treated as the default and omitted.
            int hideOnTap = instance.hideOnTap;
            if (hideOnTap != 0)
            {
                // The tag is (14 << 3) | 0 = 0x70, so hideOnTap = 1 is written as the bytes 0x70
                // 0x01.
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, fieldWriter);
                ProtoBuf.ProtoWriter.WriteInt32(hideOnTap, fieldWriter);
            }
            // sound and music (fields 15 and 16) follow the empty-string rule. Field 16 is the
            // first in this message to need a two-byte tag, 0x82 0x01.
            string sound = instance.sound;
            if (sound != null && sound != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(sound, fieldWriter);
            }
            string music = instance.music;
            if (music != null && music != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(music, fieldWriter);
            }
            // autodismiss is the only float in this message. It is written as four bytes under tag
            // (17 << 3) | 5 = 141, encoded as 0x8D 0x01.
            float autodismiss = instance.autodismiss;
            // A negative zero compares equal to 0 and is skipped. NaN compares unequal to 0 and is
            // written.
            if (autodismiss != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed32, fieldWriter);
                ProtoBuf.ProtoWriter.WriteSingle(autodismiss, fieldWriter);
            }
            // The @ prefix lets the C# keyword event be used as a member name. The local is named
            // differently only so that it is a legal identifier.
            string eventName = instance.@event;
            // eventName uses the same null-or-empty rule as the other optional strings.
            if (eventName != null && eventName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, fieldWriter);
                // The header for field 18 with String wire type is 146, encoded as 0x92 0x01,
                // followed by the length and the UTF-8 bytes.
                ProtoBuf.ProtoWriter.WriteString(eventName, fieldWriter);
            }
            // backdrop is the last known field (19), with header 0x9A 0x01. Nothing after it
            // depends on its value.
            string backdrop = instance.backdrop;
            if (backdrop != null && backdrop != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, fieldWriter);
                ProtoBuf.ProtoWriter.WriteString(backdrop, fieldWriter);
            }
        }
        // Extension data is appended after field 19. The call sits outside the fieldWriter block
        // but targets the same writer, so it follows every known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}

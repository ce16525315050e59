/*
 * Reads and writes a set of audit-change and perk template messages in protocol buffer wire
 * format, using hand-written, field-by-field Read and Write overloads on the PersistenceSerializer
 * type model. Each Write overload first rejects subclasses. It then emits fields in ascending
 * field-number order, and ends with any extension data kept from earlier reads. Nested messages
 * are framed by StartSubItem and EndSubItem around a call to another Write overload. Each Read
 * overload loops over field headers and creates its target on the first field if none was passed
 * in, registering it with the reader. Unknown field numbers go to extension data so they survive a
 * later write. Read overloads call one another for nested messages, so the reader's position and
 * sub-item tokens are shared state that must be opened and closed in matching pairs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Rebuilds a PayForBattleAuditChange from the reader, merging into value when one is passed
    /// and otherwise creating one on the first field. Only field numbers 3 and 4 have cases here,
    /// so every other number, 1 and 2 included, is kept as extension data. An empty message still
    /// yields a new instance, so the result is never null.
    /// </summary>
    private static com.torvinex.panda.proto.PayForBattleAuditChange Read(com.torvinex.panda.proto.PayForBattleAuditChange value, ProtoBuf.ProtoReader source)
    {
        int field;
        // A header of zero or less marks the end of this message or sub-item and stops the loop.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 3:
                {
                    // The instance is made lazily, so a value supplied by the caller is filled in
                    // place rather than replaced.
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayForBattleAuditChange();
                        // NoteObject registers the new object with the reader's object tracking at
                        // once, before any of its fields are read.
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PayForBattleAuditChange payForBattleAuditChange = value;
                    // Only a non-null result is stored, so a passed-in value keeps its old
                    // collectableId on null; any non-null string, empty included, replaces it.
                    string collectableId = source.ReadString();
                    if (collectableId != null)
                    {
                        payForBattleAuditChange.collectableId = collectableId;
                    }
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayForBattleAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Repeated strings arrive as one field-4 entry per element, and each is added
                    // to the list read from value.defendersToRelease, or to a new list when that
                    // member is null.
                    List<string> defendersToRelease = value.defendersToRelease;
                    if (defendersToRelease == null)
                    {
                        defendersToRelease = new List<string>();
                    }
                    // The field number is captured so the loop keeps consuming entries while the
                    // very next header repeats it. For example, three back-to-back field-4 strings
                    // are added in one pass, and TryReadFieldHeader leaves any different header
                    // for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    // The first element is read unconditionally because the outer loop has already
                    // consumed its header.
                    do
                    {
                        defendersToRelease.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
            }
            // Reached only for field numbers with no case, since every known case ends in
            // continue; the instance must exist before extension data can be attached to it.
            if (value == null)
            {
                value = new com.torvinex.panda.proto.PayForBattleAuditChange();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // The unknown field is stored with the object, so a later
            // ProtoWriter.AppendExtensionData call can emit it again.
            source.AppendExtensionData(value);
        }
        // With no fields at all, the loop never runs and this branch supplies an empty instance,
        // so callers get an object rather than null.
        if (value == null)
        {
            value = new com.torvinex.panda.proto.PayForBattleAuditChange();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a PayToSkipBuildingUpgradeAuditChange as two optional nested BuildingTO messages
    /// (fields 1 and 2) and a varint premiumSpend (field 3).
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange value, ProtoBuf.ProtoWriter source)
    {
        // Only the exact type is accepted; a derived instance goes to ThrowUnexpectedSubtype
        // instead of having just its base fields written.
        if (value.GetType() != typeof(com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange), value.GetType());
        }
        com.torvinex.panda.proto.BuildingTO buildingBeforePay = value.buildingBeforePay;
        // One token variable serves both nested writes; each StartSubItem/EndSubItem pair is
        // closed before the next opens, so a single variable can hold both in turn.
        ProtoBuf.SubItemToken token;
        if (buildingBeforePay != null)
        {
            // A null building writes nothing for its field, so a reader never sees field 1 and
            // leaves buildingBeforePay as it was.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, source);
            // WireType.String marks a length-delimited field; StartSubItem and EndSubItem bracket
            // the nested message so its length can be placed before its bytes.
            token = ProtoBuf.ProtoWriter.StartSubItem(buildingBeforePay, source);
            // Dispatches to the BuildingTO overload of Write, which the compiler picks from the
            // argument type.
            Write(buildingBeforePay, source);
            ProtoBuf.ProtoWriter.EndSubItem(token, source);
        }
        com.torvinex.panda.proto.BuildingTO buildingAfterPay = value.buildingAfterPay;
        if (buildingAfterPay != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, source);
            token = ProtoBuf.ProtoWriter.StartSubItem(buildingAfterPay, source);
            Write(buildingAfterPay, source);
            ProtoBuf.ProtoWriter.EndSubItem(token, source);
        }
        // premiumSpend is written even when 0, so unlike the two buildings this field is always
        // present on the wire.
        int premiumSpend = value.premiumSpend;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, source);
        ProtoBuf.ProtoWriter.WriteInt32(premiumSpend, source);
        // Unknown fields captured by an earlier read are emitted after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads a PayToSkipBuildingUpgradeAuditChange, handing each nested building already on value
    /// to the BuildingTO reader as the object to merge into.
    /// </summary>
    private static com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange Read(com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange value, ProtoBuf.ProtoReader source)
    {
        int field;
        // building and token are declared once and reused by both nested cases.
        com.torvinex.panda.proto.BuildingTO building;
        ProtoBuf.SubItemToken token;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange target = value;
                    // The current building, possibly null, is passed to the BuildingTO overload of
                    // Read as its merge target.
                    building = value.buildingBeforePay;
                    // StartSubItem limits the reader to this field's length-prefixed bytes.
                    // EndSubItem must follow the nested Read with the same token to restore the
                    // outer message's bounds.
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.panda.proto.BuildingTO beforePay = Read(building, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Assigning only a non-null result keeps an existing building in place if the
                    // nested read returns null.
                    if (beforePay != null)
                    {
                        target.buildingBeforePay = beforePay;
                    }
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange target = value;
                    // Field 2 follows the same merge pattern as field 1, but against
                    // buildingAfterPay.
                    building = value.buildingAfterPay;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.panda.proto.BuildingTO afterPay = Read(building, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (afterPay != null)
                    {
                        target.buildingAfterPay = afterPay;
                    }
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // A repeated field 3 overwrites rather than adds, so the last premiumSpend on
                    // the wire wins.
                    value.premiumSpend = source.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a PayToSkipProduction as two varint fields, both always emitted: productionBuildingId
    /// as field 1 and timeToSkip as field 2. It is also the element writer for the shared queue
    /// list.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PayToSkipProduction value, ProtoBuf.ProtoWriter source)
    {
        if (value.GetType() != typeof(com.torvinex.panda.proto.PayToSkipProduction))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PayToSkipProduction), value.GetType());
        }
        // A small non-negative int takes one varint byte and larger ones take more; for example, a
        // timeToSkip of 60 takes one byte and 300 takes two. Any negative int32 written as a
        // Variant takes ten bytes.
        int productionBuildingId = value.productionBuildingId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
        ProtoBuf.ProtoWriter.WriteInt32(productionBuildingId, source);
        int timeToSkip = value.timeToSkip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
        ProtoBuf.ProtoWriter.WriteInt32(timeToSkip, source);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads a PayToSkipProduction. The shared queue reader always calls it with null, so there it
    /// always creates a new instance for each element.
    /// </summary>
    private static com.torvinex.panda.proto.PayToSkipProduction Read(com.torvinex.panda.proto.PayToSkipProduction value, ProtoBuf.ProtoReader source)
    {
        // The while(true) with break behaves the same as the header loops in the other Read
        // overloads: it stops on a header of zero or less.
        while (true)
        {
            int fieldNumber = source.ReadFieldHeader();
            if (fieldNumber <= 0)
            {
                break;
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipProduction();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.productionBuildingId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipProduction();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // A later occurrence of the same field replaces the earlier value.
                    value.timeToSkip = source.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new com.torvinex.panda.proto.PayToSkipProduction();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new com.torvinex.panda.proto.PayToSkipProduction();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Uses the same layout as PayToSkipProduction for fields 1 and 2, plus premiumSpend as field
    /// 3. All three are written even when zero, so this message always carries three varints before
    /// any extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange value, ProtoBuf.ProtoWriter source)
    {
        if (value.GetType() != typeof(com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange), value.GetType());
        }
        int productionBuildingId = value.productionBuildingId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
        ProtoBuf.ProtoWriter.WriteInt32(productionBuildingId, source);
        int timeToSkip = value.timeToSkip;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
        ProtoBuf.ProtoWriter.WriteInt32(timeToSkip, source);
        int premiumSpend = value.premiumSpend;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, source);
        ProtoBuf.ProtoWriter.WriteInt32(premiumSpend, source);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Mirrors the Write above: fields 1 to 3 map to productionBuildingId, timeToSkip and
    /// premiumSpend, each read as a 32-bit varint.
    /// </summary>
    private static com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange Read(com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange value, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int fieldNumber = source.ReadFieldHeader();
            if (fieldNumber <= 0)
            {
                break;
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.productionBuildingId = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.timeToSkip = source.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // premiumSpend is field 3 on both the read and write sides; any change to a
                    // field number must be made in both methods together.
                    value.premiumSpend = source.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        // An empty message produces a new instance with every member as the constructor left it.
        if (value == null)
        {
            value = new com.torvinex.panda.proto.PayToSkipProductionQueueAuditChange();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the shared queue change as a repeated nested field 1, one length-delimited
    /// PayToSkipProduction per list element, followed by premiumSpend as field 2.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange value, ProtoBuf.ProtoWriter source)
    {
        if (value.GetType() != typeof(com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange), value.GetType());
        }
        // A null list writes no field-1 entries and neither does an empty list, so a reader cannot
        // tell the two apart.
        List<com.torvinex.panda.proto.PayToSkipProduction> productionBuildings = value.productionBuildings;
        if (productionBuildings != null)
        {
            // The list's enumerator is disposed in finally, just as a foreach over the list would
            // do.
            List<com.torvinex.panda.proto.PayToSkipProduction>.Enumerator enumerator = productionBuildings.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    com.torvinex.panda.proto.PayToSkipProduction current = enumerator.Current;
                    // Each element gets its own field-1 header rather than sharing a packed block.
                    // For a list of three items the stream holds three headers, each followed by
                    // its own length-prefixed sub-message, in list order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, source);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, source);
                    Write(current, source);
                    ProtoBuf.ProtoWriter.EndSubItem(token, source);
                }
            }
            finally
            {
                ((IDisposable)enumerator).Dispose();
            }
        }
        // premiumSpend comes after all list entries because fields are emitted in field-number
        // order.
        int premiumSpend = value.premiumSpend;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
        ProtoBuf.ProtoWriter.WriteInt32(premiumSpend, source);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads the shared queue change. Elements of field 1 are appended in wire order to the list
    /// read from value.productionBuildings, or to a new list when that member is null.
    /// </summary>
    private static com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange Read(com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    List<com.torvinex.panda.proto.PayToSkipProduction> productionBuildings = value.productionBuildings;
                    if (productionBuildings == null)
                    {
                        productionBuildings = new List<com.torvinex.panda.proto.PayToSkipProduction>();
                    }
                    // The element loop runs while the next header repeats field 1. If a field 2
                    // arrives between elements, this case is entered again later for the remaining
                    // ones.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the element reader build a fresh PayToSkipProduction
                        // every time, so elements are never merged into existing list entries.
                        com.torvinex.panda.proto.PayToSkipProduction production = Read((com.torvinex.panda.proto.PayToSkipProduction)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The element is added only after EndSubItem, once its bytes have been
                        // fully consumed.
                        productionBuildings.Add(production);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Field 2 is a plain varint; a repeat overwrites the earlier premiumSpend.
                case 2:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.premiumSpend = source.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new com.torvinex.panda.proto.PayToSkipSharedProductionQueueAuditChange();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a PersonalPerkBranchTemplate as up to five string fields in number order, then any
    /// extension data.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PersonalPerkBranchTemplate value, ProtoBuf.ProtoWriter source)
    {
        if (value.GetType() != typeof(com.torvinex.panda.proto.PersonalPerkBranchTemplate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PersonalPerkBranchTemplate), value.GetType());
        }
        // id is written whenever it is non-null, so an empty id still appears on the wire as field
        // 1 with length 0.
        string id = value.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(id, source);
        }
        // The remaining strings are skipped when null or empty, so an empty tiers and a null one
        // produce the same bytes.
        string tiers = value.tiers;
        if ((tiers != null) && (tiers != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(tiers, source);
        }
        string highlightColor = value.highlightColor;
        if ((highlightColor != null) && (highlightColor != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(highlightColor, source);
        }
        string largeImage = value.largeImage;
        if ((largeImage != null) && (largeImage != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(largeImage, source);
        }
        string smallImage = value.smallImage;
        if ((smallImage != null) && (smallImage != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(smallImage, source);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads a PersonalPerkBranchTemplate, copying strings from fields 1 to 5 into id, tiers,
    /// highlightColor, largeImage and smallImage.
    /// </summary>
    private static com.torvinex.panda.proto.PersonalPerkBranchTemplate Read(com.torvinex.panda.proto.PersonalPerkBranchTemplate value, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int fieldNumber = source.ReadFieldHeader();
            if (fieldNumber <= 0)
            {
                break;
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkBranchTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkBranchTemplate target = value;
                    // Only a non-null string is stored, so a passed-in value keeps its old id if
                    // the read gives null.
                    string id = source.ReadString();
                    if (id != null)
                    {
                        target.id = id;
                    }
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkBranchTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkBranchTemplate target = value;
                    string tiers = source.ReadString();
                    // Because the writer omits an empty tiers, a template read back from such
                    // bytes keeps whatever tiers the instance already held.
                    if (tiers != null)
                    {
                        target.tiers = tiers;
                    }
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkBranchTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkBranchTemplate target = value;
                    string highlightColor = source.ReadString();
                    if (highlightColor != null)
                    {
                        target.highlightColor = highlightColor;
                    }
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkBranchTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkBranchTemplate target = value;
                    string largeImage = source.ReadString();
                    if (largeImage != null)
                    {
                        target.largeImage = largeImage;
                    }
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkBranchTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkBranchTemplate target = value;
                    string smallImage = source.ReadString();
                    if (smallImage != null)
                    {
                        target.smallImage = smallImage;
                    }
                    continue;
                }
            }
            if (value == null)
            {
                value = new com.torvinex.panda.proto.PersonalPerkBranchTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        // A message with no fields still returns a new, registered instance.
        if (value == null)
        {
            value = new com.torvinex.panda.proto.PersonalPerkBranchTemplate();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a PersonalPerkDiffTemplate and leaves out each field that holds its skip value. For
    /// example, a template with only id set, level 0, multiplier 1 and constant 0 encodes as field
    /// 1 alone.
    /// </summary>
    private static void Write(com.torvinex.panda.proto.PersonalPerkDiffTemplate value, ProtoBuf.ProtoWriter source)
    {
        if (value.GetType() != typeof(com.torvinex.panda.proto.PersonalPerkDiffTemplate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.PersonalPerkDiffTemplate), value.GetType());
        }
        // Unlike the other strings, id is kept even when empty; only null leaves it out.
        string id = value.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(id, source);
        }
        string type = value.type;
        if ((type != null) && (type != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(type, source);
        }
        // A level of 0 writes nothing; any other value, negatives included, is written as a
        // varint.
        int level = value.level;
        if (level != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, source);
            ProtoBuf.ProtoWriter.WriteInt32(level, source);
        }
        string group = value.group;
        if ((group != null) && (group != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(group, source);
        }
        string refType = value.refType;
        if ((refType != null) && (refType != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(refType, source);
        }
        string refId = value.refId;
        if ((refId != null) && (refId != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(refId, source);
        }
        string refProperty = value.refProperty;
        if ((refProperty != null) && (refProperty != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(refProperty, source);
        }
        // The skip value for multiplier is 1, not 0: a multiplier of 1 is left out, while 0 or any
        // other value is written. A round trip keeps 1 only if a newly created template starts
        // with multiplier at 1, since the reader does not touch absent fields.
        float multiplier = value.multiplier;
        if (multiplier != 1f)
        {
            // Fixed32 stores the float in exactly four bytes, which ReadSingle consumes on the
            // read side.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, source);
            ProtoBuf.ProtoWriter.WriteSingle(multiplier, source);
        }
        // constant is skipped at 0f. Because -0f compares equal to 0f, a negative zero is skipped
        // too.
        float constant = value.constant;
        if (constant != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, source);
            ProtoBuf.ProtoWriter.WriteSingle(constant, source);
        }
        // Field 10 carries the template's value member and, like the other optional strings, is
        // skipped when null or empty.
        string perkValue = value.value;
        if ((perkValue != null) && (perkValue != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, source);
            ProtoBuf.ProtoWriter.WriteString(perkValue, source);
        }
        // Any extension data comes after field 10.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads a PersonalPerkDiffTemplate. Every field number from 1 to 10 has a case, so only
    /// numbers outside that range reach extension data.
    /// </summary>
    private static com.torvinex.panda.proto.PersonalPerkDiffTemplate Read(com.torvinex.panda.proto.PersonalPerkDiffTemplate value, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int fieldNumber = source.ReadFieldHeader();
            if (fieldNumber <= 0)
            {
                break;
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate target = value;
                    string id = source.ReadString();
                    if (id != null)
                    {
                        target.id = id;
                    }
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate target = value;
                    string type = source.ReadString();
                    if (type != null)
                    {
                        target.type = type;
                    }
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // level is assigned directly; if the field never appears, the member keeps
                    // whatever the instance already held.
                    value.level = source.ReadInt32();
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate target = value;
                    string group = source.ReadString();
                    if (group != null)
                    {
                        target.group = group;
                    }
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate target = value;
                    string refType = source.ReadString();
                    if (refType != null)
                    {
                        target.refType = refType;
                    }
                    continue;
                }
                case 6:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate target = value;
                    string refId = source.ReadString();
                    if (refId != null)
                    {
                        target.refId = refId;
                    }
                    continue;
                }
                case 7:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate target = value;
                    string refProperty = source.ReadString();
                    if (refProperty != null)
                    {
                        target.refProperty = refProperty;
                    }
                    continue;
                }
                case 8:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // ReadSingle takes the four-byte Fixed32 value written for field 8; an absent
                    // field leaves multiplier unchanged.
                    value.multiplier = source.ReadSingle();
                    continue;
                }
                case 9:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Field 9 is read the same way as field 8 and overwrites constant on each
                    // occurrence.
                    value.constant = source.ReadSingle();
                    continue;
                }
                case 10:
                {
                    if (value == null)
                    {
                        value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Field 10 is stored in the value member; a null read leaves the previous
                    // contents in place.
                    com.torvinex.panda.proto.PersonalPerkDiffTemplate target = value;
                    string perkValue = source.ReadString();
                    if (perkValue != null)
                    {
                        target.value = perkValue;
                    }
                    continue;
                }
            }
            // Numbers above 10 end up here and are kept for a later write.
            if (value == null)
            {
                value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        // If the message is empty, a fresh instance is returned, so callers never receive null.
        if (value == null)
        {
            value = new com.torvinex.panda.proto.PersonalPerkDiffTemplate();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
}

using System;
using System.Collections.Generic;
#region Designer generated code

sealed public partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// Writes an AchievementTemplate. Zero numbers and null or empty strings are left out, so a
    /// reader sees them as absent and keeps whatever value the target object already holds. The one
    /// exception is id, which is written even when it is empty.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AchievementTemplate a, ProtoBuf.ProtoWriter b) {
        // Only the exact type is accepted. A subclass instance fails here, so any members it adds
        // cannot be dropped without notice.
        if (a.GetType() != typeof(global::com.torvinex.panda.proto.AchievementTemplate)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AchievementTemplate), a.GetType());
        }
        {
            global::System.String c = a.id;
            // Only null is skipped for id, so an empty id still goes out as field 1 with length 0.
            // The other string fields also skip the empty string.
            if (c == null) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(c, b);
            }
        }
        {
            global::System.String d = a.gameCenterId;
            if (d == null) {
            } else if (d == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(d, b);
            }
        }
        {
            global::System.String e = a.eventName;
            if (e == null) {
            } else if (e == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(e, b);
            }
        }
        {
            global::System.String f = a.parameter;
            if (f == null) {
            } else if (f == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(f, b);
            }
        }
        {
            global::System.Int32 g = a.quantity;
            // Zero is the default and is omitted. For example, quantity 5 is written as header
            // byte 40 ((5 << 3) | 0 for a varint) followed by 5, while quantity 0 writes nothing.
            if (g == (global::System.Int32)0) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                // A negative Int32 written as a varint takes 10 bytes, so negative values cost far
                // more space than small positive ones.
                global::ProtoBuf.ProtoWriter.WriteInt32(g, b);
            }
        }
        {
            global::System.Int32 h = a.isCumulative;
            if (h == (global::System.Int32)0) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(h, b);
            }
        }
        {
            global::System.String i = a.playId;
            if (i == null) {
            } else if (i == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(i, b);
            }
        }
        // Unknown fields kept from an earlier read are written last. This lets data from a newer
        // schema survive a load and save round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Writes an ActiveWarWeaponTO. All three strings are skipped when null or empty, so an object
    /// with none of them set produces only its extension data.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.ActiveWarWeaponTO a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(global::com.torvinex.panda.proto.ActiveWarWeaponTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ActiveWarWeaponTO), a.GetType());
        }
        {
            global::System.String c = a.weaponId;
            if (c == null) {
            } else if (c == "") {
            } else {
                // The header for string field 1 is (1 << 3) | 2 = byte 10, followed by the length
                // and the UTF-8 bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(c, b);
            }
        }
        {
            global::System.String d = a.ownerClanId;
            if (d == null) {
            } else if (d == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(d, b);
            }
        }
        {
            global::System.String e = a.nodeId;
            if (e == null) {
            } else if (e == "") {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(e, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Writes an AddBonusUnitsTO. frameNumber, x and y are always written, even when 0, so the
    /// reader always gets them. buildingId is written only when non-zero.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddBonusUnitsTO a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(global::com.torvinex.panda.proto.AddBonusUnitsTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddBonusUnitsTO), a.GetType());
        }
        {
            global::System.Int32 h = a.frameNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(h, b);
        }
        {
            global::System.Int32 i = a.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(i, b);
        }
        {
            global::System.Int32 j = a.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(j, b);
        }
        { 
            global::System.Collections.Generic.List<global::System.String> k = a.unitIDs;
            if (k == null) {
            } else {
                global::System.Collections.Generic.List<global::System.String> c = k;
                // Each id gets its own header, so the repeated field is not packed. Three ids
                // produce three field-4 entries.
                foreach (string l in c) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(l, b);
                }
            }
        }
        {
            global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> m = a.units;
            if (m == null) {
            } else {
                global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> e = m;
                foreach (com.torvinex.panda.proto.TroopWithVariationTO n in e) {
                    // Each nested unit is length-prefixed. StartSubItem and EndSubItem must stay
                    // paired around the nested Write, or the length prefix and the rest of the
                    // stream go out of step.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken g = global::ProtoBuf.ProtoWriter.StartSubItem(n, b);
                    Write(n, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(g, b);
                }
            }
        }
        {
            global::System.Int32 o = a.buildingId;
            if (o == (global::System.Int32)0) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(o, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Writes an AddDonatedUnitsTO. It has the same layout as AddBonusUnitsTO for fields 1 to 5,
    /// but with no field 6.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddDonatedUnitsTO a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(global::com.torvinex.panda.proto.AddDonatedUnitsTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddDonatedUnitsTO), a.GetType());
        }
        {
            global::System.Int32 h = a.frameNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(h, b);
        }
        {
            global::System.Int32 i = a.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(i, b);
        }
        {
            global::System.Int32 j = a.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(j, b);
        }
        { 
            global::System.Collections.Generic.List<global::System.String> k = a.unitIDs;
            if (k == null) {
            } else {
                global::System.Collections.Generic.List<global::System.String> c = k;
                foreach (string l in c) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(l, b);
                }
            }
        }
        {
            global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> m = a.units;
            if (m == null) {
            } else {
                global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> e = m;
                foreach (com.torvinex.panda.proto.TroopWithVariationTO n in e) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken g = global::ProtoBuf.ProtoWriter.StartSubItem(n, b);
                    Write(n, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(g, b);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Writes an AddHeroTO. The position fields are always written. heroId is skipped only when
    /// null, so an empty heroId is still sent.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddHeroTO a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(global::com.torvinex.panda.proto.AddHeroTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddHeroTO), a.GetType());
        }
        {
            global::System.Int32 c = a.frameNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
        }
        {
            global::System.Int32 d = a.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
        }
        {
            global::System.Int32 e = a.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(e, b);
        }
        {
            global::System.String f = a.heroId;
            if (f == null) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(f, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Writes an AddUnitFromDragTO. The five integer fields are always written. unitID is skipped
    /// only when null, and freeUnit is written only when true.
    /// </summary>
    static private void Write(com.torvinex.panda.proto.AddUnitFromDragTO a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(global::com.torvinex.panda.proto.AddUnitFromDragTO)) {
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.AddUnitFromDragTO), a.GetType());
        }
        {
            global::System.Int32 c = a.frameNumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
        }
        {
            global::System.Int32 d = a.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
        }
        {
            global::System.Int32 e = a.y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(e, b);
        }
        {
            global::System.Int32 f = a.dx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(f, b);
        }
        {
            global::System.Int32 g = a.dy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(g, b);
        }
        {
            global::System.String h = a.unitID;
            if (h == null) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(h, b);
            }
        }
        {
            global::System.Boolean i = a.freeUnit;
            // false is the default, so it is omitted. A reader keeps its current value when the
            // field is absent.
            if (i == false) {
            } else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteBoolean(i, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads an AchievementTemplate. When a is passed in, fields are merged into it, and any field
    /// missing from the stream keeps its previous value. When a is null, the object is created on
    /// first use.
    /// </summary>
    static private global::com.torvinex.panda.proto.AchievementTemplate Read(com.torvinex.panda.proto.AchievementTemplate a, ProtoBuf.ProtoReader b) {
        int c;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate d = new com.torvinex.panda.proto.AchievementTemplate();
                        // The new object is registered with the reader right after it is built and
                        // before any content is read, so reference tracking sees it in the right
                        // place.
                        global::ProtoBuf.ProtoReader.NoteObject(d, b);
                        a = d;
                    }
                    com.torvinex.panda.proto.AchievementTemplate k = a;
                    global::System.String l = b.ReadString();
                    // A null result leaves the existing value untouched rather than clearing it.
                    if (l == null) {
                    } else {
                        k.id = l;
                    }
                    continue;
                }
                case 2: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate e = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    com.torvinex.panda.proto.AchievementTemplate n = a;
                    global::System.String o = b.ReadString();
                    if (o == null) {
                    } else {
                        n.gameCenterId = o;
                    }
                    continue;
                }
                case 3: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate f = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(f, b);
                        a = f;
                    }
                    com.torvinex.panda.proto.AchievementTemplate q = a;
                    global::System.String r = b.ReadString();
                    if (r == null) {
                    } else {
                        q.eventName = r;
                    }
                    continue;
                }
                case 4: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate g = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    com.torvinex.panda.proto.AchievementTemplate t = a;
                    global::System.String u = b.ReadString();
                    if (u == null) {
                    } else {
                        t.parameter = u;
                    }
                    continue;
                }
                case 5: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate h = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    global::System.Int32 v = b.ReadInt32();
                    a.quantity = v;
                    continue;
                }
                case 6: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate i = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(i, b);
                        a = i;
                    }
                    global::System.Int32 w = b.ReadInt32();
                    a.isCumulative = w;
                    continue;
                }
                case 7: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate e = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    com.torvinex.panda.proto.AchievementTemplate y = a;
                    global::System.String z = b.ReadString();
                    if (z == null) {
                    } else {
                        y.playId = z;
                    }
                    continue;
                }
                // Unrecognised field numbers are stored as extension data instead of being
                // discarded, so Write can emit them again.
                default: {
                    if (a == null) {
                        com.torvinex.panda.proto.AchievementTemplate j = new com.torvinex.panda.proto.AchievementTemplate();
                        global::ProtoBuf.ProtoReader.NoteObject(j, b);
                        a = j;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
            }
        }
        // An empty stream still returns a fresh default object, never null.
        if (a == null) {
            com.torvinex.panda.proto.AchievementTemplate m = new com.torvinex.panda.proto.AchievementTemplate();
            ProtoBuf.ProtoReader.NoteObject(m, b);
            a = m;
        }
        return a;
    }
    
    /// <summary>
    /// Reads an ActiveWarWeaponTO. It uses the same merge rules as the other readers: absent fields
    /// keep their prior values, and unknown fields are kept.
    /// </summary>
    static private global::com.torvinex.panda.proto.ActiveWarWeaponTO Read(com.torvinex.panda.proto.ActiveWarWeaponTO a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO d = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(d, b);
                        a = d;
                    }
                    com.torvinex.panda.proto.ActiveWarWeaponTO i = a;
                    global::System.String j = b.ReadString();
                    if (j == null) {
                    } else {
                        i.weaponId = j;
                    }
                    continue;
                }
                case 2: {
                    if (a == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO e = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    com.torvinex.panda.proto.ActiveWarWeaponTO l = a;
                    global::System.String m = b.ReadString();
                    if (m == null) {
                    } else {
                        l.ownerClanId = m;
                    }
                    continue;
                }
                case 3: {
                    if (a == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO f = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(f, b);
                        a = f;
                    }
                    com.torvinex.panda.proto.ActiveWarWeaponTO o = a;
                    global::System.String p = b.ReadString();
                    if (p == null) {
                    } else {
                        o.nodeId = p;
                    }
                    continue;
                }
                default: {
                    if (a == null) {
                        com.torvinex.panda.proto.ActiveWarWeaponTO g = new com.torvinex.panda.proto.ActiveWarWeaponTO();
                        global::ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
            }
        }
        if (a == null) {
            com.torvinex.panda.proto.ActiveWarWeaponTO h = new com.torvinex.panda.proto.ActiveWarWeaponTO();
            ProtoBuf.ProtoReader.NoteObject(h, b);
            a = h;
        }
        return a;
    }
    
    /// <summary>
    /// Reads an AddBonusUnitsTO. Repeated fields 4 and 5 append to any list already on the object
    /// rather than replacing it.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddBonusUnitsTO Read(com.torvinex.panda.proto.AddBonusUnitsTO a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO h = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    global::System.Int32 i = b.ReadInt32();
                    a.frameNumber = i;
                    continue;
                }
                case 2: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO j = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(j, b);
                        a = j;
                    }
                    global::System.Int32 k = b.ReadInt32();
                    a.x = k;
                    continue;
                }
                case 3: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO l = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(l, b);
                        a = l;
                    }
                    global::System.Int32 m = b.ReadInt32();
                    a.y = m;
                    continue;
                }
                case 4: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO n = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(n, b);
                        a = n;
                    }
                    global::System.Collections.Generic.List<global::System.String> e = a.unitIDs;
                    if (e == null) {
                        e = new global::System.Collections.Generic.List<global::System.String>();
                    }
                    // The current field number is remembered so that the loop below consumes each
                    // run of consecutive entries with that number.
                    int o = b.FieldNumber;
                    do {
                        global::System.String p = b.ReadString();
                        e.Add(p);
                    } while (b.TryReadFieldHeader(o));
                    continue;
                }
                case 5: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO q = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(q, b);
                        a = q;
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> f = a.units;
                    if (f == null) {
                        f = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO>();
                    }
                    int r = b.FieldNumber;
                    do {
                        // null is passed in, so every entry builds a new TroopWithVariationTO
                        // instead of merging into a shared one.
                        global::com.torvinex.panda.proto.TroopWithVariationTO s = null;
                        global::com.torvinex.panda.proto.TroopWithVariationTO t = s;
                        // The nested read is bounded by the length prefix. EndSubItem checks that
                        // exactly those bytes were used before the outer loop resumes.
                        global::ProtoBuf.SubItemToken u = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        s = Read(t, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(u, b);
                        f.Add(s);
                    } while (b.TryReadFieldHeader(r));
                    continue;
                }
                case 6: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO v = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(v, b);
                        a = v;
                    }
                    global::System.Int32 w = b.ReadInt32();
                    a.buildingId = w;
                    continue;
                }
                default: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddBonusUnitsTO h = new com.torvinex.panda.proto.AddBonusUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
            }
        }
        if (a == null) {
            com.torvinex.panda.proto.AddBonusUnitsTO x = new com.torvinex.panda.proto.AddBonusUnitsTO();
            ProtoBuf.ProtoReader.NoteObject(x, b);
            a = x;
        }
        return a;
    }
    
    /// <summary>
    /// Reads an AddDonatedUnitsTO. It follows the same rules as the AddBonusUnitsTO reader, with no
    /// field 6.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddDonatedUnitsTO Read(com.torvinex.panda.proto.AddDonatedUnitsTO a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO h = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    global::System.Int32 i = b.ReadInt32();
                    a.frameNumber = i;
                    continue;
                }
                case 2: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO j = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(j, b);
                        a = j;
                    }
                    global::System.Int32 k = b.ReadInt32();
                    a.x = k;
                    continue;
                }
                case 3: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO l = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(l, b);
                        a = l;
                    }
                    global::System.Int32 m = b.ReadInt32();
                    a.y = m;
                    continue;
                }
                case 4: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO n = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(n, b);
                        a = n;
                    }
                    global::System.Collections.Generic.List<global::System.String> e = a.unitIDs;
                    if (e == null) {
                        e = new global::System.Collections.Generic.List<global::System.String>();
                    }
                    int o = b.FieldNumber;
                    do {
                        global::System.String p = b.ReadString();
                        e.Add(p);
                    } while (b.TryReadFieldHeader(o));
                    continue;
                }
                case 5: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO q = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(q, b);
                        a = q;
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO> f = a.units;
                    if (f == null) {
                        f = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopWithVariationTO>();
                    }
                    int r = b.FieldNumber;
                    do {
                        global::com.torvinex.panda.proto.TroopWithVariationTO s = null;
                        global::com.torvinex.panda.proto.TroopWithVariationTO t = s;
                        global::ProtoBuf.SubItemToken u = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        s = Read(t, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(u, b);
                        f.Add(s);
                    } while (b.TryReadFieldHeader(r));
                    continue;
                }
                default: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddDonatedUnitsTO h = new com.torvinex.panda.proto.AddDonatedUnitsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
            }
        }
        if (a == null) {
            com.torvinex.panda.proto.AddDonatedUnitsTO v = new com.torvinex.panda.proto.AddDonatedUnitsTO();
            ProtoBuf.ProtoReader.NoteObject(v, b);
            a = v;
        }
        return a;
    }
    
    /// <summary>
    /// Reads an AddHeroTO. A null heroId from the stream leaves any existing value in place.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddHeroTO Read(com.torvinex.panda.proto.AddHeroTO a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddHeroTO h = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    global::System.Int32 i = b.ReadInt32();
                    a.frameNumber = i;
                    continue;
                }
                case 2: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddHeroTO j = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(j, b);
                        a = j;
                    }
                    global::System.Int32 k = b.ReadInt32();
                    a.x = k;
                    continue;
                }
                case 3: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddHeroTO l = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(l, b);
                        a = l;
                    }
                    global::System.Int32 m = b.ReadInt32();
                    a.y = m;
                    continue;
                }
                case 4: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddHeroTO e = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    com.torvinex.panda.proto.AddHeroTO o = a;
                    global::System.String p = b.ReadString();
                    if (p == null) {
                    } else {
                        o.heroId = p;
                    }
                    continue;
                }
                default: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddHeroTO f = new com.torvinex.panda.proto.AddHeroTO();
                        global::ProtoBuf.ProtoReader.NoteObject(f, b);
                        a = f;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
            }
        }
        if (a == null) {
            com.torvinex.panda.proto.AddHeroTO q = new com.torvinex.panda.proto.AddHeroTO();
            ProtoBuf.ProtoReader.NoteObject(q, b);
            a = q;
        }
        return a;
    }
    
    /// <summary>
    /// Reads an AddUnitFromDragTO. An absent freeUnit keeps its prior value, which is false for a
    /// new object.
    /// </summary>
    static private global::com.torvinex.panda.proto.AddUnitFromDragTO Read(com.torvinex.panda.proto.AddUnitFromDragTO a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO h = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    global::System.Int32 i = b.ReadInt32();
                    a.frameNumber = i;
                    continue;
                }
                case 2: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO j = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(j, b);
                        a = j;
                    }
                    global::System.Int32 k = b.ReadInt32();
                    a.x = k;
                    continue;
                }
                case 3: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO l = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(l, b);
                        a = l;
                    }
                    global::System.Int32 m = b.ReadInt32();
                    a.y = m;
                    continue;
                }
                case 4: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO n = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(n, b);
                        a = n;
                    }
                    global::System.Int32 o = b.ReadInt32();
                    a.dx = o;
                    continue;
                }
                case 5: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO p = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(p, b);
                        a = p;
                    }
                    global::System.Int32 q = b.ReadInt32();
                    a.dy = q;
                    continue;
                }
                case 6: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO s = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(s, b);
                        a = s;
                    }
                    com.torvinex.panda.proto.AddUnitFromDragTO t = a;
                    global::System.String u = b.ReadString();
                    if (u == null) {
                    } else {
                        t.unitID = u;
                    }
                    continue;
                }
                case 7: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO v = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(v, b);
                        a = v;
                    }
                    global::System.Boolean w = b.ReadBoolean();
                    a.freeUnit = w;
                    continue;
                }
                default: {
                    if (a == null) {
                        com.torvinex.panda.proto.AddUnitFromDragTO h = new com.torvinex.panda.proto.AddUnitFromDragTO();
                        global::ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
            }
        }
        if (a == null) {
            com.torvinex.panda.proto.AddUnitFromDragTO x = new com.torvinex.panda.proto.AddUnitFromDragTO();
            ProtoBuf.ProtoReader.NoteObject(x, b);
            a = x;
        }
        return a;
    }
    
}

#endregion

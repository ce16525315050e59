/*
 * Converts request messages to and from the protocol buffer wire format, using static Write and
 * Read overloads picked by the message's static type. Each Write rejects subclasses and writes
 * each set field as a tag plus a value. Nested messages go through the Write overload for their
 * own type, framed by a sub-item token, and the stored extension data is written last. Each Read
 * loops over field headers until none are left, creates its target only when given null,
 * overwrites the fields it meets and keeps unknown ones as extension data. Each StartSubItem must
 * be paired with its EndSubItem so the reader or writer stays in step with the nested length
 * framing.
 */
using System;using ProtoBuf.Meta;public sealed partial class PersistenceSerializer:TypeModel{
/// <summary>
/// Writes up to six int fields numbered 1 to 6 in ascending order, each as a varint.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqClearPersonalPerks obj, global::ProtoBuf.ProtoWriter dest){
// Only the exact type is accepted, so an instance of a subclass throws here before anything is
// written to dest.
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqClearPersonalPerks)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqClearPersonalPerks), obj.GetType());
{int val = obj.diamondsBefore;
// A zero value writes nothing, and Read then leaves that field as it was. For example,
// diamondsBefore = 120 with diamondsAfter = 0 writes only the two bytes 0x08 0x78 for field 1.
if(val != default(int))
{
// The tag is the field number shifted left by three, ORed with wire type 0, so field 1 gives 0x08
// and field 6 gives 0x30.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
// Under standard protobuf int32 encoding a negative value is sign-extended and takes ten bytes as
// a varint.
global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
}
{int val = obj.diamondsAfter;
if(val != default(int))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
}
{int val = obj.skillPointsAvailableBefore;
if(val != default(int))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
}
{int val = obj.skillPointsAvailableAfter;
if(val != default(int))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
}
{int val = obj.skillPointsSpentBefore;
if(val != default(int))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
}
{int val = obj.skillPointsSpentAfter;
if(val != default(int))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);}
}
// Any unknown fields that Read kept on obj are written back after the known fields, so they
// survive a round trip.
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Fills obj, or a new instance when obj is null, from source. With an existing obj this merges:
/// fields absent from the input keep their current values.
/// </summary>
static com.torvinex.panda.proto.ReqClearPersonalPerks Read(com.torvinex.panda.proto.ReqClearPersonalPerks obj, global::ProtoBuf.ProtoReader source)
{
int num;
// ReadFieldHeader returns zero at the end of the message or the current sub-item, which ends the
// loop.
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
// The instance is created lazily on the first field and registered with the reader before its
// value is assigned.
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
obj.diamondsBefore = source.ReadInt32();
break;
case 2:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
obj.diamondsAfter = source.ReadInt32();
break;
case 3:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
obj.skillPointsAvailableBefore = source.ReadInt32();
break;
case 4:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
obj.skillPointsAvailableAfter = source.ReadInt32();
break;
case 5:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
obj.skillPointsSpentBefore = source.ReadInt32();
break;
case 6:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
obj.skillPointsSpentAfter = source.ReadInt32();
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
// Field numbers other than 1 to 6 are not dropped; their raw data is kept on obj for the matching
// write-back in Write.
source.AppendExtensionData(obj);
break;
}
// An empty message still yields a new registered instance, so this method never returns null.
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqClearPersonalPerks(), source);
return obj;
}
/// <summary>
/// Writes name as field 1 and clanSettings as nested field 2. Each is skipped when null.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqCreateClan obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqCreateClan)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqCreateClan), obj.GetType());
{string val = obj.name;
if(val != null)
{
// Wire type String is the length-delimited type, so field 1 gets tag 0x0A followed by the byte
// length and the string bytes.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
{com.torvinex.panda.proto.ClanSettingsTO tmp = obj.clanSettings;
if(tmp != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
// StartSubItem opens a length-prefixed region for the nested message. EndSubItem closes it with
// this token, so the two calls must bracket exactly one Write.
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
Write(tmp, dest);
global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqCreateClan, merging into obj when one is given.
/// </summary>
static com.torvinex.panda.proto.ReqCreateClan Read(com.torvinex.panda.proto.ReqCreateClan obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqCreateClan(), source);
{string tmp = source.ReadString();
// A null result leaves the current name in place instead of clearing it.
if(tmp != null) obj.name = tmp;}
break;
case 2:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqCreateClan(), source);
{com.torvinex.panda.proto.ClanSettingsTO cur = obj.clanSettings;
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
com.torvinex.panda.proto.ClanSettingsTO tmp = Read(cur, source);
// EndSubItem moves the reader past the nested region's end, so the outer loop resumes at the next
// outer field.
global::ProtoBuf.ProtoReader.EndSubItem(token, source);
if(tmp != null) obj.clanSettings = tmp;}
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqCreateClan(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqCreateClan(), source);
return obj;
}
/// <summary>
/// Writes clide and cloakByClide as string fields 1 and 2, then expiry as field 3.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugAddCloak obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugAddCloak)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugAddCloak), obj.GetType());
{string val = obj.clide;
if(val != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
{string val = obj.cloakByClide;
if(val != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
{long val = obj.expiry;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugAddCloak, with fields 1 and 2 as strings and field 3 as a 64-bit varint.
/// </summary>
static com.torvinex.panda.proto.ReqDebugAddCloak Read(com.torvinex.panda.proto.ReqDebugAddCloak obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddCloak(), source);
{string tmp = source.ReadString();
if(tmp != null) obj.clide = tmp;}
break;
case 2:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddCloak(), source);
{string tmp = source.ReadString();
if(tmp != null) obj.cloakByClide = tmp;}
break;
case 3:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddCloak(), source);
// Every field-3 entry in the input overwrites expiry, so the last one read wins.
obj.expiry = source.ReadInt64();
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddCloak(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddCloak(), source);
return obj;
}
/// <summary>
/// Writes the single nested notification as field 1, or only extension data when it is null.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugAddNotification obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugAddNotification)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugAddNotification), obj.GetType());
{com.torvinex.panda.proto.NotificationTO tmp = obj.notification;
if(tmp != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
Write(tmp, dest);
global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugAddNotification whose only known field is a nested NotificationTO.
/// </summary>
static com.torvinex.panda.proto.ReqDebugAddNotification Read(com.torvinex.panda.proto.ReqDebugAddNotification obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddNotification(), source);
{com.torvinex.panda.proto.NotificationTO cur = obj.notification;
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
// Read is given the existing notification, so data from several field-1 entries accumulates into
// one object.
com.torvinex.panda.proto.NotificationTO tmp = Read(cur, source);
global::ProtoBuf.ProtoReader.EndSubItem(token, source);
if(tmp != null) obj.notification = tmp;}
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddNotification(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAddNotification(), source);
return obj;
}
/// <summary>
/// Writes clide as field 1, then each troop as its own field-2 entry.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugAttackPlayer obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugAttackPlayer)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugAttackPlayer), obj.GetType());
{string val = obj.clide;
if(val != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
{
System.Collections.Generic.List<com.torvinex.panda.proto.TroopTO> vals = obj.troops;
if(vals != null)
{
System.Collections.Generic.List<com.torvinex.panda.proto.TroopTO> list = vals;
// The repeated field is not packed. Three troops produce three separate field-2 headers, each
// followed by its own length-prefixed TroopTO, and an empty or null list writes none.
for(int i = 0, len = list.Count; i < len; i++)
{
var item = list[i];
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
Write(item, dest);
global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}}
}}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugAttackPlayer, decoding runs of field-2 entries as TroopTO items.
/// </summary>
static com.torvinex.panda.proto.ReqDebugAttackPlayer Read(com.torvinex.panda.proto.ReqDebugAttackPlayer obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAttackPlayer(), source);
{string tmp = source.ReadString();
if(tmp != null) obj.clide = tmp;}
break;
case 2:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAttackPlayer(), source);
{System.Collections.Generic.List<com.torvinex.panda.proto.TroopTO> cur = obj.troops;
if(cur == null) cur = new System.Collections.Generic.List<com.torvinex.panda.proto.TroopTO>();{
// The current field number is remembered so the do-while loop below can keep consuming entries for
// the same field.
int field = source.FieldNumber;
do 
{
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
// Each element is decoded from null, so it is always a fresh TroopTO rather than a merge into an
// existing one.
com.torvinex.panda.proto.TroopTO tmp = Read((com.torvinex.panda.proto.TroopTO)null, source);
global::ProtoBuf.ProtoReader.EndSubItem(token, source);
// TryReadFieldHeader consumes the next header only when it matches field. Otherwise the loop ends
// and the outer loop reads that header itself.
cur.Add(tmp);} while(source.TryReadFieldHeader(field));}}
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAttackPlayer(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugAttackPlayer(), source);
return obj;
}
/// <summary>
/// Writes clide as field 1 when it is not null.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugDeletePlayer obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugDeletePlayer)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugDeletePlayer), obj.GetType());
{string val = obj.clide;
if(val != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugDeletePlayer, whose only known field is clide.
/// </summary>
static com.torvinex.panda.proto.ReqDebugDeletePlayer Read(com.torvinex.panda.proto.ReqDebugDeletePlayer obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugDeletePlayer(), source);
{string tmp = source.ReadString();
if(tmp != null) obj.clide = tmp;}
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugDeletePlayer(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugDeletePlayer(), source);
return obj;
}
/// <summary>
/// Writes clanId as field 1 when it is not null.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugEndClanWar obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugEndClanWar)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugEndClanWar), obj.GetType());
{string val = obj.clanId;
if(val != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugEndClanWar, whose only known field is clanId.
/// </summary>
static com.torvinex.panda.proto.ReqDebugEndClanWar Read(com.torvinex.panda.proto.ReqDebugEndClanWar obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugEndClanWar(), source);
{string tmp = source.ReadString();
if(tmp != null) obj.clanId = tmp;}
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugEndClanWar(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugEndClanWar(), source);
return obj;
}
/// <summary>
/// Writes incrementalTime, timestamp and offset as 64-bit varints for fields 1 to 3, skipping each
/// one that is zero.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugGameClock obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugGameClock)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugGameClock), obj.GetType());
{long val = obj.incrementalTime;
if(val != default(long))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);}
}
{long val = obj.timestamp;
if(val != default(long))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
// With offset = 0 and timestamp = 5, only fields 1 and 2 can appear on the wire, and Read keeps
// whatever offset obj already had.
global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);}
}
{long val = obj.offset;
if(val != default(long))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugGameClock, assigning each 64-bit field that appears.
/// </summary>
static com.torvinex.panda.proto.ReqDebugGameClock Read(com.torvinex.panda.proto.ReqDebugGameClock obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameClock(), source);
obj.incrementalTime = source.ReadInt64();
break;
case 2:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameClock(), source);
obj.timestamp = source.ReadInt64();
break;
case 3:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameClock(), source);
obj.offset = source.ReadInt64();
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameClock(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameClock(), source);
return obj;
}
/// <summary>
/// Writes contentJson as field 1.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugGameContent obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugGameContent)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugGameContent), obj.GetType());
{string val = obj.contentJson;
// Unlike the other string fields in these methods, an empty string is skipped here along with
// null, so it is never written.
if (val != null && val != string.Empty)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugGameContent, merging into obj when one is given.
/// </summary>
static com.torvinex.panda.proto.ReqDebugGameContent Read(com.torvinex.panda.proto.ReqDebugGameContent obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameContent(), source);
{string tmp = source.ReadString();
// An empty string that is present on the wire is still assigned, since only a null result is
// ignored.
if(tmp != null) obj.contentJson = tmp;}
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameContent(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGameContent(), source);
return obj;
}
/// <summary>
/// Writes bonusBundleId as field 1 when it is not null.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugGiveBonusBundle obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugGiveBonusBundle)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugGiveBonusBundle), obj.GetType());
{string val = obj.bonusBundleId;
if(val != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads a ReqDebugGiveBonusBundle, whose only known field is bonusBundleId.
/// </summary>
static com.torvinex.panda.proto.ReqDebugGiveBonusBundle Read(com.torvinex.panda.proto.ReqDebugGiveBonusBundle obj, global::ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
switch (num)
{
case 1:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGiveBonusBundle(), source);
{string tmp = source.ReadString();
if(tmp != null) obj.bonusBundleId = tmp;}
break;
default:
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGiveBonusBundle(), source);
source.AppendExtensionData(obj);
break;
}
if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ReqDebugGiveBonusBundle(), source);
return obj;
}
/// <summary>
/// Writes clide as field 1 when it is not null, followed by any extension data kept on obj.
/// </summary>
static void Write(com.torvinex.panda.proto.ReqDebugRemoveCloak obj, global::ProtoBuf.ProtoWriter dest){
if(obj.GetType() != typeof(com.torvinex.panda.proto.ReqDebugRemoveCloak)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqDebugRemoveCloak), obj.GetType());
{string val = obj.clide;
if(val != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(val, dest);}
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
}

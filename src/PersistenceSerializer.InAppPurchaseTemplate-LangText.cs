/*
 * Converts several message types to and from the protocol buffer wire format using protobuf-net's
 * low-level ProtoReader and ProtoWriter. The code is a set of static Read and Write overloads,
 * chosen by parameter type. Each Write emits the set fields in field-number order, then re-emits
 * any unknown fields that a Read stored on the same object, so fields this code does not know
 * survive a read-write round trip. Each Read loops over field headers and creates the target
 * object lazily on the first field it sees. It hands unrecognised field numbers to the object's
 * extension data. The membership status enum is written as fixed numbers, and both sides check it
 * against its named members.
 */
using System;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Merges the fields found in the reader into instance. When instance is null, it merges them into a new
	/// instance instead. A field missing from the stream leaves the existing value in place, so
	/// passing a populated instance gives a merge, not a reset.
	/// </summary>
	private static global::com.torvinex.panda.proto.InAppPurchaseTemplate Read(global::com.torvinex.panda.proto.InAppPurchaseTemplate instance, ProtoBuf.ProtoReader reader) {
		// Holds the current field number. ReadFieldHeader returns zero at the end of the message,
		// which ends the loop, so a field number of 0 is never dispatched to the switch.
		int fieldNumber;
		// Each pass consumes one field header and its value. When a field number appears twice,
		// the later value overwrites the earlier one; for example, id "a" followed by id "b"
		// leaves id as "b".
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
		// Known field numbers 1 to 25 each have a case that ends in continue. Any other number
		// falls out of the switch into the extension-data step below.
		switch (fieldNumber) {
			// Every case repeats the same lazy creation, so the object exists before its first
			// field is stored, whichever field arrives first. A message with no fields reaches no
			// case and is handled after the loop.
			case 1: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					// Registers the fresh object with the reader when it is created, before any
					// field is stored into it, so the reader's object tracking refers to the same
					// instance that is finally returned.
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				// A null from ReadString is not stored, so the field keeps its current value. An
				// empty string, by contrast, is stored and replaces it.
				string svalue = reader.ReadString();
				if (svalue != null) obj.id = svalue;
				}
				// continue restarts the while loop and skips the extension-data step after the
				// switch, which only unknown field numbers reach.
				continue;
			case 2: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.nameKey = svalue;
				}
				continue;
			case 3: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.appleIdentifier = svalue;
				}
				continue;
			case 4: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// Int32 fields are assigned directly with no null check, since the reader returns
				// a value type. A zero on the wire therefore overwrites a non-zero value already
				// in the instance.
				instance.currencyAmount = reader.ReadInt32();
				}
				continue;
			case 5: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// USDAmount is read as a 32-bit float, so it holds the nearest single-precision
				// value. For example, 4.99 is kept as the closest float, not exactly 4.99.
				instance.USDAmount = reader.ReadSingle();
				}
				continue;
			case 6: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// hideInShop is read as an Int32 rather than a boolean, unlike hideFromHUD in
				// field 21, so any integer the stream carries is kept as is.
				instance.hideInShop = reader.ReadInt32();
				}
				continue;
			case 7: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.androidIdentifier = svalue;
				}
				continue;
			case 8: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.descKey = svalue;
				}
				continue;
			case 9: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.shopSprite = svalue;
				}
				continue;
			case 10: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// Fields 10 and 11 are plain Int32 reads. No range check is made here, so a
				// negative number is stored unchanged.
				instance.starterPackAvailableMinutes = reader.ReadInt32();
				}
				continue;
			case 11: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				instance.starterPackAvailableQuantity = reader.ReadInt32();
				}
				continue;
			case 12: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.starterPackReqFlags = svalue;
				}
				continue;
			case 13: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.starterPackNotFlags = svalue;
				}
				continue;
			case 14: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.bonusBundleIds = svalue;
				}
				continue;
			case 15: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.starterPackImage = svalue;
				}
				continue;
			case 16: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.starterPackIcon = svalue;
				}
				continue;
			case 17: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.lotteryPackAbGroups = svalue;
				}
				continue;
			case 18: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.starterPackType = svalue;
				}
				continue;
			case 19: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.macroConditions = svalue;
				}
				continue;
			case 20: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// onyxAmount follows the same rule as currencyAmount in field 4: a direct Int32
				// overwrite whenever field 20 appears.
				instance.onyxAmount = reader.ReadInt32();
				}
				continue;
			case 21: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// Field 21 is the only boolean in this message and uses ReadBoolean, whereas the
				// similar flag hideInShop is an int.
				instance.hideFromHUD = reader.ReadBoolean();
				}
				continue;
			case 22: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				instance.sortOrder = reader.ReadInt32();
				}
				continue;
			case 23: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// Fields 22 to 24 are plain Int32 overwrites; the time fields carry whatever
				// numbers the stream holds, with no unit conversion here.
				instance.cooldownTimeInMins = reader.ReadInt32();
				}
				continue;
			case 24: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				instance.expiryPopUpMinutes = reader.ReadInt32();
				}
				continue;
			case 25: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InAppPurchaseTemplate obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.customAnalyticsEvent = svalue;
				}
				continue;
		}
		// Reached only for a field number outside 1 to 25. The object is still created first so
		// the unknown field has somewhere to be kept.
		if(instance == null) {
			global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		// Stores the current unknown field in the instance's extension data instead of dropping
		// it, so a later Write of this object can append it back unchanged.
		reader.AppendExtensionData(instance);
		}

		// Covers a message with no fields at all. The loop never ran, so a caller that passed null
		// still gets a new, registered object.
		if(instance == null) {
			global::com.torvinex.panda.proto.InAppPurchaseTemplate tmp = new global::com.torvinex.panda.proto.InAppPurchaseTemplate();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		return instance;
	}

	/// <summary>
	/// Writes an InboxInviteRequestTO in field order 1 to 5, then any kept extension data. Strings
	/// are written only when non-null, while timestamp and status are always written.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.InboxInviteRequestTO obj, ProtoBuf.ProtoWriter writer) {
		// obj must be non-null, because GetType on null throws NullReferenceException. A subclass
		// instance is rejected with an exception, because only the fields of this exact type would
		// be written.
		if(((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.InboxInviteRequestTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.InboxInviteRequestTO), ((object)obj).GetType());
		if(obj.membershipID != null) {
			// Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 10, followed by the
			// length-prefixed UTF-8 text.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.membershipID, writer);
		}
		// timestamp is written even when zero, as a varint. For example, 5 becomes the tag byte (2
		// << 3) | 0 = 16 followed by the byte 5; a negative long takes ten bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(obj.timestamp, writer);
		if(obj.clanid != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.clanid, writer);
		}
		// The field 4 header is written before the switch. An unrecognised status therefore throws
		// after the header is already in the writer, leaving the output incomplete.
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		// Each named status maps to a fixed wire number: Requested 1, Approved 2, Cancelled 3,
		// Declined 4, Kicked 5. So Approved is written as the tag byte 32 followed by 2.
		switch(obj.status){
			case global::com.torvinex.panda.proto.MembershipStatus.Requested:
				ProtoBuf.ProtoWriter.WriteInt32((int) 1, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Approved:
				ProtoBuf.ProtoWriter.WriteInt32((int) 2, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Cancelled:
				ProtoBuf.ProtoWriter.WriteInt32((int) 3, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Declined:
				ProtoBuf.ProtoWriter.WriteInt32((int) 4, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Kicked:
				ProtoBuf.ProtoWriter.WriteInt32((int) 5, writer);
				break;
			// Any value that is not one of the five listed members, such as an arbitrary number
			// cast to the enum, throws instead of being written.
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.status);
				break;
		}
		if(obj.clanName != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.clanName, writer);
		}
		// Writes back, after all known fields, any unknown fields that a Read stored on this
		// object.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads the five known fields of InboxInviteRequestTO, merging into instance when one is given
	/// and creating one otherwise. Unknown field numbers go to extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.InboxInviteRequestTO Read(global::com.torvinex.panda.proto.InboxInviteRequestTO instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxInviteRequestTO tmp = new global::com.torvinex.panda.proto.InboxInviteRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxInviteRequestTO obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.membershipID = svalue;
				}
				continue;
			case 2: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxInviteRequestTO tmp = new global::com.torvinex.panda.proto.InboxInviteRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// Field 2 is read as a varint Int64 and overwrites any earlier timestamp.
				instance.timestamp = reader.ReadInt64();
				}
				continue;
			case 3: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxInviteRequestTO tmp = new global::com.torvinex.panda.proto.InboxInviteRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxInviteRequestTO obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.clanid = svalue;
				}
				continue;
			case 4: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxInviteRequestTO tmp = new global::com.torvinex.panda.proto.InboxInviteRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxInviteRequestTO obj = instance;
				// The raw Int32 is cast to the enum first. The switch then accepts only the five
				// listed members, so a value matching none of them throws through
				// ThrowEnumException and leaves status unchanged.
				global::com.torvinex.panda.proto.MembershipStatus value = (global::com.torvinex.panda.proto.MembershipStatus)reader.ReadInt32();
				switch(value) {
					case global::com.torvinex.panda.proto.MembershipStatus.Requested:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Approved:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Cancelled:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Declined:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Kicked:
						obj.status = value;
						break;
					default:
						reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.MembershipStatus), (int)value);
						break;
				}
				}
				continue;
			case 5: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxInviteRequestTO tmp = new global::com.torvinex.panda.proto.InboxInviteRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxInviteRequestTO obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.clanName = svalue;
				}
				continue;
		}
		// Only unknown field numbers get here; the object is created if needed so their data can
		// be kept.
		if(instance == null) {
			global::com.torvinex.panda.proto.InboxInviteRequestTO tmp = new global::com.torvinex.panda.proto.InboxInviteRequestTO();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		// Keeps the unknown field on the instance for a later Write to re-emit.
		reader.AppendExtensionData(instance);
		}

		// An empty message still returns a new, registered object.
		if(instance == null) {
			global::com.torvinex.panda.proto.InboxInviteRequestTO tmp = new global::com.torvinex.panda.proto.InboxInviteRequestTO();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes InboxMembershipRequestTO fields 1 to 6 in order. timestamp, trophies and status are
	/// always written, even when zero, while membershipID, memberClide and memberName are skipped
	/// when null.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.InboxMembershipRequestTO obj, ProtoBuf.ProtoWriter writer) {
		// Same exact-type rule as the other writers: a null obj throws NullReferenceException, and
		// a subclass throws an unexpected-subtype exception.
		if(((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.InboxMembershipRequestTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.InboxMembershipRequestTO), ((object)obj).GetType());
		if(obj.membershipID != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.membershipID, writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(obj.timestamp, writer);
		// memberClide is field 3 and memberName is field 4. Each is left out entirely when null,
		// so a reader merging into an existing object keeps what those fields already held.
		if(obj.memberClide != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.memberClide, writer);
		}
		if(obj.memberName != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.memberName, writer);
		}
		// trophies goes out as a varint Int32. For example, 1200 encodes as the tag byte 40, then
		// the bytes 176 and 9; a negative value takes ten bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(obj.trophies, writer);
		// Uses the same status-to-number mapping as the invite writer, here under field 6 with tag
		// byte 48.
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		switch(obj.status){
			case global::com.torvinex.panda.proto.MembershipStatus.Requested:
				ProtoBuf.ProtoWriter.WriteInt32((int) 1, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Approved:
				ProtoBuf.ProtoWriter.WriteInt32((int) 2, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Cancelled:
				ProtoBuf.ProtoWriter.WriteInt32((int) 3, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Declined:
				ProtoBuf.ProtoWriter.WriteInt32((int) 4, writer);
				break;
			case global::com.torvinex.panda.proto.MembershipStatus.Kicked:
				ProtoBuf.ProtoWriter.WriteInt32((int) 5, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.status);
				break;
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Merges into instance the same way as the other Read methods. An empty message gives a fresh
	/// instance, never null.
	/// </summary>
	private static global::com.torvinex.panda.proto.InboxMembershipRequestTO Read(global::com.torvinex.panda.proto.InboxMembershipRequestTO instance, ProtoBuf.ProtoReader reader) {
		// The cases mirror the writer's field numbers 1 to 6. A status outside the listed members
		// throws partway through the read, after earlier fields may already have been stored.
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxMembershipRequestTO obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.membershipID = svalue;
				}
				continue;
			case 2: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				instance.timestamp = reader.ReadInt64();
				}
				continue;
			case 3: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxMembershipRequestTO obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.memberClide = svalue;
				}
				continue;
			case 4: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxMembershipRequestTO obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.memberName = svalue;
				}
				continue;
			case 5: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				// trophies is a plain Int32 overwrite and is not range-checked.
				instance.trophies = reader.ReadInt32();
				}
				continue;
			case 6: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InboxMembershipRequestTO obj = instance;
				// Field 6 is validated the same way as the invite's field 4: cast first, then only
				// the five listed members are accepted.
				global::com.torvinex.panda.proto.MembershipStatus value = (global::com.torvinex.panda.proto.MembershipStatus)reader.ReadInt32();
				switch(value) {
					case global::com.torvinex.panda.proto.MembershipStatus.Requested:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Approved:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Cancelled:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Declined:
						obj.status = value;
						break;
					case global::com.torvinex.panda.proto.MembershipStatus.Kicked:
						obj.status = value;
						break;
					default:
						reader.ThrowEnumException(typeof(global::com.torvinex.panda.proto.MembershipStatus), (int)value);
						break;
				}
				}
				continue;
		}
		// Only unknown field numbers reach this point.
		if(instance == null) {
			global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		reader.AppendExtensionData(instance);
		}

		// Returns a fresh object for an empty message when none was passed in.
		if(instance == null) {
			global::com.torvinex.panda.proto.InboxMembershipRequestTO tmp = new global::com.torvinex.panda.proto.InboxMembershipRequestTO();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes the single targetClide string. When it is null, only extension data is written, so
	/// the encoded message can be empty.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.InviteToJoinClan obj, ProtoBuf.ProtoWriter writer) {
		if(((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.InviteToJoinClan)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.InviteToJoinClan), ((object)obj).GetType());
		if(obj.targetClide != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.targetClide, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 is the only known field here, and every other number goes to extension data. An
	/// empty message yields a new object with targetClide left unset.
	/// </summary>
	private static global::com.torvinex.panda.proto.InviteToJoinClan Read(global::com.torvinex.panda.proto.InviteToJoinClan instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if(instance == null) {
					global::com.torvinex.panda.proto.InviteToJoinClan tmp = new global::com.torvinex.panda.proto.InviteToJoinClan();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.InviteToJoinClan obj = instance;
				string svalue = reader.ReadString();
				// A null string is not stored, so a merge keeps any existing targetClide.
				if (svalue != null) obj.targetClide = svalue;
				}
				continue;
		}
		if(instance == null) {
			global::com.torvinex.panda.proto.InviteToJoinClan tmp = new global::com.torvinex.panda.proto.InviteToJoinClan();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		reader.AppendExtensionData(instance);
		}

		if(instance == null) {
			global::com.torvinex.panda.proto.InviteToJoinClan tmp = new global::com.torvinex.panda.proto.InviteToJoinClan();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Has the same shape as the InviteToJoinClan writer: one string under field 1, skipped when
	/// null.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.KickFromClan obj, ProtoBuf.ProtoWriter writer) {
		if(((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.KickFromClan)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.KickFromClan), ((object)obj).GetType());
		if(obj.targetClide != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.targetClide, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the InviteToJoinClan reader for this type's single targetClide field.
	/// </summary>
	private static global::com.torvinex.panda.proto.KickFromClan Read(global::com.torvinex.panda.proto.KickFromClan instance, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
		switch (fieldNumber) {
			case 1: {
				if(instance == null) {
					global::com.torvinex.panda.proto.KickFromClan tmp = new global::com.torvinex.panda.proto.KickFromClan();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					instance = tmp;
				}
				global::com.torvinex.panda.proto.KickFromClan obj = instance;
				string svalue = reader.ReadString();
				if (svalue != null) obj.targetClide = svalue;
				}
				continue;
		}
		if(instance == null) {
			global::com.torvinex.panda.proto.KickFromClan tmp = new global::com.torvinex.panda.proto.KickFromClan();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		reader.AppendExtensionData(instance);
		}

		if(instance == null) {
			global::com.torvinex.panda.proto.KickFromClan tmp = new global::com.torvinex.panda.proto.KickFromClan();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes the key and text of a LangText. Unlike the other string fields in this class, text is
	/// also skipped when it is empty.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.LangText obj, ProtoBuf.ProtoWriter writer) {
		if(((object)obj).GetType() != typeof(global::com.torvinex.panda.proto.LangText)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.LangText), ((object)obj).GetType());
		// key is written whenever it is non-null, even when empty, which gives the tag byte 10
		// followed by a zero length byte.
		if(obj.key != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.key, writer);
		}
		// Both null and empty text produce no field 2. A reader merging this message therefore
		// leaves its text at whatever value the instance already had.
		if(obj.text != null && obj.text != ((string) @"")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.text, writer);
		}
		// Kept unknown fields always come last, after key and text.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}

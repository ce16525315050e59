/*
 * Serializes and deserializes eight request messages to and from the protobuf wire format, with
 * one Write and one Read overload per message type inside the partial TypeModel class. Each Write
 * rejects subclasses, emits the known fields in ascending field-number order with their headers,
 * then replays any unknown fields kept on the object. Each Read loops over field headers until the
 * reader reports the end of the message, creating the object when the first field arrives and
 * registering it with the reader. Unrecognized field numbers go into extension data, so a later
 * Write can emit them again. Lists of TroopTO and BaseAuditChange are framed as length-delimited
 * sub-items and handed to those types' own overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;
public sealed partial class PersistenceSerializer : TypeModel 
{
	/// <summary>
	/// Field 1 is written whenever it is non-null, so an empty string still goes out as a
	/// zero-length value. Fields 2 to 7 are dropped when null or empty, and a reader then leaves
	/// those members at whatever the object already held.
	/// </summary>
	private static void Write(ReqAttachDeviceCintaToken instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted; a derived instance throws instead of being serialized
		// with this layout.
		if(instance.GetType() != typeof(ReqAttachDeviceCintaToken))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachDeviceCintaToken), instance.GetType());
		string deviceCintaToken = instance.deviceCintaToken;
		// Only null suppresses field 1, so the receiver can tell an empty token from an absent
		// one.
		if(deviceCintaToken != null)
		{
			// The header for field 1 with wire type 2 (length-delimited) is the single byte (1 <<
			// 3) | 2 = 10. WriteString then adds the UTF-8 byte length and the bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceCintaToken, dest);
		}
		string deviceModel = instance.deviceModel;
		// Empty counts as absent here: a deviceModel of "" produces no bytes at all, unlike field
		// 1 above.
		if(deviceModel != null && deviceModel != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceModel, dest);
		}
		string deviceName = instance.deviceName;
		if(deviceName != null && deviceName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceName, dest);
		}
		string os = instance.os;
		if(os != null && os != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(os, dest);
		}
		string gcid = instance.gcid;
		if(gcid != null && gcid != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(gcid, dest);
		}
		string deviceToken = instance.deviceToken;
		if(deviceToken != null && deviceToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceToken, dest);
		}
		string googlePlayId = instance.googlePlayId;
		if(googlePlayId != null && googlePlayId != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(googlePlayId, dest);
		}
		// Runs last, after all known fields, and replays the raw fields that Read's default branch
		// stored, so fields this class does not map survive a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// instance may be an existing object to merge into. A null instance is created only when the
	/// first header arrives or, for an empty message, after the loop, so the result is never null.
	/// A field repeated on the wire overwrites the earlier value, so the last occurrence wins.
	/// </summary>
	private static ReqAttachDeviceCintaToken Read(ReqAttachDeviceCintaToken instance, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; positive results are field numbers.
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				// NoteObject registers the new object with the reader right after construction,
				// before any field is read into it.
				if (instance == null) { instance = new ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				// Field numbers not handled below, for example 8, are kept as raw extension data
				// instead of being discarded; these are what Write appends later.
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				// target aliases instance. The later cases reuse this variable, which C# allows
				// because all switch sections share one scope, and each of them assigns it before
				// use.
				global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken target = instance;
				{
					string deviceCintaToken = source.ReadString();
					if (deviceCintaToken != null) target.deviceCintaToken = deviceCintaToken;
				}
				continue;
			case 2:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string deviceModel = source.ReadString();
					if (deviceModel != null) target.deviceModel = deviceModel;
				}
				continue;
			case 3:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string deviceName = source.ReadString();
					if (deviceName != null) target.deviceName = deviceName;
				}
				continue;
			case 4:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string os = source.ReadString();
					if (os != null) target.os = os;
				}
				continue;
			case 5:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string gcid = source.ReadString();
					if (gcid != null) target.gcid = gcid;
				}
				continue;
			case 6:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string deviceToken = source.ReadString();
					if (deviceToken != null) target.deviceToken = deviceToken;
				}
				continue;
			case 7:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string googlePlayId = source.ReadString();
					if (googlePlayId != null) target.googlePlayId = googlePlayId;
				}
				continue;
			}
		}
		// Reached with a null instance only for a zero-length message. An empty object is still
		// created, registered and returned.
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Uses the same presence rule as the other attach requests: facebookId at field 1 is sent even
	/// when empty, while accessToken, email and fullname are sent only when non-empty.
	/// </summary>
	private static void Write(ReqAttachFacebook instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(ReqAttachFacebook))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachFacebook), instance.GetType());
		string facebookId = instance.facebookId;
		if(facebookId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(facebookId, dest);
		}
		string accessToken = instance.accessToken;
		if(accessToken != null && accessToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(accessToken, dest);
		}
		string email = instance.email;
		if(email != null && email != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(email, dest);
		}
		string fullname = instance.fullname;
		if(fullname != null && fullname != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(fullname, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Fields 1 to 4 map to facebookId, accessToken, email and fullname. Anything else lands in
	/// extension data, and an existing instance is updated field by field.
	/// </summary>
	private static ReqAttachFacebook Read(ReqAttachFacebook instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (instance == null) { instance = new ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				global::com.torvinex.panda.proto.ReqAttachFacebook target = instance;
				{
					string facebookId = source.ReadString();
					if (facebookId != null) target.facebookId = facebookId;
				}
				continue;
			case 2:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string accessToken = source.ReadString();
					if (accessToken != null) target.accessToken = accessToken;
				}
				continue;
			case 3:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string email = source.ReadString();
					if (email != null) target.email = email;
				}
				continue;
			case 4:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string fullname = source.ReadString();
					if (fullname != null) target.fullname = fullname;
				}
				continue;
			}
		}
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Field numbers jump from 1 to 4. Numbers 2 and 3 are never written by this method, and Read
	/// routes them to extension data if they arrive.
	/// </summary>
	private static void Write(ReqAttachGameCenter instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(ReqAttachGameCenter))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachGameCenter), instance.GetType());
		string gcid = instance.gcid;
		if(gcid != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(gcid, dest);
		}
		string fullname = instance.fullname;
		if(fullname != null && fullname != "")
		{
			// The length-delimited header for field 4 is (4 << 3) | 2 = 34.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(fullname, dest);
		}
		string deviceToken = instance.deviceToken;
		if(deviceToken != null && deviceToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceToken, dest);
		}
		string deviceCinta = instance.deviceCinta;
		if(deviceCinta != null && deviceCinta != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceCinta, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Only cases 1, 4, 5 and 6 exist, matching the writer. A field 2 or 3 in the input goes
	/// through the default branch and is echoed back by the next Write.
	/// </summary>
	private static ReqAttachGameCenter Read(ReqAttachGameCenter instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (instance == null) { instance = new ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				global::com.torvinex.panda.proto.ReqAttachGameCenter target = instance;
				{
					string gcid = source.ReadString();
					if (gcid != null) target.gcid = gcid;
				}
				continue;
			case 4:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string fullname = source.ReadString();
					if (fullname != null) target.fullname = fullname;
				}
				continue;
			case 5:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string deviceToken = source.ReadString();
					if (deviceToken != null) target.deviceToken = deviceToken;
				}
				continue;
			case 6:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string deviceCinta = source.ReadString();
					if (deviceCinta != null) target.deviceCinta = deviceCinta;
				}
				continue;
			}
		}
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// fullname, deviceToken and deviceCinta use numbers 2, 3 and 4 here, but 4, 5 and 6 in
	/// ReqAttachGameCenter. The two messages therefore do not decode each other's fields even
	/// though they share member names.
	/// </summary>
	private static void Write(ReqAttachGooglePlay instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(ReqAttachGooglePlay))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachGooglePlay), instance.GetType());
		string googlePlayUserId = instance.googlePlayUserId;
		if(googlePlayUserId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(googlePlayUserId, dest);
		}
		string fullname = instance.fullname;
		if(fullname != null && fullname != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(fullname, dest);
		}
		string deviceToken = instance.deviceToken;
		if(deviceToken != null && deviceToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceToken, dest);
		}
		string deviceCinta = instance.deviceCinta;
		if(deviceCinta != null && deviceCinta != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceCinta, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Mirrors the writer's numbering. Field 1 fills googlePlayUserId, fields 2 to 4 fill fullname,
	/// deviceToken and deviceCinta, and other numbers go to extension data.
	/// </summary>
	private static ReqAttachGooglePlay Read(ReqAttachGooglePlay instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (instance == null) { instance = new ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				global::com.torvinex.panda.proto.ReqAttachGooglePlay target = instance;
				{
					string googlePlayUserId = source.ReadString();
					if (googlePlayUserId != null) target.googlePlayUserId = googlePlayUserId;
				}
				continue;
			case 2:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string fullname = source.ReadString();
					if (fullname != null) target.fullname = fullname;
				}
				continue;
			case 3:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string deviceToken = source.ReadString();
					if (deviceToken != null) target.deviceToken = deviceToken;
				}
				continue;
			case 4:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string deviceCinta = source.ReadString();
					if (deviceCinta != null) target.deviceCinta = deviceCinta;
				}
				continue;
			}
		}
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// clide and sequenceTime are both written whenever they are non-null, empty strings included.
	/// sequenceTime is a string, so its value travels as text, not as a number.
	/// </summary>
	private static void Write(ReqAttackPlayer instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(ReqAttackPlayer))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttackPlayer), instance.GetType());
		string clide = instance.clide;
		if(clide != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(clide, dest);
		}
		string sequenceTime = instance.sequenceTime;
		if(sequenceTime != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(sequenceTime, dest);
		}
		List<TroopTO> troops = instance.troops;
		if(troops != null)
		{
			// Each troop becomes its own field-3 entry rather than one packed block. A list of
			// three troops writes the header three times, and an empty list writes nothing, the
			// same as null.
			foreach(TroopTO troop in troops)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// StartSubItem opens a length-delimited frame that EndSubItem closes with the same
				// token. The TroopTO overload of Write must run between the two calls so that its
				// bytes fall inside the frame.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(troop, dest);
				Write(troop, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Field 3 may arrive as several consecutive headers. The inner do-while drains such a run, and
	/// any later run of field 3 re-enters the case.
	/// </summary>
	private static ReqAttackPlayer Read(ReqAttackPlayer instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (instance == null) { instance = new ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				global::com.torvinex.panda.proto.ReqAttackPlayer target = instance;
				{
					string clide = source.ReadString();
					if (clide != null) target.clide = clide;
				}
				continue;
			case 2:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				{
					string sequenceTime = source.ReadString();
					if (sequenceTime != null) target.sequenceTime = sequenceTime;
				}
				continue;
			case 3:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				target = instance;
				// When the object already holds a list, new troops are appended to that same list
				// instead of replacing it.
				List<TroopTO> troops = target.troops;
				if (troops == null) troops = new List<TroopTO>();
				// Keeps the current field number, 3, so the loop below can keep consuming
				// consecutive headers for the same field.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<TroopTO> list = troops;
					// Each element is read inside its own frame. Read is called with null, so a
					// fresh TroopTO is built for every element, and EndSubItem returns the reader
					// to the enclosing message.
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					global::com.torvinex.panda.proto.TroopTO item = Read((global::com.torvinex.panda.proto.TroopTO) null, source);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					list.Add(item);
				} while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
		}
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Each BaseAuditChange is written as a separate length-delimited field 1, with the body
	/// produced by the BaseAuditChange overload of Write.
	/// </summary>
	private static void Write(ReqAuditChange instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(ReqAuditChange))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAuditChange), instance.GetType());
		List<BaseAuditChange> auditChanges = instance.auditChanges;
		if(auditChanges != null)
		{
			foreach(BaseAuditChange auditChange in auditChanges)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(auditChange, dest);
				Write(auditChange, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// The only known field is the repeated auditChanges at number 1. A message with no changes
	/// still yields an empty ReqAuditChange.
	/// </summary>
	private static ReqAuditChange Read(ReqAuditChange instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (instance == null) { instance = new ReqAuditChange(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAuditChange(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				global::com.torvinex.panda.proto.ReqAuditChange target = instance;
				// An existing list on the object is reused, so merging into an instance appends
				// further changes after the ones it holds.
				List<BaseAuditChange> auditChanges = target.auditChanges;
				if (auditChanges == null) auditChanges = new List<BaseAuditChange>();
				// Holds 1 so that TryReadFieldHeader below keeps reading back-to-back audit
				// changes without returning to the switch.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<BaseAuditChange> list = auditChanges;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					global::com.torvinex.panda.proto.BaseAuditChange item = Read((global::com.torvinex.panda.proto.BaseAuditChange) null, source);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					list.Add(item);
				} while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
		}
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqAuditChange(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// gachaId is the only known field and is sent whenever it is non-null, even as an empty
	/// string.
	/// </summary>
	private static void Write(ReqClaimGacha instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(ReqClaimGacha))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqClaimGacha), instance.GetType());
		string gachaId = instance.gachaId;
		if(gachaId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(gachaId, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Any field other than 1 goes to extension data. An empty input still yields a ReqClaimGacha
	/// whose gachaId keeps its initial value.
	/// </summary>
	private static ReqClaimGacha Read(ReqClaimGacha instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (instance == null) { instance = new ReqClaimGacha(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqClaimGacha(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				global::com.torvinex.panda.proto.ReqClaimGacha target = instance;
				{
					string gachaId = source.ReadString();
					if (gachaId != null) target.gachaId = gachaId;
				}
				continue;
			}
		}
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqClaimGacha(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// claimTime is a long with no presence check, so it is always written, even when 0. For 0 the
	/// bytes are the header 0x08, from (1 &lt;&lt; 3) | 0, followed by 0x00.
	/// </summary>
	private static void Write(ReqClaimVideoAdReward instance, ProtoBuf.ProtoWriter dest)
	{
		if(instance.GetType() != typeof(ReqClaimVideoAdReward))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqClaimVideoAdReward), instance.GetType());
		long claimTime = instance.claimTime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// WriteInt64 uses plain varint, not zigzag, so a negative claimTime takes 10 bytes, while
		// values from 0 to 127 take one.
		ProtoBuf.ProtoWriter.WriteInt64(claimTime, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}
	private static ReqClaimVideoAdReward Read(ReqClaimVideoAdReward instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (instance == null) { instance = new ReqClaimVideoAdReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)instance);
				continue;
			case 1:
				if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqClaimVideoAdReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
				global::com.torvinex.panda.proto.ReqClaimVideoAdReward target = instance;
				// ReadInt64 decodes the varint back. If field 1 appears twice, the later value
				// replaces the earlier one; if it is absent, claimTime keeps the value the object
				// already had.
				target.claimTime = source.ReadInt64();
				continue;
			}
		}
		if (instance == null) { instance = new global::com.torvinex.panda.proto.ReqClaimVideoAdReward(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
}

using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;
public sealed partial class PersistenceSerializer : TypeModel 
{
	/// <summary>
	/// Writes the device-link request as fields 1 to 7. These numbers must stay in step with the
	/// cases in the matching Read, or values land in the wrong property or in extension data.
	/// </summary>
	private static void Write(ReqAttachDeviceCintaToken __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass instance throws here instead of being
		// written with its extra members silently dropped.
		if(__pbn__obj.GetType() != typeof(ReqAttachDeviceCintaToken))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachDeviceCintaToken), __pbn__obj.GetType());
		string deviceCintaToken = __pbn__obj.deviceCintaToken;
		// Field 1 is written whenever it is non-null, so an empty string still goes on the wire.
		// Field 1 with a length-delimited type has the header byte 0x0A, so "" costs two bytes:
		// 0x0A 0x00.
		if(deviceCintaToken != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceCintaToken, dest);
		}
		string deviceModel = __pbn__obj.deviceModel;
		// Fields 2 to 7 are left out when null or empty. On reading, an absent field keeps
		// whatever the new object's constructor set, so null and "" cannot be told apart after a
		// round trip.
		if(deviceModel != null && deviceModel != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceModel, dest);
		}
		string deviceName = __pbn__obj.deviceName;
		if(deviceName != null && deviceName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceName, dest);
		}
		string os = __pbn__obj.os;
		if(os != null && os != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(os, dest);
		}
		string gcid = __pbn__obj.gcid;
		if(gcid != null && gcid != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(gcid, dest);
		}
		string deviceToken = __pbn__obj.deviceToken;
		if(deviceToken != null && deviceToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceToken, dest);
		}
		string googlePlayId = __pbn__obj.googlePlayId;
		if(googlePlayId != null && googlePlayId != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(googlePlayId, dest);
		}
		// Unknown fields that Read stored as extension data are written back after the known ones,
		// so a message passed through here keeps fields it has no case for.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	/// <summary>
	/// Fills the given instance, or creates one on the first field when none is passed. Every case
	/// creates it the same way, so the first field to arrive decides when that happens.
	/// </summary>
	private static ReqAttachDeviceCintaToken Read(ReqAttachDeviceCintaToken __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
		// ends the loop.
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				// A field number with no case is kept as extension data rather than skipped. The
				// object is created first so there is somewhere to store it.
				if (__pbn__obj == null) { __pbn__obj = new ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				// NoteObject registers the new instance with the reader as soon as it exists,
				// before any field is stored on it. It keeps its place in the reader's reference
				// tracking.
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken __pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					// A null read leaves the property as it was. If the same field appears twice,
					// the later value wins.
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceCintaToken = __pbn__obj_val_val;
				}
				continue;
			case 2:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceModel = __pbn__obj_val_val;
				}
				continue;
			case 3:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceName = __pbn__obj_val_val;
				}
				continue;
			case 4:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.os = __pbn__obj_val_val;
				}
				continue;
			case 5:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.gcid = __pbn__obj_val_val;
				}
				continue;
			case 6:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceToken = __pbn__obj_val_val;
				}
				continue;
			case 7:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.googlePlayId = __pbn__obj_val_val;
				}
				continue;
			}
		}
		// A payload with no fields still yields an instance, so this method never returns null.
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
	private static void Write(ReqAttachFacebook __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		if(__pbn__obj.GetType() != typeof(ReqAttachFacebook))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachFacebook), __pbn__obj.GetType());
		string facebookId = __pbn__obj.facebookId;
		if(facebookId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(facebookId, dest);
		}
		string accessToken = __pbn__obj.accessToken;
		if(accessToken != null && accessToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(accessToken, dest);
		}
		string email = __pbn__obj.email;
		if(email != null && email != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(email, dest);
		}
		string fullname = __pbn__obj.fullname;
		if(fullname != null && fullname != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(fullname, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	private static ReqAttachFacebook Read(ReqAttachFacebook __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (__pbn__obj == null) { __pbn__obj = new ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqAttachFacebook __pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.facebookId = __pbn__obj_val_val;
				}
				continue;
			case 2:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.accessToken = __pbn__obj_val_val;
				}
				continue;
			case 3:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.email = __pbn__obj_val_val;
				}
				continue;
			case 4:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.fullname = __pbn__obj_val_val;
				}
				continue;
			}
		}
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachFacebook(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
	private static void Write(ReqAttachGameCenter __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		if(__pbn__obj.GetType() != typeof(ReqAttachGameCenter))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachGameCenter), __pbn__obj.GetType());
		string gcid = __pbn__obj.gcid;
		if(gcid != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(gcid, dest);
		}
		// Field numbers here jump from 1 to 4. Incoming data carrying 2 or 3 goes through the
		// default branch into extension data and is written back unchanged.
		string fullname = __pbn__obj.fullname;
		if(fullname != null && fullname != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(fullname, dest);
		}
		string deviceToken = __pbn__obj.deviceToken;
		if(deviceToken != null && deviceToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceToken, dest);
		}
		string deviceCinta = __pbn__obj.deviceCinta;
		if(deviceCinta != null && deviceCinta != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceCinta, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	private static ReqAttachGameCenter Read(ReqAttachGameCenter __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (__pbn__obj == null) { __pbn__obj = new ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqAttachGameCenter __pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.gcid = __pbn__obj_val_val;
				}
				continue;
			case 4:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.fullname = __pbn__obj_val_val;
				}
				continue;
			case 5:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceToken = __pbn__obj_val_val;
				}
				continue;
			case 6:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceCinta = __pbn__obj_val_val;
				}
				continue;
			}
		}
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGameCenter(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
	private static void Write(ReqAttachGooglePlay __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		if(__pbn__obj.GetType() != typeof(ReqAttachGooglePlay))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttachGooglePlay), __pbn__obj.GetType());
		string googlePlayUserId = __pbn__obj.googlePlayUserId;
		if(googlePlayUserId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(googlePlayUserId, dest);
		}
		string fullname = __pbn__obj.fullname;
		if(fullname != null && fullname != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(fullname, dest);
		}
		string deviceToken = __pbn__obj.deviceToken;
		if(deviceToken != null && deviceToken != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceToken, dest);
		}
		string deviceCinta = __pbn__obj.deviceCinta;
		if(deviceCinta != null && deviceCinta != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(deviceCinta, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	private static ReqAttachGooglePlay Read(ReqAttachGooglePlay __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (__pbn__obj == null) { __pbn__obj = new ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqAttachGooglePlay __pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.googlePlayUserId = __pbn__obj_val_val;
				}
				continue;
			case 2:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.fullname = __pbn__obj_val_val;
				}
				continue;
			case 3:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceToken = __pbn__obj_val_val;
				}
				continue;
			case 4:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.deviceCinta = __pbn__obj_val_val;
				}
				continue;
			}
		}
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttachGooglePlay(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
	/// <summary>
	/// Both clide and sequenceTime follow the field-1 rule: they are written whenever non-null,
	/// even when empty.
	/// </summary>
	private static void Write(ReqAttackPlayer __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		if(__pbn__obj.GetType() != typeof(ReqAttackPlayer))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAttackPlayer), __pbn__obj.GetType());
		string clide = __pbn__obj.clide;
		if(clide != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(clide, dest);
		}
		string sequenceTime = __pbn__obj.sequenceTime;
		if(sequenceTime != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(sequenceTime, dest);
		}
		List<TroopTO> troops = __pbn__obj.troops;
		if(troops != null)
		{
			foreach(TroopTO troop in troops)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// Each troop is its own length-delimited sub-message with a separate field-3
				// header, one per element. A null list and an empty list both write nothing and
				// read back alike.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(troop, dest);
				Write(troop, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	/// <summary>
	/// A repeated field-3 header appends troops. Scalar fields 1 and 2 are overwritten by a repeat.
	/// </summary>
	private static ReqAttackPlayer Read(ReqAttackPlayer __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (__pbn__obj == null) { __pbn__obj = new ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqAttackPlayer __pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.clide = __pbn__obj_val_val;
				}
				continue;
			case 2:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.sequenceTime = __pbn__obj_val_val;
				}
				continue;
			case 3:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				__pbn__obj_val = __pbn__obj;
				List<TroopTO> troops = __pbn__obj_val.troops;
				if (troops == null) troops = new List<TroopTO>();
				// The number is captured before the loop because TryReadFieldHeader compares
				// against it after the reader has moved past the current item.
				int fieldNumber = source.FieldNumber;
				// The loop takes a run of consecutive field-3 items in one pass.
				// TryReadFieldHeader only advances when the next header carries the same number;
				// any other header is left for the outer loop.
				do
				{
					List<TroopTO> __pbn__obj_val_val1 = troops;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					// Each item is read starting from null, so every element is a fresh instance.
					// StartSubItem and EndSubItem bound the read to the item's length prefix, so
					// one item cannot consume the next field.
					global::com.torvinex.panda.proto.TroopTO x = Read((global::com.torvinex.panda.proto.TroopTO) null, source);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					__pbn__obj_val_val1.Add(x);
				} while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
		}
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAttackPlayer(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
	private static void Write(ReqAuditChange __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		if(__pbn__obj.GetType() != typeof(ReqAuditChange))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqAuditChange), __pbn__obj.GetType());
		List<BaseAuditChange> auditChanges = __pbn__obj.auditChanges;
		if(auditChanges != null)
		{
			foreach(BaseAuditChange auditChange in auditChanges)
			{
				// Each change is written as its own length-delimited field-1 item in list order.
				// The reader adds items in the order they arrive, so list order survives the round
				// trip.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(auditChange, dest);
				Write(auditChange, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	/// <summary>
	/// Reads the audit-change list. Each element is delegated to the BaseAuditChange reader inside
	/// its own sub-item bounds.
	/// </summary>
	private static ReqAuditChange Read(ReqAuditChange __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (__pbn__obj == null) { __pbn__obj = new ReqAuditChange(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAuditChange(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqAuditChange __pbn__obj_val = __pbn__obj;
				List<BaseAuditChange> __pbn__obj_val_val = __pbn__obj_val.auditChanges;
				if (__pbn__obj_val_val == null) __pbn__obj_val_val = new List<BaseAuditChange>();
				int fieldNumber = source.FieldNumber;
				do
				{
					List<BaseAuditChange> __pbn__obj_val_val1 = __pbn__obj_val_val;
					// The sub-item bounds keep a malformed or partly understood change from
					// reading into the following field.
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					global::com.torvinex.panda.proto.BaseAuditChange x = Read((global::com.torvinex.panda.proto.BaseAuditChange) null, source);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					__pbn__obj_val_val1.Add(x);
				} while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
		}
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqAuditChange(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
	private static void Write(ReqClaimGacha __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		if(__pbn__obj.GetType() != typeof(ReqClaimGacha))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqClaimGacha), __pbn__obj.GetType());
		// gachaId follows the field-1 rule: only null is left out.
		string gachaId = __pbn__obj.gachaId;
		if(gachaId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(gachaId, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	private static ReqClaimGacha Read(ReqClaimGacha __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (__pbn__obj == null) { __pbn__obj = new ReqClaimGacha(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqClaimGacha(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqClaimGacha __pbn__obj_val = __pbn__obj;
				{
					string __pbn__obj_val_val = source.ReadString();
					if (__pbn__obj_val_val != null) __pbn__obj_val.gachaId = __pbn__obj_val_val;
				}
				continue;
			}
		}
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqClaimGacha(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
	/// <summary>
	/// The claim time has no null state, so field 1 is always present in the output.
	/// </summary>
	private static void Write(ReqClaimVideoAdReward __pbn__obj, ProtoBuf.ProtoWriter dest)
	{
		if(__pbn__obj.GetType() != typeof(ReqClaimVideoAdReward))
			TypeModel.ThrowUnexpectedSubtype(typeof(ReqClaimVideoAdReward), __pbn__obj.GetType());
		long claimTime = __pbn__obj.claimTime;
		// claimTime is written even when zero, unlike the strings: 0 gives the bytes 0x08 0x00. A
		// negative value is sign-extended to 64 bits and takes 10 bytes as a varint.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(claimTime, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj, dest);
	}
	private static ReqClaimVideoAdReward Read(ReqClaimVideoAdReward __pbn__obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num) {
			default:
				if (__pbn__obj == null) { __pbn__obj = new ReqClaimVideoAdReward(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				source.AppendExtensionData((ProtoBuf.IExtensible)__pbn__obj);
				continue;
			case 1:
				if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqClaimVideoAdReward(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
				global::com.torvinex.panda.proto.ReqClaimVideoAdReward __pbn__obj_val = __pbn__obj;
				// ReadInt64 pairs with WriteInt64 above. A zigzag or fixed-width read would
				// misread the value.
				__pbn__obj_val.claimTime = source.ReadInt64();
				continue;
			}
		}
		if (__pbn__obj == null) { __pbn__obj = new global::com.torvinex.panda.proto.ReqClaimVideoAdReward(); ProtoBuf.ProtoReader.NoteObject(__pbn__obj, source); }
		return __pbn__obj;
	}
}

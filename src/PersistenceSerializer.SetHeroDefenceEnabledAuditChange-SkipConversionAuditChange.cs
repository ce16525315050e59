#pragma warning disable 1591, 0612
using scg=System.Collections.Generic;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// obj is either null or an existing instance to merge into: fields present in the stream
	/// overwrite its values, and fields absent from the stream leave them as they were.
	/// </summary>
	private static com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange Read(com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the input or at the end of the enclosing
		// sub-item, which ends the loop; each pass consumes exactly one field.
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				// The instance is created only when the first field arrives, and NoteObject
				// registers it with the reader before any field is assigned; every case repeats
				// the null check because fields may arrive in any order.
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange(), reader);
				// No default check happens on reading, so a 0 or false on the wire overwrites
				// whatever the instance held.
				obj.buildingId = reader.ReadInt32();
				continue;
				case 2:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange(), reader);
				obj.enabled = reader.ReadBoolean();
				continue;
			}
			// Field numbers not matched by the switch fall through to here; AppendExtensionData
			// keeps the raw field on the object so it is not lost between reading and writing.
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange(), reader);
			reader.AppendExtensionData(obj);
		}
		// For a message with no fields, such as a zero-length sub-item, the loop exits immediately
		// and this line makes sure a new instance is returned instead of null.
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SetHeroDefenceEnabledAuditChange(), reader);
		return obj;
	}
	/// <summary>
	/// The exact-type check makes a derived instance throw instead of being written with only the
	/// base fields, since this writer knows no others.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange), obj.GetType());
		string starterPackId = obj.starterPackId;
		// A null id is omitted entirely, while an empty string is still written as a header plus a
		// zero length. For example, "abc" produces byte 10 ((1 << 3) | 2), length byte 3, then the
		// three characters.
		if(starterPackId!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(starterPackId, writer);
		}
		// Unknown fields gathered by a previous Read are appended after the known ones, so they
		// survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange Read(com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange(), reader);
				// The local target holds the instance the string is assigned to; a null result
				// from ReadString leaves the existing value unchanged.
				com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange starterPackIdTarget = obj;
				string starterPackId = reader.ReadString();
				if(starterPackId!=null) starterPackIdTarget.starterPackId = starterPackId;
				continue;
			}
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SetPackLastPopUpTimeAuditChange(), reader);
		return obj;
	}
	/// <summary>
	/// Each field of SharedBattleTO has its own rule about when it is skipped, so how many bytes
	/// are written depends on which fields hold defaults.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.SharedBattleTO obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.SharedBattleTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SharedBattleTO), obj.GetType());
		string replayID = obj.replayID;
		if(replayID!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(replayID, writer);
		}
		string senderClide = obj.senderClide;
		if(senderClide!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(senderClide, writer);
		}
		string senderName = obj.senderName;
		if(senderName!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(senderName, writer);
		}
		string message = obj.message;
		// Unlike replayID, senderClide and senderName, message is also skipped when it is empty.
		// After a round trip an empty message therefore looks the same as a missing one: Read
		// leaves the field at whatever the new instance holds.
		if(message!=null && message!="") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(message, writer);
		}
		long timestamp = obj.timestamp;
		// timestamp is written even when it is 0: the header byte is 40 ((5 << 3) | 0), followed
		// by a single 0 byte, two bytes in total.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(timestamp, writer);
		string battleContentVersion = obj.battleContentVersion;
		// battleContentVersion follows the same rule as message: both null and empty strings are
		// left off the wire.
		if(battleContentVersion!=null && battleContentVersion!="") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(battleContentVersion, writer);
		}
		long contentTime = obj.contentTime;
		// contentTime is written only when it is nonzero and muted only when it is true, so
		// default values cost no bytes and Read leaves those fields at the instance's own
		// defaults.
		if(contentTime!=((long)0)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(contentTime, writer);
		}
		bool muted = obj.muted;
		if(muted) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(muted, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// The reading side has none of the Write method's skip rules; every field found on the wire is
	/// assigned, whatever its value.
	/// </summary>
	private static com.torvinex.panda.proto.SharedBattleTO Read(com.torvinex.panda.proto.SharedBattleTO obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				com.torvinex.panda.proto.SharedBattleTO replayIDTarget = obj;
				string replayID = reader.ReadString();
				if(replayID!=null) replayIDTarget.replayID = replayID;
				continue;
				case 2:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				com.torvinex.panda.proto.SharedBattleTO senderClideTarget = obj;
				string senderClide = reader.ReadString();
				if(senderClide!=null) senderClideTarget.senderClide = senderClide;
				continue;
				case 3:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				com.torvinex.panda.proto.SharedBattleTO senderNameTarget = obj;
				string senderName = reader.ReadString();
				if(senderName!=null) senderNameTarget.senderName = senderName;
				continue;
				case 4:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				com.torvinex.panda.proto.SharedBattleTO messageTarget = obj;
				string message = reader.ReadString();
				// An empty string read from the wire is non-null, so it replaces the current
				// message even though Write would never have produced it.
				if(message!=null) messageTarget.message = message;
				continue;
				case 5:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				obj.timestamp = reader.ReadInt64();
				continue;
				case 6:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				com.torvinex.panda.proto.SharedBattleTO battleContentVersionTarget = obj;
				string battleContentVersion = reader.ReadString();
				if(battleContentVersion!=null) battleContentVersionTarget.battleContentVersion = battleContentVersion;
				continue;
				case 7:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				obj.contentTime = reader.ReadInt64();
				continue;
				case 8:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
				// ReadBoolean turns any nonzero varint into true, so muted is set whenever field 8
				// is present with a value other than 0.
				obj.muted = reader.ReadBoolean();
				continue;
			}
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SharedBattleTO(), reader);
		return obj;
	}
	/// <summary>
	/// message is the only known field; as in SharedBattleTO, it is omitted when it is null or
	/// empty.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ShareLastBattleAuditChange obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.ShareLastBattleAuditChange)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ShareLastBattleAuditChange), obj.GetType());
		string message = obj.message;
		if(message!=null && message!="") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(message, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static com.torvinex.panda.proto.ShareLastBattleAuditChange Read(com.torvinex.panda.proto.ShareLastBattleAuditChange obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShareLastBattleAuditChange(), reader);
				com.torvinex.panda.proto.ShareLastBattleAuditChange messageTarget = obj;
				string message = reader.ReadString();
				if(message!=null) messageTarget.message = message;
				continue;
			}
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShareLastBattleAuditChange(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShareLastBattleAuditChange(), reader);
		return obj;
	}
	/// <summary>
	/// shieldId is skipped only when it is null, whereas purchaseTime is written unconditionally.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ShieldPurchaseTO obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.ShieldPurchaseTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ShieldPurchaseTO), obj.GetType());
		string shieldId = obj.shieldId;
		if(shieldId!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(shieldId, writer);
		}
		long purchaseTime = obj.purchaseTime;
		// As a plain varint with no zigzag step, a negative purchaseTime takes ten bytes and 0
		// takes one.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(purchaseTime, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static com.torvinex.panda.proto.ShieldPurchaseTO Read(com.torvinex.panda.proto.ShieldPurchaseTO obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldPurchaseTO(), reader);
				com.torvinex.panda.proto.ShieldPurchaseTO shieldIdTarget = obj;
				string shieldId = reader.ReadString();
				if(shieldId!=null) shieldIdTarget.shieldId = shieldId;
				continue;
				case 2:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldPurchaseTO(), reader);
				// An existing purchaseTime is overwritten only when field 2 is present; a message
				// without it leaves the merged instance's value as it was.
				obj.purchaseTime = reader.ReadInt64();
				continue;
			}
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldPurchaseTO(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldPurchaseTO(), reader);
		return obj;
	}
	/// <summary>
	/// The four string fields of ShieldTemplate are omitted only when they are null; amount,
	/// cooldownMinutes and shieldMinutes are always written.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ShieldTemplate obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.ShieldTemplate)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ShieldTemplate), obj.GetType());
		string id = obj.id;
		if(id!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		string nameKey = obj.nameKey;
		if(nameKey!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(nameKey, writer);
		}
		string spriteName = obj.spriteName;
		if(spriteName!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(spriteName, writer);
		}
		string currency = obj.currency;
		if(currency!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(currency, writer);
		}
		int amount = obj.amount;
		// WriteInt32 with Variant sign-extends negative values, so for example amount = -1 costs
		// ten bytes after the header, while values from 0 to 127 need one.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
		int cooldownMinutes = obj.cooldownMinutes;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(cooldownMinutes, writer);
		int shieldMinutes = obj.shieldMinutes;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(shieldMinutes, writer);
		string descKey = obj.descKey;
		if(descKey!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(descKey, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static com.torvinex.panda.proto.ShieldTemplate Read(com.torvinex.panda.proto.ShieldTemplate obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				com.torvinex.panda.proto.ShieldTemplate idTarget = obj;
				string id = reader.ReadString();
				// Each string case follows the same pattern: a null result leaves the field
				// untouched, and anything else, including an empty string, replaces it.
				if(id!=null) idTarget.id = id;
				continue;
				case 2:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				com.torvinex.panda.proto.ShieldTemplate nameKeyTarget = obj;
				string nameKey = reader.ReadString();
				if(nameKey!=null) nameKeyTarget.nameKey = nameKey;
				continue;
				case 3:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				com.torvinex.panda.proto.ShieldTemplate spriteNameTarget = obj;
				string spriteName = reader.ReadString();
				if(spriteName!=null) spriteNameTarget.spriteName = spriteName;
				continue;
				case 4:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				com.torvinex.panda.proto.ShieldTemplate currencyTarget = obj;
				string currency = reader.ReadString();
				if(currency!=null) currencyTarget.currency = currency;
				continue;
				case 5:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				obj.amount = reader.ReadInt32();
				continue;
				case 6:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				obj.cooldownMinutes = reader.ReadInt32();
				continue;
				case 7:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				obj.shieldMinutes = reader.ReadInt32();
				continue;
				case 8:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
				com.torvinex.panda.proto.ShieldTemplate descKeyTarget = obj;
				string descKey = reader.ReadString();
				if(descKey!=null) descKeyTarget.descKey = descKey;
				continue;
			}
			// Unknown fields of a ShieldTemplate are kept in the same way as for the other types,
			// so any extra fields it carries on the wire can be written back out.
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.ShieldTemplate(), reader);
		return obj;
	}
	/// <summary>
	/// Both integers are written even when they are 0, so every SkillPointCost produces at least
	/// four bytes: two headers and two values.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.SkillPointCost obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.SkillPointCost)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SkillPointCost), obj.GetType());
		int skillPoint = obj.skillPoint;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(skillPoint, writer);
		int skillXpRequired = obj.skillXpRequired;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(skillXpRequired, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// A SkillPointCost with neither field present still comes back as a new instance with no
	/// values assigned from the stream.
	/// </summary>
	private static com.torvinex.panda.proto.SkillPointCost Read(com.torvinex.panda.proto.SkillPointCost obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkillPointCost(), reader);
				obj.skillPoint = reader.ReadInt32();
				continue;
				case 2:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkillPointCost(), reader);
				obj.skillXpRequired = reader.ReadInt32();
				continue;
			}
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkillPointCost(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkillPointCost(), reader);
		return obj;
	}
	/// <summary>
	/// Unlike SkipConversionAuditChange, buildingId here is written even when it is 0, so the two
	/// types differ in wire size for a zero building.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.SkipCampCooldownAuditChange obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.SkipCampCooldownAuditChange)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SkipCampCooldownAuditChange), obj.GetType());
		int buildingId = obj.buildingId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(buildingId, writer);
		com.torvinex.panda.proto.ResourceTO costToSkip = obj.costToSkip;
		if(costToSkip!=null) {
			// WireType.String marks field 2 as length-delimited (header byte 18, (2 << 3) | 2).
			// StartSubItem opens a frame, the nested Write fills it, and EndSubItem completes the
			// length prefix; each token must be closed by its own EndSubItem call, in order, or
			// the framing of the enclosing message is broken.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(costToSkip, writer);
			// Overload resolution sends this call to the ResourceTO writer, not back into this
			// method.
			Write(costToSkip, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static com.torvinex.panda.proto.SkipCampCooldownAuditChange Read(com.torvinex.panda.proto.SkipCampCooldownAuditChange obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipCampCooldownAuditChange(), reader);
				obj.buildingId = reader.ReadInt32();
				continue;
				case 2:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipCampCooldownAuditChange(), reader);
				com.torvinex.panda.proto.SkipCampCooldownAuditChange costToSkipTarget = obj;
				// The current costToSkip is passed into the nested Read so that, when field 2
				// occurs more than once, later occurrences merge into the same ResourceTO rather
				// than replacing it, as protobuf merge rules require for embedded messages.
				com.torvinex.panda.proto.ResourceTO existingCost = obj.costToSkip;
				// StartSubItem limits the reader to the sub-item's length, so the nested Read's
				// header loop stops at its end; EndSubItem then hands control back to the outer
				// message.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ResourceTO costToSkip = Read(existingCost, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// Only a non-null result replaces costToSkip, so a null result leaves the previous
				// cost in place.
				if(costToSkip!=null) costToSkipTarget.costToSkip = costToSkip;
				continue;
			}
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipCampCooldownAuditChange(), reader);
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipCampCooldownAuditChange(), reader);
		return obj;
	}
	/// <summary>
	/// buildingId is left off the wire when it is 0, so a zero building is carried only by the
	/// absence of field 1.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.SkipConversionAuditChange obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType()!=typeof(com.torvinex.panda.proto.SkipConversionAuditChange)) ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SkipConversionAuditChange), obj.GetType());
		int buildingId = obj.buildingId;
		// On reading, a missing field 1 is never assigned, so buildingId keeps the new instance's
		// default or the merged instance's value.
		if(buildingId!=0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(buildingId, writer);
		}
		com.torvinex.panda.proto.ResourceTO costToSkip = obj.costToSkip;
		if(costToSkip!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(costToSkip, writer);
			Write(costToSkip, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reading mirrors SkipCampCooldownAuditChange exactly; only the Write side treats a zero
	/// buildingId differently.
	/// </summary>
	private static com.torvinex.panda.proto.SkipConversionAuditChange Read(com.torvinex.panda.proto.SkipConversionAuditChange obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipConversionAuditChange(), reader);
				obj.buildingId = reader.ReadInt32();
				continue;
				case 2:
				if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipConversionAuditChange(), reader);
				com.torvinex.panda.proto.SkipConversionAuditChange costToSkipTarget = obj;
				com.torvinex.panda.proto.ResourceTO existingCost = obj.costToSkip;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// As in the camp variant, the ResourceTO overload of Read receives the existing
				// cost and may return it updated in place.
				com.torvinex.panda.proto.ResourceTO costToSkip = Read(existingCost, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if(costToSkip!=null) costToSkipTarget.costToSkip = costToSkip;
				continue;
			}
			if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipConversionAuditChange(), reader);
			// Unrecognised fields of a SkipConversionAuditChange also go to its extension store
			// and are emitted again by the matching Write.
			reader.AppendExtensionData(obj);
		}
		if(obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.SkipConversionAuditChange(), reader);
		return obj;
	}
}
#pragma warning restore 1591, 0612

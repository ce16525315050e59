	/*
	 * Converts one enum and a set of response messages to and from the protobuf wire format, using
	 * protobuf-net's ProtoWriter and ProtoReader, with one Write and Read overload per type in
	 * this part of PersistenceSerializer. Each Write first rejects any object whose runtime type
	 * is not exactly the declared type. It then emits every set field as a header plus a value and
	 * finishes by appending any stored extension data. Each Read loops over field headers until
	 * the reader returns 0, creates its target object only when needed, and sends unknown field
	 * numbers to extension data. Nested messages are bracketed by StartSubItem and EndSubItem and
	 * handled by the overload for their static type. Read methods merge into the object passed in,
	 * so fields missing from the stream keep their earlier values.
	 */
	using ProtoBuf.Meta;
	public sealed partial class PersistenceSerializer : TypeModel {
		/// <summary>
		/// Encodes the enum as a varint under field 1, using its own wire numbers rather than the
		/// enum's underlying values.
		/// </summary>
		private static void Write(global::com.torvinex.panda.proto.ResourceTypeTO obj, global::ProtoBuf.ProtoWriter dest) {
			// The header goes out before the switch, so for Gas the bytes are 0x08, which is (1 <<
			// 3) | 0 for a varint, and then 0x04.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			switch (obj) {
			// Each wire number comes from this explicit mapping by member name, so changing the
			// enum's numeric values does not change the encoding, but renumbering these cases
			// does.
			case global::com.torvinex.panda.proto.ResourceTypeTO.Solid: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Liquid: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Premium: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Gas: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Gold: global::ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
			// Any value outside the five named members, such as a cast from an undefined integer,
			// makes the writer throw after the field header has already been emitted.
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
			}
		}
		/// <summary>
		/// The value argument is ignored, because the enum is replaced whole by whatever number is
		/// read.
		/// </summary>
		private static global::com.torvinex.panda.proto.ResourceTypeTO Read(global::com.torvinex.panda.proto.ResourceTypeTO value, global::ProtoBuf.ProtoReader source) {
			global::com.torvinex.panda.proto.ResourceTypeTO result = default(global::com.torvinex.panda.proto.ResourceTypeTO);
			// The reader is expected to be positioned on the varint payload of a field whose
			// header was already consumed.
			int wireValue = source.ReadInt32();
			switch (wireValue) {
			case 1: result = global::com.torvinex.panda.proto.ResourceTypeTO.Solid; break;
			case 2: result = global::com.torvinex.panda.proto.ResourceTypeTO.Liquid; break;
			case 3: result = global::com.torvinex.panda.proto.ResourceTypeTO.Premium; break;
			case 4: result = global::com.torvinex.panda.proto.ResourceTypeTO.Gas; break;
			case 5: result = global::com.torvinex.panda.proto.ResourceTypeTO.Gold; break;
			// Unknown wire numbers such as 0 or 6 throw instead of falling back to the default
			// member, so result never carries an unmapped value.
			default: source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ResourceTypeTO), wireValue); break;
			}	// don't merge, as we're an enum and hence atomic
			return result;
		}
		private static void Write(global::com.torvinex.panda.proto.RespAllInOneLogin obj, global::ProtoBuf.ProtoWriter dest) {
			// Only the exact type is accepted, so a subclass instance throws instead of being
			// written in its base shape. A null obj fails here on GetType.
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespAllInOneLogin)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespAllInOneLogin), obj.GetType());
			string authenticationTicket = obj.authenticationTicket;
			// Only null is skipped. An empty string is still written as header 0x0A followed by
			// length 0, unlike attachedName further down.
			if(authenticationTicket != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(authenticationTicket, dest);
			}
			string clide = obj.clide;
			if(clide != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(clide, dest);
			}
			long expiryTime = obj.expiryTime;
			// expiryTime is written even when it is 0, giving the bytes 0x18 and 0x00, so a reader
			// always sees this field.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(expiryTime, dest);
			string cinta = obj.cinta;
			if(cinta != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(cinta, dest);
			}
			// A null list and an empty list both produce no bytes. Each element gets its own field
			// 10 header rather than one packed block.
			if(obj.conflicts != null) {
				foreach(var item in obj.conflicts) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
					// StartSubItem returns a token that EndSubItem needs to finish the element's
					// length prefix, so the two calls must stay paired around Write(item).
					var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
				}
			}
			// Fields that an earlier Read could not map are written back after the known fields,
			// so unknown data survives a read and write round trip.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// obj may be null or an existing instance. With an existing instance, only the fields
		/// present in the stream overwrite its members.
		/// </summary>
		private static global::com.torvinex.panda.proto.RespAllInOneLogin Read(global::com.torvinex.panda.proto.RespAllInOneLogin obj, global::ProtoBuf.ProtoReader source) {
			int num;
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop.
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				// The instance is created on the first field and registered with the reader
				// through NoteObject before its members are filled.
				case 1: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAllInOneLogin(), source);
				global::com.torvinex.panda.proto.RespAllInOneLogin target = obj;
				string s = source.ReadString();
				// A null read leaves the current value untouched rather than clearing it.
				if(s != null) target.authenticationTicket = s;
				} break;
				case 2: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAllInOneLogin(), source);
				global::com.torvinex.panda.proto.RespAllInOneLogin target = obj;
				string s = source.ReadString();
				if(s != null) target.clide = s;
				} break;
				case 3: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAllInOneLogin(), source);
				// A repeated field 3 simply overwrites, so the last value in the stream wins.
				obj.expiryTime = source.ReadInt64();
				} break;
				case 4: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAllInOneLogin(), source);
				global::com.torvinex.panda.proto.RespAllInOneLogin target = obj;
				string s = source.ReadString();
				if(s != null) target.cinta = s;
				} break;
				case 10: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAllInOneLogin(), source);
				global::System.Collections.Generic.List<global::com.torvinex.panda.proto.LoginConflict> conflicts = obj.conflicts;
				if(conflicts == null) conflicts = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.LoginConflict>();
				// The current field number is saved so the loop below can keep consuming entries
				// with the same number.
				int oldField = source.FieldNumber;
				do { global::System.Collections.Generic.List<global::com.torvinex.panda.proto.LoginConflict> list = conflicts;
				var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Each conflict entry is read from null into a fresh object, not merged into an
				// existing list element.
				global::com.torvinex.panda.proto.LoginConflict s = Read((global::com.torvinex.panda.proto.LoginConflict)null, source);
				global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
				list.Add(s);
				} while (source.TryReadFieldHeader(oldField));
				} break;
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAllInOneLogin(), source);
					// Field numbers this type does not define are kept as extension data on obj,
					// which Write re-emits later.
					source.AppendExtensionData(obj);
				} break;
				}
			}
			// An empty message still yields a new instance, so callers never get null back from a
			// stream with no fields.
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAllInOneLogin(), source);
			return obj;
		}
		/// <summary>
		/// This type has no known fields, so its output is only its stored extension data, and an
		/// instance without any produces zero bytes.
		/// </summary>
		private static void Write(global::com.torvinex.panda.proto.RespAttachDeviceCintaToken obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespAttachDeviceCintaToken)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespAttachDeviceCintaToken), obj.GetType());
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		private static global::com.torvinex.panda.proto.RespAttachDeviceCintaToken Read(global::com.torvinex.panda.proto.RespAttachDeviceCintaToken obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				// Every field number lands here and is kept as extension data, since no case names
				// a known field.
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachDeviceCintaToken(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			// Reading zero fields still returns a new, registered instance.
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachDeviceCintaToken(), source);
			return obj;
		}
		/// <summary>
		/// Like the earlier field-less type, the only output is the stored extension data after the
		/// exact-type check.
		/// </summary>
		private static void Write(global::com.torvinex.panda.proto.RespAttachFacebook obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespAttachFacebook)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespAttachFacebook), obj.GetType());
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// All incoming fields become extension data, and the returned object is never null.
		/// </summary>
		private static global::com.torvinex.panda.proto.RespAttachFacebook Read(global::com.torvinex.panda.proto.RespAttachFacebook obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachFacebook(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachFacebook(), source);
			return obj;
		}
		private static void Write(global::com.torvinex.panda.proto.RespAttachGameCenter obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespAttachGameCenter)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespAttachGameCenter), obj.GetType());
			global::System.String attachedName = obj.attachedName;
			// Both null and "" are omitted. Since Read leaves the field unchanged when it is
			// absent, the two cannot be told apart after a round trip.
			if(attachedName != null && attachedName != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(attachedName, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		private static global::com.torvinex.panda.proto.RespAttachGameCenter Read(global::com.torvinex.panda.proto.RespAttachGameCenter obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				// An empty string read from the wire is assigned as is. Only a null result from
				// ReadString is skipped.
				case 1: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachGameCenter(), source);
				global::com.torvinex.panda.proto.RespAttachGameCenter target = obj;
				string s = source.ReadString();
				if(s != null) target.attachedName = s;
				} break;
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachGameCenter(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachGameCenter(), source);
			return obj;
		}
		/// <summary>
		/// Uses the same rule as the previous attach response: attachedName goes under field 1 only
		/// when it is neither null nor "".
		/// </summary>
		private static void Write(global::com.torvinex.panda.proto.RespAttachGooglePlay obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespAttachGooglePlay)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespAttachGooglePlay), obj.GetType());
			global::System.String attachedName = obj.attachedName;
			if(attachedName != null && attachedName != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(attachedName, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		private static global::com.torvinex.panda.proto.RespAttachGooglePlay Read(global::com.torvinex.panda.proto.RespAttachGooglePlay obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				case 1: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachGooglePlay(), source);
				global::com.torvinex.panda.proto.RespAttachGooglePlay target = obj;
				string s = source.ReadString();
				// A repeated field 1 overwrites, so the last occurrence wins.
				if(s != null) target.attachedName = s;
				} break;
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachGooglePlay(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttachGooglePlay(), source);
			return obj;
		}
		private static void Write(global::com.torvinex.panda.proto.RespAttackPlayer obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespAttackPlayer)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespAttackPlayer), obj.GetType());
			bool canBeAttacked = obj.canBeAttacked;
			// canBeAttacked is always written, so false becomes the bytes 0x08 and 0x00 rather
			// than being left out.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(canBeAttacked, dest);
			global::com.torvinex.panda.proto.PlayerRivalTO playerRival = obj.playerRival;
			// The rival is a length-delimited sub-message under field 2, written by the
			// PlayerRivalTO overload and skipped entirely when it is null.
			if(playerRival != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				var tok = global::ProtoBuf.ProtoWriter.StartSubItem(playerRival, dest);
				Write(playerRival, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
			}
			long sheildExpiry = obj.sheildExpiry;
			// A zero sheildExpiry is left out. Reading such a message leaves the member at its
			// current value, which is 0 for a newly created instance.
			if(sheildExpiry != 0L) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(sheildExpiry, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		private static global::com.torvinex.panda.proto.RespAttackPlayer Read(global::com.torvinex.panda.proto.RespAttackPlayer obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				case 1: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttackPlayer(), source);
				obj.canBeAttacked = source.ReadBoolean();
				} break;
				case 2: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttackPlayer(), source);
				global::com.torvinex.panda.proto.RespAttackPlayer target = obj;
				// The existing rival is passed in, so the fields in this sub-message merge into
				// it. The PlayerRivalTO overload is relied on to create one when it is null.
				global::com.torvinex.panda.proto.PlayerRivalTO playerRival = obj.playerRival;
				var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::com.torvinex.panda.proto.PlayerRivalTO s = Read(playerRival, source);
				global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
				// The non-null guard means a failed or empty nested read never replaces an
				// existing rival with null.
				if(s != null) target.playerRival = s;
				} break;
				case 3: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttackPlayer(), source);
				obj.sheildExpiry = source.ReadInt64();
				} break;
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttackPlayer(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAttackPlayer(), source);
			return obj;
		}
		/// <summary>
		/// Another field-less response: after the exact-type check, only its extension data is
		/// emitted.
		/// </summary>
		private static void Write(global::com.torvinex.panda.proto.RespAuditChange obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespAuditChange)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespAuditChange), obj.GetType());
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Every field read here is stored as extension data, and a new instance is returned when
		/// the stream is empty.
		/// </summary>
		private static global::com.torvinex.panda.proto.RespAuditChange Read(global::com.torvinex.panda.proto.RespAuditChange obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAuditChange(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespAuditChange(), source);
			return obj;
		}
		private static void Write(global::com.torvinex.panda.proto.RespClaimGacha obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespClaimGacha)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespClaimGacha), obj.GetType());
			global::System.String gachaRewardTemplateId = obj.gachaRewardTemplateId;
			// The template id is written only when it is non-empty, so both null and "" come back
			// unchanged by Read.
			if(gachaRewardTemplateId != null && gachaRewardTemplateId != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(gachaRewardTemplateId, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		private static global::com.torvinex.panda.proto.RespClaimGacha Read(global::com.torvinex.panda.proto.RespClaimGacha obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				// The object is created lazily here, so an empty payload still reaches the null
				// check at the end of the method.
				case 1: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespClaimGacha(), source);
				global::com.torvinex.panda.proto.RespClaimGacha target = obj;
				string s = source.ReadString();
				if(s != null) target.gachaRewardTemplateId = s;
				} break;
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespClaimGacha(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespClaimGacha(), source);
			return obj;
		}
		/// <summary>
		/// This type's output is only its stored extension data, which is empty for a fresh
		/// instance.
		/// </summary>
		private static void Write(global::com.torvinex.panda.proto.RespClaimVideoAdReward obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespClaimVideoAdReward)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespClaimVideoAdReward), obj.GetType());
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// All field numbers fall to the default case and are kept as extension data.
		/// </summary>
		private static global::com.torvinex.panda.proto.RespClaimVideoAdReward Read(global::com.torvinex.panda.proto.RespClaimVideoAdReward obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespClaimVideoAdReward(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespClaimVideoAdReward(), source);
			return obj;
		}
		/// <summary>
		/// Another field-less message, encoded purely as extension data after the runtime type
		/// check.
		/// </summary>
		private static void Write(global::com.torvinex.panda.proto.RespClearPersonalPerks obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespClearPersonalPerks)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespClearPersonalPerks), obj.GetType());
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Like the other field-less Reads, this returns a non-null instance holding only
		/// unrecognised fields.
		/// </summary>
		private static global::com.torvinex.panda.proto.RespClearPersonalPerks Read(global::com.torvinex.panda.proto.RespClearPersonalPerks obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespClearPersonalPerks(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespClearPersonalPerks(), source);
			return obj;
		}
		private static void Write(global::com.torvinex.panda.proto.RespCreateClan obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespCreateClan)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespCreateClan), obj.GetType());
			// The clan is written as a nested, length-prefixed ClanTO under field 1 when it is not
			// null.
			global::com.torvinex.panda.proto.ClanTO clan = obj.clan;
			if(clan != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				var tok = global::ProtoBuf.ProtoWriter.StartSubItem(clan, dest);
				Write(clan, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
			}
			bool hasExisting = obj.hasExisting;
			// Only true is written. A false flag produces no bytes, and Read then keeps the
			// target's current value.
			if(hasExisting != false) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(hasExisting, dest);
			}
			bool hasInappropriateName = obj.hasInappropriateName;
			// Same rule as hasExisting: field 3 appears on the wire only when the flag is true.
			if(hasInappropriateName != false) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(hasInappropriateName, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		private static global::com.torvinex.panda.proto.RespCreateClan Read(global::com.torvinex.panda.proto.RespCreateClan obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				case 1: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespCreateClan(), source);
				global::com.torvinex.panda.proto.RespCreateClan target = obj;
				// The current clan is handed to the ClanTO overload so that nested fields merge
				// into it instead of replacing it.
				global::com.torvinex.panda.proto.ClanTO clan = obj.clan;
				var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::com.torvinex.panda.proto.ClanTO s = Read(clan, source);
				global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
				// A null result keeps the existing clan, so a merge never clears it.
				if(s != null) target.clan = s;
				} break;
				case 2: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespCreateClan(), source);
				// The last occurrence wins if field 2 appears more than once.
				obj.hasExisting = source.ReadBoolean();
				} break;
				case 3: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespCreateClan(), source);
				obj.hasInappropriateName = source.ReadBoolean();
				} break;
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespCreateClan(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespCreateClan(), source);
			return obj;
		}
		private static void Write(global::com.torvinex.panda.proto.RespDebugAddNotification obj, global::ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(global::com.torvinex.panda.proto.RespDebugAddNotification)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.RespDebugAddNotification), obj.GetType());
			// timestamp is a string on the wire and is stored as received, with no parsing in
			// either direction.
			string timestamp = obj.timestamp;
			// Only null is skipped, so an empty timestamp is still sent as field 1 with length 0.
			if(timestamp != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(timestamp, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		private static global::com.torvinex.panda.proto.RespDebugAddNotification Read(global::com.torvinex.panda.proto.RespDebugAddNotification obj, global::ProtoBuf.ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
				case 1: { if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespDebugAddNotification(), source);
				global::com.torvinex.panda.proto.RespDebugAddNotification target = obj;
				string s = source.ReadString();
				// A null string from the reader leaves the current timestamp as it was.
				if(s != null) target.timestamp = s;
				} break;
				default: {
					if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespDebugAddNotification(), source);
					source.AppendExtensionData(obj);
				} break;
				}
			}
			// As with every Read here, a message with no fields still returns a new, registered
			// instance rather than null.
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.panda.proto.RespDebugAddNotification(), source);
			return obj;
		}
	}

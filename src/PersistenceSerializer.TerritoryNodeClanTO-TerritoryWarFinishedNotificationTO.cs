public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Builds or fills a TerritoryNodeClanTO from the reader's current message. The loop reads
	/// field headers until ReadFieldHeader returns 0, which marks the end of the message or of the
	/// enclosing sub-item. The object is created lazily on the first field seen, so the caller may
	/// pass null. If the message holds no fields at all, the block after the loop still creates
	/// one, so the method never returns null. Field 1 is clanId, field 2 is points and field 3 is
	/// the repeated clides strings; any other number is kept as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.TerritoryNodeClanTO Read(global::com.torvinex.panda.proto.TerritoryNodeClanTO obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				// Creation is repeated in every branch because any field may arrive first.
				// NoteObject registers the new instance with the reader straight away, before any
				// of its members are read.
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeClanTO created = new global::com.torvinex.panda.proto.TerritoryNodeClanTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::com.torvinex.panda.proto.TerritoryNodeClanTO target = obj;
				string text = reader.ReadString();
				// A null read leaves the current clanId as it was rather than overwriting it with
				// null.
				if (text != null) {
					target.clanId = text;
				}
			} else if (field == 2) {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeClanTO created = new global::com.torvinex.panda.proto.TerritoryNodeClanTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// The varint is decoded as a signed 32-bit value. If field 2 appears twice in one
				// message, the later entry replaces the earlier one, since each one is a plain
				// assignment.
				obj.points = reader.ReadInt32();
			} else if (field == 3) {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeClanTO created = new global::com.torvinex.panda.proto.TerritoryNodeClanTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::System.Collections.Generic.List<string> list = obj.clides;
				if (list == null) {
					list = new global::System.Collections.Generic.List<string>();
				}
				// Repeated strings arrive as one header per entry, so the loop keeps consuming
				// while the next header has the same field number. TryReadFieldHeader moves on
				// only when the number matches; otherwise the outer loop handles that header. For
				// example, three consecutive field-3 entries are all taken in one pass of this
				// branch.
				int fieldNumber = reader.FieldNumber;
				do {
					list.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(fieldNumber));
			} else {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeClanTO created = new global::com.torvinex.panda.proto.TerritoryNodeClanTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// Unknown field numbers are not dropped. AppendExtensionData copies the raw field
				// into the object's extension store, so a later ProtoWriter.AppendExtensionData on
				// the same object can write it out again.
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
		}
		// Reached only when no field was read, for example for a zero-length sub-item, giving an
		// object in its newly constructed state.
		if ((object)obj == null) {
			global::com.torvinex.panda.proto.TerritoryNodeClanTO created = new global::com.torvinex.panda.proto.TerritoryNodeClanTO();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes TerritoryNodeTemplate fields in ascending field-number order, 1 through 11, and then
	/// the extension data. Each kind of member has its own skip rule. id is written whenever it is
	/// non-null, even when empty, while territoryMapId and name are skipped when empty. Ints are
	/// skipped when they equal their default value. Lists write one header per element and write
	/// nothing when null or empty.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.TerritoryNodeTemplate obj, global::ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted. Any subclass instance makes ThrowUnexpectedSubtype
		// throw before a single byte is written, because this method writes only this type's own
		// members.
		if ((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.panda.proto.TerritoryNodeTemplate)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TerritoryNodeTemplate), ((object)obj).GetType());
		}
		string id = obj.id;
		// Only null suppresses field 1. An empty id is still written as tag 10 ((1 << 3) | 2)
		// followed by length 0, two bytes in all, and the reader assigns "" back.
		if (id != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		string territoryMapId = obj.territoryMapId;
		// Unlike id, an empty territoryMapId is treated the same as null and omitted. The reader
		// then sees no field 2 and leaves that member as the object already holds it.
		if (territoryMapId != null && !(territoryMapId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(territoryMapId, writer);
		}
		global::System.Collections.Generic.List<float> position = obj.position;
		if (position != null) {
			global::System.Collections.Generic.List<float> list = position;
			// Each float gets its own header with wire type Fixed32 rather than one packed block.
			// For example, position [1.5, 2.0] produces tag 0x1D ((3 << 3) | 5) plus four bytes
			// for each element, 10 bytes in total.
			foreach (float item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(item, writer);
			}
		}
		int pointsRequired = obj.pointsRequired;
		// Zero is not written. For example, 300 is written as tag 0x20 followed by the varint
		// bytes 0xAC 0x02. A negative value is sign-extended and takes the full ten-byte varint
		// form.
		if (pointsRequired != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pointsRequired, writer);
		}
		global::System.Collections.Generic.List<string> neighbours = obj.neighbours;
		if (neighbours != null) {
			global::System.Collections.Generic.List<string> list = neighbours;
			// Each neighbour string becomes its own field-5 entry, so list order is kept on the
			// wire. The reader's repeat loop adds them back in the same order.
			foreach (string item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
		}
		global::System.Collections.Generic.List<string> rewardIds = obj.rewardIds;
		if (rewardIds != null) {
			global::System.Collections.Generic.List<string> list = rewardIds;
			// rewardIds uses the same one-header-per-element layout as neighbours, under field
			// number 6.
			foreach (string item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
		}
		int ownerClan = obj.ownerClan;
		// Same rule as pointsRequired: an ownerClan of 0 produces no bytes.
		if (ownerClan != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(ownerClan, writer);
		}
		string name = obj.name;
		// name follows the same empty-as-absent rule as territoryMapId, unlike id.
		if (name != null && !(name == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		int territoryPoints = obj.territoryPoints;
		// The skip value here is 1, not 0. A territoryPoints of 1 is never written, while 0 is
		// written explicitly as tag 0x48 ((9 << 3) | 0) followed by 0x00. After a round trip, a
		// value of 1 therefore comes back as whatever a newly created TerritoryNodeTemplate holds
		// in that member.
		if (territoryPoints != 1) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(territoryPoints, writer);
		}
		global::System.Collections.Generic.List<string> perks = obj.perks;
		if (perks != null) {
			global::System.Collections.Generic.List<string> list = perks;
			foreach (string item in list) {
				// perks is the third repeated string list, written element by element under field
				// 10.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
		}
		bool isWin = obj.isWin;
		// Only true is written, as tag 0x58 followed by 0x01. false produces no bytes, so a reader
		// sees false only through the object's initial state.
		if (isWin) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(isWin, writer);
		}
		// Extension data captured by a reader's default branch is appended after all known fields.
		// Unknown fields from an earlier read are therefore written back out.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads a TerritoryNodeTemplate with the same lazy-creation loop as the clan reader, using a
	/// switch over field numbers 1 to 11; other numbers go to extension data. A missing field
	/// leaves its member untouched. Values the writer skipped (empty strings, zero ints, a
	/// territoryPoints of 1, a false isWin) therefore keep whatever the object held when it was
	/// created or passed in.
	/// </summary>
	private static global::com.torvinex.panda.proto.TerritoryNodeTemplate Read(global::com.torvinex.panda.proto.TerritoryNodeTemplate obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::com.torvinex.panda.proto.TerritoryNodeTemplate idTarget = obj;
				string idText = reader.ReadString();
				if (idText != null) {
					idTarget.id = idText;
				}
				break;
			case 2:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::com.torvinex.panda.proto.TerritoryNodeTemplate mapTarget = obj;
				string mapText = reader.ReadString();
				if (mapText != null) {
					mapTarget.territoryMapId = mapText;
				}
				break;
			case 3: {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::System.Collections.Generic.List<float> list = obj.position;
				if (list == null) {
					list = new global::System.Collections.Generic.List<float>();
				}
				// Field 3 accepts both encodings. Any wire type other than String means one float
				// per header, as the writer produces, and the repeat loop consumes them. Wire type
				// String means a packed block: StartSubItem reads its length, HasSubValue stays
				// true while Fixed32 values remain inside it, and EndSubItem closes the block. For
				// example, a packed header with length 8 yields two floats.
				if (reader.WireType != global::ProtoBuf.WireType.String) {
					int fieldNumber = reader.FieldNumber;
					do {
						// ReadSingle reads the four little-endian bytes of one Fixed32 value.
						list.Add(reader.ReadSingle());
					} while (reader.TryReadFieldHeader(fieldNumber));
				} else {
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader)) {
						list.Add(reader.ReadSingle());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				break;
			}
			case 4:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// The last field-4 entry wins if the field appears more than once.
				obj.pointsRequired = reader.ReadInt32();
				break;
			case 5: {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::System.Collections.Generic.List<string> list = obj.neighbours;
				if (list == null) {
					list = new global::System.Collections.Generic.List<string>();
				}
				// All consecutive neighbour entries are read in one pass, so the order of the list
				// follows the order on the wire.
				int fieldNumber = reader.FieldNumber;
				do {
					list.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 6: {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::System.Collections.Generic.List<string> list = obj.rewardIds;
				if (list == null) {
					list = new global::System.Collections.Generic.List<string>();
				}
				// Same repeated-string pattern for rewardIds under field 6.
				int fieldNumber = reader.FieldNumber;
				do {
					list.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 7:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// Read as a signed varint, matching the writer's WriteInt32 for field 7.
				obj.ownerClan = reader.ReadInt32();
				break;
			case 8:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::com.torvinex.panda.proto.TerritoryNodeTemplate nameTarget = obj;
				string nameText = reader.ReadString();
				if (nameText != null) {
					// A null read leaves name unchanged, the same as for id and territoryMapId.
					nameTarget.name = nameText;
				}
				break;
			case 9:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// A field-9 entry exists only when the writer saw a value other than 1, so a 0
				// read here is a real zero, not a default.
				obj.territoryPoints = reader.ReadInt32();
				break;
			case 10: {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::System.Collections.Generic.List<string> list = obj.perks;
				if (list == null) {
					list = new global::System.Collections.Generic.List<string>();
				}
				// perks entries are collected the same way as neighbours and rewardIds.
				int fieldNumber = reader.FieldNumber;
				do {
					list.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 11:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// The writer emits this field only for true, so in practice a value read here is
				// true.
				obj.isWin = reader.ReadBoolean();
				break;
			default:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// Unknown numbers, including any beyond 11, are kept in the extension store
				// instead of failing the read.
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if ((object)obj == null) {
			global::com.torvinex.panda.proto.TerritoryNodeTemplate created = new global::com.torvinex.panda.proto.TerritoryNodeTemplate();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes TerritoryNodeTO: nodeId as field 1 whenever it is non-null, each clan as a
	/// length-delimited field-2 sub-message, ownedClanId as field 3 only when non-empty, and then
	/// the extension data.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.TerritoryNodeTO obj, global::ProtoBuf.ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.panda.proto.TerritoryNodeTO)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TerritoryNodeTO), ((object)obj).GetType());
		}
		string nodeId = obj.nodeId;
		if (nodeId != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(nodeId, writer);
		}
		global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeClanTO> clans = obj.clans;
		if (clans != null) {
			global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeClanTO> list = clans;
			foreach (global::com.torvinex.panda.proto.TerritoryNodeClanTO item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested message so the writer can put its
				// length prefix in front of the clan's bytes. Each StartSubItem needs its matching
				// EndSubItem with the returned token, in nesting order. Overload resolution sends
				// Write(item, writer) to the TerritoryNodeClanTO writer.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		string ownedClanId = obj.ownedClanId;
		// ownedClanId treats empty like null, unlike nodeId, which is written even when empty.
		if (ownedClanId != null && !(ownedClanId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(ownedClanId, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads TerritoryNodeTO using the same lazy-creation loop, written as an if/else chain over
	/// field numbers 1 to 3.
	/// </summary>
	private static global::com.torvinex.panda.proto.TerritoryNodeTO Read(global::com.torvinex.panda.proto.TerritoryNodeTO obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTO created = new global::com.torvinex.panda.proto.TerritoryNodeTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::com.torvinex.panda.proto.TerritoryNodeTO target = obj;
				string text = reader.ReadString();
				if (text != null) {
					target.nodeId = text;
				}
			} else if (field == 2) {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTO created = new global::com.torvinex.panda.proto.TerritoryNodeTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeClanTO> list = obj.clans;
				if (list == null) {
					list = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TerritoryNodeClanTO>();
				}
				// Each field-2 entry is a length-delimited clan message. StartSubItem limits the
				// reader to that message's bytes, the clan Read above builds the item, and
				// EndSubItem returns the reader to the outer message. Consecutive field-2 entries
				// are handled in one pass.
				int fieldNumber = reader.FieldNumber;
				do {
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the clan Read create the instance. Even for a zero-length
					// entry, its final block creates one, so a null item is never added here.
					global::com.torvinex.panda.proto.TerritoryNodeClanTO item = Read((global::com.torvinex.panda.proto.TerritoryNodeClanTO)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
			} else if (field == 3) {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTO created = new global::com.torvinex.panda.proto.TerritoryNodeTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::com.torvinex.panda.proto.TerritoryNodeTO target = obj;
				string text = reader.ReadString();
				if (text != null) {
					// A null read keeps the previous ownedClanId.
					target.ownedClanId = text;
				}
			} else {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeTO created = new global::com.torvinex.panda.proto.TerritoryNodeTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
		}
		if ((object)obj == null) {
			global::com.torvinex.panda.proto.TerritoryNodeTO created = new global::com.torvinex.panda.proto.TerritoryNodeTO();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes TerritoryNodeWeaponChangeNotificationTO. weapons is its only known member and uses
	/// field number 2. Each weapon is a length-delimited sub-message written by the
	/// ActiveWarWeaponTO overload, and the extension data follows.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO obj, global::ProtoBuf.ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO), ((object)obj).GetType());
		}
		global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ActiveWarWeaponTO> weapons = obj.weapons;
		if (weapons != null) {
			global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ActiveWarWeaponTO> list = weapons;
			foreach (global::com.torvinex.panda.proto.ActiveWarWeaponTO item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	private static global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO Read(global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// Only field 2 is recognised. Any other number, including 1, goes to the extension
			// store, so the weapon field number here and in the writer above must stay the same.
			if (field == 2) {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO created = new global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ActiveWarWeaponTO> list = obj.weapons;
				if (list == null) {
					list = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ActiveWarWeaponTO>();
				}
				int fieldNumber = reader.FieldNumber;
				do {
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null lets the ActiveWarWeaponTO overload start from no existing
					// instance; the sub-item bounds keep it inside this one entry.
					global::com.torvinex.panda.proto.ActiveWarWeaponTO item = Read((global::com.torvinex.panda.proto.ActiveWarWeaponTO)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
			} else {
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO created = new global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
		}
		if ((object)obj == null) {
			global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO created = new global::com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes TerritoryWarFinishedClanResultTO: clanId only when non-empty, and territoryPoints and
	/// finishPosition only when non-zero. For example, an empty clanId with both ints at 0 writes
	/// no known fields, only any extension data.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO obj, global::ProtoBuf.ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO), ((object)obj).GetType());
		}
		string clanId = obj.clanId;
		if (clanId != null && !(clanId == "")) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(clanId, writer);
		}
		int territoryPoints = obj.territoryPoints;
		if (territoryPoints != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(territoryPoints, writer);
		}
		int finishPosition = obj.finishPosition;
		if (finishPosition != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(finishPosition, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads TerritoryWarFinishedClanResultTO with a switch over field numbers 1 to 3; other
	/// numbers go to extension data. A message that carries no fields still produces a newly
	/// created object through the final block.
	/// </summary>
	private static global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO Read(global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO created = new global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO target = obj;
				string text = reader.ReadString();
				if (text != null) {
					target.clanId = text;
				}
				break;
			case 2:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO created = new global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// In this type the default for territoryPoints is 0, not 1 as in
				// TerritoryNodeTemplate, so the value the writer skips differs between the two
				// types.
				obj.territoryPoints = reader.ReadInt32();
				break;
			case 3:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO created = new global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// finishPosition is a signed varint. The writer skips 0, so an absent field leaves
				// the value the new object was created with.
				obj.finishPosition = reader.ReadInt32();
				break;
			default:
				if ((object)obj == null) {
					global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO created = new global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if ((object)obj == null) {
			global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO created = new global::com.torvinex.panda.proto.TerritoryWarFinishedClanResultTO();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes the war-finished notification in field-number order. Single sub-messages go in fields
	/// 1, 2, 3 and 5, each only when non-null. Top-player ids go as repeated strings in field 4.
	/// Repeated ResourceTO sub-messages go in fields 6 and 7, and repeated
	/// BuildingRewardNotificationTO sub-messages in fields 8 and 9. Each nested object is written
	/// by the overload for its own type, between StartSubItem and EndSubItem.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO obj, global::ProtoBuf.ProtoWriter writer) {
		if ((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO), ((object)obj).GetType());
		}
		global::com.torvinex.panda.proto.ResourceTO resourceReward = obj.resourceReward;
		if (resourceReward != null) {
			// Fields 1 and 3 both carry a ResourceTO; only the field number tells a reader which
			// of the two rewards it is.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)resourceReward, writer);
			Write(resourceReward, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::com.torvinex.panda.proto.ClanWarTO clanWar = obj.clanWar;
		if (clanWar != null) {
			// clanWar is nested the same way, as a length-delimited ClanWarTO under field 2.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)clanWar, writer);
			Write(clanWar, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::com.torvinex.panda.proto.ResourceTO topPlayersResourceReward = obj.topPlayersResourceReward;
		if (topPlayersResourceReward != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)topPlayersResourceReward, writer);
			Write(topPlayersResourceReward, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::System.Collections.Generic.List<string> topPlayerClides = obj.topPlayerClides;
		if (topPlayerClides != null) {
			global::System.Collections.Generic.List<string> list = topPlayerClides;
			// Each top-player id is its own field-4 string entry, kept in list order.
			foreach (string item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
		}
		global::com.torvinex.panda.proto.TerritoryWarFinishedResultsTO territoryWarFinishedResults = obj.territoryWarFinishedResults;
		if (territoryWarFinishedResults != null) {
			// The results object goes under field 5, after the repeated strings of field 4,
			// keeping ascending field order.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)territoryWarFinishedResults, writer);
			Write(territoryWarFinishedResults, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ResourceTO> rewards = obj.rewards;
		if (rewards != null) {
			global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ResourceTO> list = rewards;
			// rewards is a list of the same ResourceTO type as the single field 1, but under field
			// 6. Each element gets its own header and length prefix, and a null or empty list
			// writes nothing.
			foreach (global::com.torvinex.panda.proto.ResourceTO item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ResourceTO> topPlayersResourceRewards = obj.topPlayersResourceRewards;
		if (topPlayersResourceRewards != null) {
			global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ResourceTO> list = topPlayersResourceRewards;
			// Field 7 is the list counterpart of the single field 3, written element by element in
			// the same way.
			foreach (global::com.torvinex.panda.proto.ResourceTO item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BuildingRewardNotificationTO> buildingRewards = obj.buildingRewards;
		if (buildingRewards != null) {
			global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BuildingRewardNotificationTO> list = buildingRewards;
			// Building rewards use field 8, with each BuildingRewardNotificationTO written by its
			// own overload inside a sub-item.
			foreach (global::com.torvinex.panda.proto.BuildingRewardNotificationTO item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BuildingRewardNotificationTO> topPlayerBuildingRewards = obj.topPlayerBuildingRewards;
		if (topPlayerBuildingRewards != null) {
			global::System.Collections.Generic.List<global::com.torvinex.panda.proto.BuildingRewardNotificationTO> list = topPlayerBuildingRewards;
			// Field 9 holds the top-player building rewards, written the same way as field 8.
			foreach (global::com.torvinex.panda.proto.BuildingRewardNotificationTO item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields held by the notification are appended last, after all nine known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
}

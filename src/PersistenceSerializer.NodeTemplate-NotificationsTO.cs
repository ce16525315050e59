/*
 * Serializes and deserializes two protobuf message types, NodeTemplate and NotificationsTO, by
 * hand inside a protobuf-net TypeModel subclass. Each Write overload refuses subclasses, emits
 * fields in ascending field-number order, skips any field that holds its empty or zero value, and
 * ends with the extension data kept from an earlier read. Each Read overload loops over field
 * headers, creates its target on the first field and registers it with NoteObject, sends
 * unrecognised field numbers into extension data, and returns an instance even for an empty
 * message. NotificationsTO nests NotificationTO messages by calling the NotificationTO overloads
 * of Write and Read for each element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes a NodeTemplate as a flat sequence of tagged fields. The caller must already have
	/// opened any enclosing sub-item, and obj must be non-null because GetType is called on it
	/// first.
	/// </summary>
	private static void Write(NodeTemplate obj, ProtoWriter writer)
    {
        // Only the exact NodeTemplate type is accepted. A derived instance makes
        // ThrowUnexpectedSubtype throw rather than drop whatever members the subclass adds.
        if (obj.GetType() != typeof(NodeTemplate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NodeTemplate), obj.GetType());
        }
        // id is the only string field written whenever it is non-null, even when it is the empty
        // string. An empty id is therefore sent on the wire, while an empty predecessor or any
        // later string is left out and is not assigned on read.
        if (obj.id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.id, writer);
        }
        if (obj.predecessor != null && obj.predecessor != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.predecessor, writer);
        }
        if (obj.nodeType != null && obj.nodeType != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.nodeType, writer);
        }
        // Integer fields use the varint wire type and are omitted at zero. For example, XPReward =
        // 150 writes the header byte 0x20 (field 4 shifted left by 3, wire type 0) followed by the
        // varint bytes 0x96 0x01.
        if (obj.XPReward != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.XPReward, writer);
        }
        if (obj.rewardTokenId != null && obj.rewardTokenId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.rewardTokenId, writer);
        }
        if (obj.battleVillageId != null && obj.battleVillageId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.battleVillageId, writer);
        }
        if (obj.battleResourcesLiquid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.battleResourcesLiquid, writer);
        }
        if (obj.battleResourcesSolid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.battleResourcesSolid, writer);
        }
        if (obj.honorRequiredToPass != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.honorRequiredToPass, writer);
        }
        if (obj.clanLevelRequired != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.clanLevelRequired, writer);
        }
        if (obj.nodeSprite != null && obj.nodeSprite != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.nodeSprite, writer);
        }
        if (obj.CTANameKey != null && obj.CTANameKey != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.CTANameKey, writer);
        }
        if (obj.mainImage != null && obj.mainImage != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.mainImage, writer);
        }
        if (obj.revealedBy != null && obj.revealedBy != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.revealedBy, writer);
        }
        if (obj.resourceType != null && obj.resourceType != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.resourceType, writer);
        }
        // From field 16 onward the header no longer fits in one byte. Field 16 with the varint
        // wire type gives 16 << 3 = 128, which is encoded as 0x80 0x01, so each of these fields
        // costs one extra byte of header.
        if (obj.resourceCost != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.resourceCost, writer);
        }
        if (obj.homeland != null && obj.homeland != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.homeland, writer);
        }

        // The numbering jumps from 17 to 21, and this method writes no field 18, 19 or 20. If
        // those numbers arrive in input data, Read sends them to its default branch and keeps them
        // as extension data.
        if (obj.playerTroops != null && obj.playerTroops != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.playerTroops, writer);
        }
        if (obj.defensiveTroops != null && obj.defensiveTroops != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.defensiveTroops, writer);
        }
        if (obj.customResultScreen != null && obj.customResultScreen != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.customResultScreen, writer);
        }
        if (obj.customLoseScreen != null && obj.customLoseScreen != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.customLoseScreen, writer);
        }
        if (obj.replenishTroopsPrompt != null && obj.replenishTroopsPrompt != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.replenishTroopsPrompt, writer);
        }
        // These flag-like values are held as int and follow the same zero-omission rule, so a
        // value of 0 cannot be told apart from an absent field when read back.
        if (obj.disallowOwnTroops != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.disallowOwnTroops, writer);
        }
        if (obj.onlyFightDefences != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.onlyFightDefences, writer);
        }
        if (obj.winPrompts != null && obj.winPrompts != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.winPrompts, writer);
        }
        if (obj.losePrompts != null && obj.losePrompts != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.losePrompts, writer);
        }
        if (obj.introPrompts != null && obj.introPrompts != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.introPrompts, writer);
        }

        // Field 31 with the length-delimited wire type has the header value 31 << 3 | 2 = 250,
        // written as 0xFA 0x01, followed by the string's length and its UTF-8 bytes.
        if (obj.positions != null && obj.positions != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(obj.positions, writer);
        }
        if (obj.sortOrder != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.sortOrder, writer);
        }
		// positionsCache is written unpacked: every element gets its own field-33 header with the
		// Fixed32 wire type, and the list is not filtered. Zero values are emitted, unlike the
		// scalar fields. A list of 3 floats costs 3 × (2 header bytes + 4 data bytes) = 18 bytes.
		// An empty list and a null list both write nothing.
		if (obj.positionsCache != null)
		{
			List<float> list4 = obj.positionsCache;
			foreach (float item2 in list4)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(item2, writer);
			}
		}
		if (obj.battleFailKey != null && obj.battleFailKey != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.battleFailKey, writer);
		}
		if (obj.battleSuccessKey != null && obj.battleSuccessKey != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.battleSuccessKey, writer);
		}
		if (obj.tags != null && obj.tags != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.tags, writer);
		}
		if (obj.abGroups != null && obj.abGroups != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.abGroups, writer);
		}
		if (obj.diamondReward != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.diamondReward, writer);
		}
		if (obj.hidden != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.hidden, writer);
		}
		if (obj.canvasSize != null && obj.canvasSize != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(obj.canvasSize, writer);
		}
		// Extension data goes last, so unknown fields kept by Read are emitted again after all
		// known ones. The resulting output is therefore not strictly in field-number order.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the fields of one NodeTemplate message into obj, or into a new instance when obj is
	/// null. Fields present on the wire overwrite the matching member and absent fields leave it as
	/// it was. If a scalar field appears twice, the last occurrence wins.
	/// </summary>
	private static NodeTemplate Read(NodeTemplate obj, ProtoReader reader)
	{
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Each iteration must consume the whole field through one of the cases below.
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			// Any field number without a case, including 18 to 20 and any number above 40, is
			// stored as extension data on obj so that Write can emit it again.
			default:
				if (obj == null)
				{
					NodeTemplate nodeTemplate = new NodeTemplate();
					// Every case repeats this lazy creation, so whichever field comes first
					// creates the instance and registers it with the reader before any member is
					// assigned.
					ProtoReader.NoteObject(nodeTemplate, reader);
					obj = nodeTemplate;
				}
				reader.AppendExtensionData(obj);
				break;
			case 1:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate3 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate3, reader);
					obj = nodeTemplate3;
				}
				// Only a non-null string replaces the current value, so a failed or absent read
				// never clears a value obj already holds.
				string string33 = reader.ReadString();
				if (string33 != null)
				{
					obj.id = string33;
				}
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate2 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate2, reader);
					obj = nodeTemplate2;
				}
				string string16 = reader.ReadString();
				if (string16 != null)
				{
					obj.predecessor = string16;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate8 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate8, reader);
					obj = nodeTemplate8;
				}
				string string34 = reader.ReadString();
				if (string34 != null)
				{
					obj.nodeType = string34;
				}
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate20 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate20, reader);
					obj = nodeTemplate20;
				}
				// Varint integers are assigned directly with no null check, because ReadInt32
				// always yields a value.
				obj.XPReward = reader.ReadInt32();
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate12 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate12, reader);
					obj = nodeTemplate12;
				}
				string string15 = reader.ReadString();
				if (string15 != null)
				{
					obj.rewardTokenId = string15;
				}
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate3 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate3, reader);
					obj = nodeTemplate3;
				}
				string string31 = reader.ReadString();
				if (string31 != null)
				{
					obj.battleVillageId = string31;
				}
				break;
			}
			case 7:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate19 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate19, reader);
					obj = nodeTemplate19;
				}
				obj.battleResourcesLiquid = reader.ReadInt32();
				break;
			}
			case 8:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate16 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate16, reader);
					obj = nodeTemplate16;
				}
				obj.battleResourcesSolid = reader.ReadInt32();
				break;
			}
			case 9:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate15 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate15, reader);
					obj = nodeTemplate15;
				}
				obj.honorRequiredToPass = reader.ReadInt32();
				break;
			}
			case 10:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate11 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate11, reader);
					obj = nodeTemplate11;
				}
				obj.clanLevelRequired = reader.ReadInt32();
				break;
			}
			case 11:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate18 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate18, reader);
					obj = nodeTemplate18;
				}
				string string24 = reader.ReadString();
				if (string24 != null)
				{
					obj.nodeSprite = string24;
				}
				break;
			}
			case 12:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate13 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate13, reader);
					obj = nodeTemplate13;
				}
				string string42 = reader.ReadString();
				if (string42 != null)
				{
					obj.CTANameKey = string42;
				}
				break;
			}
			case 13:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate17 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate17, reader);
					obj = nodeTemplate17;
				}
				string string46 = reader.ReadString();
				if (string46 != null)
				{
					obj.mainImage = string46;
				}
				break;
			}
			case 14:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate4 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate4, reader);
					obj = nodeTemplate4;
				}
				string string36 = reader.ReadString();
				if (string36 != null)
				{
					obj.revealedBy = string36;
				}
				break;
			}
			case 15:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate21 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate21, reader);
					obj = nodeTemplate21;
				}
				string string39 = reader.ReadString();
				if (string39 != null)
				{
					obj.resourceType = string39;
				}
				break;
			}
			case 16:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate14 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate14, reader);
					obj = nodeTemplate14;
				}
				obj.resourceCost = reader.ReadInt32();
				break;
			}
			case 17:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate22 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate22, reader);
					obj = nodeTemplate22;
				}
				string string41 = reader.ReadString();
				if (string41 != null)
				{
					obj.homeland = string41;
				}
				break;
			}
			// Case 21 follows case 17 directly, matching the gap left by Write.
			case 21:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate25 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate25, reader);
					obj = nodeTemplate25;
				}
				string string38 = reader.ReadString();
				if (string38 != null)
				{
					obj.playerTroops = string38;
				}
				break;
			}
			case 22:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate10 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate10, reader);
					obj = nodeTemplate10;
				}
				string string47 = reader.ReadString();
				if (string47 != null)
				{
					obj.defensiveTroops = string47;
				}
				break;
			}
			case 23:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate9 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate9, reader);
					obj = nodeTemplate9;
				}
				string string48 = reader.ReadString();
				if (string48 != null)
				{
					obj.customResultScreen = string48;
				}
				break;
			}
			case 24:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate5 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate5, reader);
					obj = nodeTemplate5;
				}
				string string40 = reader.ReadString();
				if (string40 != null)
				{
					obj.customLoseScreen = string40;
				}
				break;
			}
			case 25:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate24 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate24, reader);
					obj = nodeTemplate24;
				}
				string string25 = reader.ReadString();
				if (string25 != null)
				{
					obj.replenishTroopsPrompt = string25;
				}
				break;
			}
			case 26:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate27 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate27, reader);
					obj = nodeTemplate27;
				}
				obj.disallowOwnTroops = reader.ReadInt32();
				break;
			}
			case 27:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate26 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate26, reader);
					obj = nodeTemplate26;
				}
				obj.onlyFightDefences = reader.ReadInt32();
				break;
			}
			case 28:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate7 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate7, reader);
					obj = nodeTemplate7;
				}
				string string45 = reader.ReadString();
				if (string45 != null)
				{
					obj.winPrompts = string45;
				}
				break;
			}
			case 29:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate28 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate28, reader);
					obj = nodeTemplate28;
				}
				string string13 = reader.ReadString();
				if (string13 != null)
				{
					obj.losePrompts = string13;
				}
				break;
			}
			case 30:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate6 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate6, reader);
					obj = nodeTemplate6;
				}
				string string12 = reader.ReadString();
				if (string12 != null)
				{
					obj.introPrompts = string12;
				}
				break;
			}
			case 31:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate23 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate23, reader);
					obj = nodeTemplate23;
				}
				string string49 = reader.ReadString();
				if (string49 != null)
				{
					obj.positions = string49;
				}
				break;
			}
			case 32:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate35 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate35, reader);
					obj = nodeTemplate35;
				}
				obj.sortOrder = reader.ReadInt32();
				break;
			}
			case 33:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate38 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate38, reader);
					obj = nodeTemplate38;
				}
				// The list is taken from obj when it has one, and new floats are appended after
				// any existing elements rather than replacing them.
				List<float> list4 = obj.positionsCache;
				if (list4 == null)
				{
					list4 = new List<float>();
				}
				// Field 33 is accepted in both repeated encodings. With any wire type other than
				// String, the data is the unpacked form Write produces: one Fixed32 value per
				// header. TryReadFieldHeader keeps consuming headers for as long as the next one
				// is also field 33, so a run of consecutive elements is read in one pass. An
				// element that appears later in the stream re-enters this case.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					int fieldNumber44 = reader.FieldNumber;
					do
					{
						list4.Add(reader.ReadSingle());
					}
					while (reader.TryReadFieldHeader(fieldNumber44));
				}
				else
				{
					// With the String wire type, the data is a packed block: one length prefix
					// followed by raw 4-byte floats. HasSubValue keeps returning true until the
					// block is used up, so a 12-byte block yields 3 floats. EndSubItem then
					// returns the reader to the outer message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
					{
						list4.Add(reader.ReadSingle());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				break;
			}
			case 34:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate43 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate43, reader);
					obj = nodeTemplate43;
				}
				string string17 = reader.ReadString();
				if (string17 != null)
				{
					obj.battleFailKey = string17;
				}
				break;
			}
			case 35:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate50 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate50, reader);
					obj = nodeTemplate50;
				}
				string string35 = reader.ReadString();
				if (string35 != null)
				{
					obj.battleSuccessKey = string35;
				}
				break;
			}
			case 36:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate33 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate33, reader);
					obj = nodeTemplate33;
				}
				string string32 = reader.ReadString();
				if (string32 != null)
				{
					obj.tags = string32;
				}
				break;
			}
			case 37:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate31 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate31, reader);
					obj = nodeTemplate31;
				}
				string string28 = reader.ReadString();
				if (string28 != null)
				{
					obj.abGroups = string28;
				}
				break;
			}
			case 38:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate28 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate28, reader);
					obj = nodeTemplate28;
				}
				obj.diamondReward = reader.ReadInt32();
				break;
			}
			case 39:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate26 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate26, reader);
					obj = nodeTemplate26;
				}
				obj.hidden = reader.ReadInt32();
				break;
			}
			case 40:
			{
				if (obj == null)
				{
					NodeTemplate nodeTemplate22 = new NodeTemplate();
					ProtoReader.NoteObject(nodeTemplate22, reader);
					obj = nodeTemplate22;
				}
				string string18 = reader.ReadString();
				if (string18 != null)
				{
					obj.canvasSize = string18;
				}
				break;
			}
			}
		}
		// A message with no fields at all never enters the loop, so an empty instance is created
		// here. The method therefore never returns null.
		if (obj == null)
		{
			NodeTemplate nodeTemplate54 = new NodeTemplate();
			ProtoReader.NoteObject(nodeTemplate54, reader);
			obj = nodeTemplate54;
		}
		return obj;
    }

	/// <summary>
	/// Writes a NotificationsTO as repeated field 1, with each NotificationTO encoded as a nested
	/// length-delimited message. The exact-type check works as it does for NodeTemplate.
	/// </summary>
	private static void Write(NotificationsTO obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(NotificationsTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(NotificationsTO), obj.GetType());
        }
		// A null list writes nothing, and so does an empty one. Elements are written in list
		// order.
		if (obj.notifications != null)
		{
			List<NotificationTO> list = obj.notifications;
			foreach (NotificationTO pBTO in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// The token brackets the nested write so that the writer can fill in the length
				// prefix for exactly the bytes that the NotificationTO overload of Write produces.
				// StartSubItem and EndSubItem must stay paired around that call.
				SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(pBTO, writer);
				Write(pBTO, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
    }

	/// <summary>
	/// Reads the fields of one NotificationsTO message into obj, or into a new instance when obj is
	/// null. Unknown fields are kept as extension data, as in the NodeTemplate reader.
	/// </summary>
	private static NotificationsTO Read(NotificationsTO obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			default:
				if (obj == null)
				{
					NotificationsTO pBTO2 = new NotificationsTO();
					ProtoReader.NoteObject(pBTO2, reader);
					obj = pBTO2;
				}
				reader.AppendExtensionData(obj);
				break;
			case 1:
			{
				if (obj == null)
				{
					NotificationsTO pBTO3 = new NotificationsTO();
					ProtoReader.NoteObject(pBTO3, reader);
					obj = pBTO3;
				}
				// Decoded elements are appended to the list obj already holds, if it has one,
				// rather than replacing it.
				List<NotificationTO> list = obj.notifications;
				if (list == null)
				{
					list = new List<NotificationTO>();
				}
				// The field number is remembered so that TryReadFieldHeader can keep consuming
				// consecutive field-1 entries in this one loop. A field-1 entry that appears later
				// in the stream re-enters this case.
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the NotificationTO overload of Read build a fresh element
					// for each nested message, instead of merging into an existing one.
					NotificationTO item = Read((NotificationTO)null, reader);
					// EndSubItem closes the element's length-delimited block so that the outer
					// loop continues from the first byte after it.
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			}
		}
		// An empty message still produces an instance, so callers never receive null.
		if (obj == null)
		{
			NotificationsTO pBTO = new NotificationsTO();
			ProtoReader.NoteObject(pBTO, reader);
			obj = pBTO;
		}
		return obj;
    }
}

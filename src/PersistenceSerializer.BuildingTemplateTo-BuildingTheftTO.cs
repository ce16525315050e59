/*
 * Reads and writes protobuf-net messages for three message types: a building template with many
 * scalar, string and nested fields, a message holding a list of building thefts, and the single
 * theft record inside it. Each Read loops over field headers until the reader reports the end of
 * the current message, creates the target object on the first field and registers it with
 * NoteObject, then assigns or merges each known field. Nested messages are always bracketed by
 * StartSubItem and EndSubItem, on both the reading and the writing side. The thefts reader and
 * writer delegate each list entry to the single-theft overloads. Unknown fields are kept as
 * extension data in both directions.
 */
using com.torvinex.panda.proto;
using ProtoBuf.Meta;
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel {

	/// <summary>
	/// Fills the passed instance with a BuildingTemplateTo message's fields, or fills a newly
	/// created one when instance is null, and returns it. The result is never null: an empty
	/// message still yields a fresh object. Fields that are absent keep whatever value the instance
	/// already had, so passing an existing object merges into it.
	/// </summary>
	private static BuildingTemplateTo Read(BuildingTemplateTo instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
		// is exhausted, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// The object is only created once a field actually arrives, and NoteObject
				// registers it with the reader before any field is set, so reference-tracked data
				// read later can point back to it.
				if (instance == null)
				{
					BuildingTemplateTo bTo = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo, source);
					instance = bTo;
				}
				// Field 1 is a length-delimited nested message, and the token limits the nested
				// read to its bytes. The current entityTo is passed in so that repeated
				// occurrences of field 1 merge into the same object instead of replacing it.
				SubItemToken subItemToken = ProtoReader.StartSubItem(source);
				EntityTemplateTo entityTo = instance.entityTo;
				EntityTemplateTo entityTo2 = PersistenceSerializer.Read(entityTo, source);
				ProtoReader.EndSubItem(subItemToken, source);
				// The nested Read only yields null if it is handed null and reads nothing. This
				// check keeps an existing entityTo in that case.
				if (entityTo2 != null)
				{
					instance.entityTo = entityTo2;
				}
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo2 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo2, source);
					instance = bTo2;
				}
				// The null check means that a null result leaves the previously held projectileId
				// untouched. The same pattern is used for every string field below.
				string text = source.ReadString();
				if (text != null)
				{
					instance.projectileId = text;
				}
			}
			else if (num == 3)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo3 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo3, source);
					instance = bTo3;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					instance.category = text2;
				}
			}
			else if (num == 4)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo4 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo4, source);
					instance = bTo4;
				}
				string text3 = source.ReadString();
				if (text3 != null)
				{
					instance.shopCategory = text3;
				}
			}
			else if (num == 5)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo5 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo5, source);
					instance = bTo5;
				}
				string text4 = source.ReadString();
				if (text4 != null)
				{
					instance.storageResource = text4;
				}
			}
			else if (num == 6)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo6 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo6, source);
					instance = bTo6;
				}
				string text5 = source.ReadString();
				if (text5 != null)
				{
					instance.productionResource = text5;
				}
			}
			else if (num == 7)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo7 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo7, source);
					instance = bTo7;
				}
				// ReadSingle reads a 32-bit float. As with every scalar field here, a repeated
				// occurrence overwrites the earlier one, so the last value in the stream wins.
				instance.resourceProductionPerSec = source.ReadSingle();
			}
			else if (num == 8)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo8 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo8, source);
					instance = bTo8;
				}
				// Int32 fields are read with the reader's default Int32 handling and assigned
				// directly. For example, a field 8 carrying 500 sets resourceStorage to 500.
				instance.resourceStorage = source.ReadInt32();
			}
			else if (num == 9)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo9 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo9, source);
					instance = bTo9;
				}
				instance.buildSec = source.ReadInt32();
			}
			else if (num == 10)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo10 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo10, source);
					instance = bTo10;
				}
				instance.buyLevelReq = source.ReadInt32();
			}
			else if (num == 11)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo11 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo11, source);
					instance = bTo11;
				}
				instance.troopBuildLevel = source.ReadInt32();
			}
			else if (num == 12)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo12 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo12, source);
					instance = bTo12;
				}
				instance.queueLength = source.ReadInt32();
			}
			else if (num == 13)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo13 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo13, source);
					instance = bTo13;
				}
				instance.campSpaceGiven = source.ReadInt32();
			}
			else if (num == 14)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo14 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo14, source);
					instance = bTo14;
				}
				instance.upgradeTroopLevel = source.ReadInt32();
			}
			else if (num == 15)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo15 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo15, source);
					instance = bTo15;
				}
				instance.donatedTroopCapacity = source.ReadInt32();
			}
			else if (num == 16)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo16 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo16, source);
					instance = bTo16;
				}
				instance.walkableEdgeSize = source.ReadSingle();
			}
			else if (num == 17)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo17 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo17, source);
					instance = bTo17;
				}
				string text6 = source.ReadString();
				if (text6 != null)
				{
					instance.resourceToModeSwitchTo = text6;
				}
			}
			else if (num == 18)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo18 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo18, source);
					instance = bTo18;
				}
				instance.costToModeSwitchTo = source.ReadInt32();
			}
			else if (num == 19)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo19 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo19, source);
					instance = bTo19;
				}
				instance.timeToModeSwitchTo = source.ReadInt32();
			}
			else if (num == 20)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo20 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo20, source);
					instance = bTo20;
				}
				instance.modeIndex = source.ReadInt32();
			}
			else if (num == 21)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo21 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo21, source);
					instance = bTo21;
				}
				instance.switchModeTarget = source.ReadInt32();
			}
			else if (num == 22)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo22 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo22, source);
					instance = bTo22;
				}
				instance.carpenterSlots = source.ReadInt32();
			}
			else if (num == 23)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo23 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo23, source);
					instance = bTo23;
				}
				string text7 = source.ReadString();
				if (text7 != null)
				{
					instance.infoDisplay = text7;
				}
			}
			else if (num == 24)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo24 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo24, source);
					instance = bTo24;
				}
				string text8 = source.ReadString();
				if (text8 != null)
				{
					instance.bonusTroopId = text8;
				}
			}
			else if (num == 25)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo25 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo25, source);
					instance = bTo25;
				}
				instance.bonusTroopCount = source.ReadInt32();
			}
			else if (num == 26)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo26 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo26, source);
					instance = bTo26;
				}
				string text9 = source.ReadString();
				if (text9 != null)
				{
					instance.smithType = text9;
				}
			}
			else if (num == 27)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo27 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo27, source);
					instance = bTo27;
				}
				// Flag-like fields such as this one are carried as Int32, so whatever integer is
				// in the stream is stored as-is, with no range check.
				instance.doesntNeedCarpenter = source.ReadInt32();
			}
			else if (num == 28)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo28 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo28, source);
					instance = bTo28;
				}
				instance.trapRecharges = source.ReadInt32();
			}
			else if (num == 29)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo29 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo29, source);
					instance = bTo29;
				}
				instance.spellSpaceGiven = source.ReadInt32();
			}
			else if (num == 30)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo30 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo30, source);
					instance = bTo30;
				}
				instance.reconstructionTime = source.ReadSingle();
			}
			else if (num == 31)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo31 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo31, source);
					instance = bTo31;
				}
				instance.showCollectTime = source.ReadInt32();
			}
			else if (num == 32)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo32 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo32, source);
					instance = bTo32;
				}
				string text10 = source.ReadString();
				if (text10 != null)
				{
					instance.actionText = text10;
				}
			}
			else if (num == 33)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo33 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo33, source);
					instance = bTo33;
				}
				instance.clanLevelRequired = source.ReadInt32();
			}
			else if (num == 34)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo34 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo34, source);
					instance = bTo34;
				}
				instance.invisibleInBattle = source.ReadInt32();
			}
			else if (num == 35)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo35 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo35, source);
					instance = bTo35;
				}
				instance.destroyOnProximity = source.ReadInt32();
			}
			else if (num == 36)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo36 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo36, source);
					instance = bTo36;
				}
				instance.notMoveable = source.ReadInt32();
			}
			else if (num == 37)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo37 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo37, source);
					instance = bTo37;
				}
				instance.skipBuildConfirm = source.ReadInt32();
			}
			else if (num == 38)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo38 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo38, source);
					instance = bTo38;
				}
				string text11 = source.ReadString();
				if (text11 != null)
				{
					instance.sellResource = text11;
				}
			}
			else if (num == 39)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo39 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo39, source);
					instance = bTo39;
				}
				instance.sellPrice = source.ReadInt32();
			}
			else if (num == 40)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo40 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo40, source);
					instance = bTo40;
				}
				instance.trapRechargePrice = source.ReadInt32();
			}
			else if (num == 41)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo41 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo41, source);
					instance = bTo41;
				}
				string text12 = source.ReadString();
				if (text12 != null)
				{
					instance.trapRechargeResource = text12;
				}
			}
			else if (num == 42)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo42 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo42, source);
					instance = bTo42;
				}
				instance.portraitZoom = source.ReadSingle();
			}
			else if (num == 43)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo43 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo43, source);
					instance = bTo43;
				}
				instance.defensiveValue = source.ReadSingle();
			}
			else if (num == 44)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo44 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo44, source);
					instance = bTo44;
				}
				instance.offensiveValue = source.ReadSingle();
			}
			else if (num == 45)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo45 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo45, source);
					instance = bTo45;
				}
				instance.boostTimeSeconds = source.ReadInt32();
			}
			else if (num == 46)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo46 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo46, source);
					instance = bTo46;
				}
				string text13 = source.ReadString();
				if (text13 != null)
				{
					instance.boostCostResource = text13;
				}
			}
			else if (num == 47)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo47 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo47, source);
					instance = bTo47;
				}
				instance.boostCostAmount = source.ReadInt32();
			}
			else if (num == 48)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo48 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo48, source);
					instance = bTo48;
				}
				string text14 = source.ReadString();
				if (text14 != null)
				{
					instance.boostEffect = text14;
				}
			}
			else if (num == 49)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo49 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo49, source);
					instance = bTo49;
				}
				// This is the only 64-bit integer field in the message, read with ReadInt64 into
				// expireTimeMilliseconds.
				instance.expireTimeMilliseconds = source.ReadInt64();
			}
			else if (num == 50)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo50 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo50, source);
					instance = bTo50;
				}
				string text15 = source.ReadString();
				if (text15 != null)
				{
					instance.uiImage = text15;
				}
			}
			else if (num == 51)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo51 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo51, source);
					instance = bTo51;
				}
				string text16 = source.ReadString();
				if (text16 != null)
				{
					instance.conversionId = text16;
				}
			}
			else if (num == 52)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo52 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo52, source);
					instance = bTo52;
				}
				instance.radialRange = source.ReadSingle();
			}
			else if (num == 53)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo53 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo53, source);
					instance = bTo53;
				}
				string text17 = source.ReadString();
				if (text17 != null)
				{
					instance.gachaId = text17;
				}
			}
			else if (num == 54)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo54 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo54, source);
					instance = bTo54;
				}
				instance.cooldownDurationSeconds = source.ReadInt32();
			}
			else if (num == 55)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo55 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo55, source);
					instance = bTo55;
				}
				string text18 = source.ReadString();
				if (text18 != null)
				{
					instance.rarity = text18;
				}
			}
			else if (num == 56)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo56 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo56, source);
					instance = bTo56;
				}
				instance.maxSkillPoints = source.ReadInt32();
			}
			else if (num == 57)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo57 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo57, source);
					instance = bTo57;
				}
				instance.bonusWarPoints = source.ReadInt32();
			}
			else if (num == 58)
			{
				if (instance == null)
				{
					BuildingTemplateTo bTo58 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo58, source);
					instance = bTo58;
				}
				instance.skillXpMultiplier = source.ReadSingle();
			}
			else
			{
				// Any field number without its own branch lands here. For example, a field 59 is
				// not dropped: AppendExtensionData stores its raw bytes on the instance, which
				// therefore has to exist first, so it can be written back out later.
				if (instance == null)
				{
					BuildingTemplateTo bTo59 = new BuildingTemplateTo();
					ProtoReader.NoteObject(bTo59, source);
					instance = bTo59;
				}
				source.AppendExtensionData(instance);
			}
		}
		// This is reached when the message had no fields at all. The caller still receives a
		// registered, default-valued object.
		if (instance == null)
		{
			BuildingTemplateTo bTo60 = new BuildingTemplateTo();
			ProtoReader.NoteObject(bTo60, source);
			instance = bTo60;
		}
		return instance;
	}

	/// <summary>
	/// Writes a BuildingTheftsTO as one length-delimited field 1 per list entry, followed by any
	/// stored extension data. Only the exact type is accepted: ThrowUnexpectedSubtype rejects a
	/// derived instance, because only this type's fields would be written.
	/// </summary>
	private static void Write (BuildingTheftsTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(BuildingTheftsTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BuildingTheftsTO), instance.GetType());
		}
		List<BuildingTheftTO> thefts = instance.thefts;
		// A null list and an empty list both produce no field 1 at all, so after a round trip the
		// two cannot be told apart.
		if (thefts != null)
		{
			List<BuildingTheftTO> list = thefts;
			foreach (BuildingTheftTO current in list)
			{
				// Each entry gets its own header, so three thefts become three consecutive field-1
				// entries, the usual non-packed encoding of a repeated message.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested write so the writer can record
				// the entry's length prefix. Every StartSubItem must be matched by EndSubItem with
				// the same token.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data comes after the known fields, so unknown fields captured during an
		// earlier Read are emitted again.
		ProtoWriter.AppendExtensionData (instance, dest);
	}

	/// <summary>
	/// Reads a BuildingTheftsTO, gathering consecutive field-1 entries into a BuildingTheftTO list,
	/// and never returns null.
	/// </summary>
	private static BuildingTheftsTO Read (BuildingTheftsTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					BuildingTheftsTO bTO = new BuildingTheftsTO();
					ProtoReader.NoteObject(bTO, source);
					instance = bTO;
				}
				List<BuildingTheftTO> thefts = instance.thefts;
				if (thefts == null)
				{
					thefts = new List<BuildingTheftTO>();
				}
				// The current field number is kept so the inner loop can consume a run of repeated
				// entries without going back through the outer loop for each one.
				int fieldNumber = source.FieldNumber;
				while (true)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The null argument picks the BuildingTheftTO overload and makes each entry a
					// fresh object rather than merging into an earlier one. That Read never
					// returns null, so no null is added to the list.
					BuildingTheftTO bTO2 = PersistenceSerializer.Read((BuildingTheftTO)null, source);
					ProtoReader.EndSubItem(token, source);
					thefts.Add(bTO2);
					// TryReadFieldHeader only moves past the next header when it carries the same
					// field number. When the next field differs, the inner loop stops and the
					// outer loop reads that header itself.
					if (!source.TryReadFieldHeader(fieldNumber))
					{
						break;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					BuildingTheftsTO bTO3 = new BuildingTheftsTO();
					ProtoReader.NoteObject(bTO3, source);
					instance = bTO3;
				}
				source.AppendExtensionData(instance);
			}
		}
		// An empty message still produces a registered BuildingTheftsTO instead of null.
		if (instance == null)
		{
			BuildingTheftsTO bTO4 = new BuildingTheftsTO();
			ProtoReader.NoteObject(bTO4, source);
			instance = bTO4;
		}
		return instance;
	}

	/// <summary>
	/// Writes a single theft as two varint fields. Both are written even when they are zero,
	/// because there is no default-value check. For example, buildingId 7 and amount 250 become
	/// field 1 = 7 and field 2 = 250.
	/// </summary>
	private static void Write (BuildingTheftTO instance, ProtoWriter dest)
	{
		// As in the list writer, a derived type is rejected so that no subclass data is silently
		// lost.
		if (instance.GetType() != typeof(BuildingTheftTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BuildingTheftTO), instance.GetType());
		}
		int buildingId = instance.buildingId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// WriteInt32 with wire type Variant encodes a negative value as a full-width varint, so a
		// negative buildingId or amount takes noticeably more bytes than a small positive one.
		ProtoWriter.WriteInt32(buildingId, dest);
		int amount = instance.amount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(amount, dest);
		ProtoWriter.AppendExtensionData (instance, dest);
	}

	/// <summary>
	/// Reads one theft record and is called once per list entry by the thefts reader. Fields 1 and
	/// 2 are plain Int32 values where the last occurrence wins. A field that is absent keeps the
	/// default it got at construction.
	/// </summary>
	private static BuildingTheftTO Read (BuildingTheftTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					BuildingTheftTO bTO = new BuildingTheftTO();
					ProtoReader.NoteObject(bTO, source);
					instance = bTO;
				}
				// The lazy creation before the assignment means the reader may hand in null and
				// still receives a filled object.
				instance.buildingId = source.ReadInt32();
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					BuildingTheftTO bTO2 = new BuildingTheftTO();
					ProtoReader.NoteObject(bTO2, source);
					instance = bTO2;
				}
				instance.amount = source.ReadInt32();
			}
			else
			{
				// Any other field number, or a known number with an unexpected layout handled by
				// the reader, goes to extension data so that Write can append it again.
				if (instance == null)
				{
					BuildingTheftTO bTO3 = new BuildingTheftTO();
					ProtoReader.NoteObject(bTO3, source);
					instance = bTO3;
				}
				source.AppendExtensionData(instance);
			}
		}
		// With no fields inside the sub-item, the result is a default BuildingTheftTO. The list
		// entry therefore still exists, with zero buildingId and zero amount unless the type sets
		// other defaults.
		if (instance == null)
		{
			BuildingTheftTO bTO4 = new BuildingTheftTO();
			ProtoReader.NoteObject(bTO4, source);
			instance = bTO4;
		}
		return instance;
	}
}

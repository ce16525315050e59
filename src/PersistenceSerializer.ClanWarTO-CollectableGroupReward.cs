/*
 * Encodes and decodes clan war, clan XP change, collectable, collectable group and group reward
 * messages in protobuf wire format, using protobuf-net's ProtoReader and ProtoWriter. Each Write
 * here first checks the exact runtime type, then emits fields in ascending field-number order, and
 * ends by appending any kept extension data. Optional strings and numbers are skipped when null,
 * empty or zero, while id strings are written whenever non-null and xp is always written. Each
 * Read loops over field headers, creates the target on the first field it sees, and routes unknown
 * field numbers into extension data. Nested lists call the matching Read or Write overload inside
 * a sub-item token, so CollectableGroup drives both Collectable and CollectableGroupReward.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Decodes a ClanWarTO. When value is passed in, fields from the stream overwrite it. Otherwise
	/// an instance is created at the first field header, or after the loop if the message has no
	/// fields at all.
	/// </summary>
	private static com.torvinex.panda.proto.ClanWarTO Read(com.torvinex.panda.proto.ClanWarTO value, ProtoBuf.ProtoReader source)
	{

		// Holds the decoded status between the enum switch and the assignment to clanwarStatus;
		// field 4 sets it before it is used.
		com.torvinex.panda.proto.ClanWarStatusTO tmpClanwarStatus = default(com.torvinex.panda.proto.ClanWarStatusTO);

		int num;
		// ReadFieldHeader returns the next field number, and zero or less at the end of the
		// message or current sub-item, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						// Registers the new instance with the reader right after creation, ahead
						// of any nested reads that follow.
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						List<com.torvinex.panda.proto.ClanWarRivalTO> list = value.rivals;
						if (list == null)
						{
							list = new List<com.torvinex.panda.proto.ClanWarRivalTO>();
						}
						// Keeps the current field number so the do-while can consume consecutive
						// field-1 entries. TryReadFieldHeader only advances when the next header
						// carries this same number; any other header is left for the outer loop.
						int fieldNumber = source.FieldNumber;
						do
						{
							// Each rival is length-prefixed. StartSubItem limits the nested Read
							// to that length, and EndSubItem returns the reader to the outer
							// message's bounds.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// Passing null makes the nested Read build a fresh ClanWarRivalTO for
							// every entry instead of reusing one.
							com.torvinex.panda.proto.ClanWarRivalTO rival = Read((com.torvinex.panda.proto.ClanWarRivalTO)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							list.Add(rival);
						}
						while (source.TryReadFieldHeader(fieldNumber));
						continue;
					}
				case 2:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// The start time arrives as a 64-bit varint and is stored as read, with no
					// unit conversion.
					value.starttime = source.ReadInt64();
					continue;
				case 3:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.endtime = source.ReadInt64();
					continue;
				case 4:
				{
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					com.torvinex.panda.proto.ClanWarTO clanWar = value;
					// The raw wire integer is mapped case by case rather than cast. For example,
					// wire 1 becomes WaitingForRivals and wire 2 becomes InProgress.
					int num2 = source.ReadInt32();
					switch (num2)
					{
						case 0:
							tmpClanwarStatus = com.torvinex.panda.proto.ClanWarStatusTO.NotInWar;
							break;
						case 2:
							tmpClanwarStatus = com.torvinex.panda.proto.ClanWarStatusTO.InProgress;
							break;
						case 1:
							tmpClanwarStatus = com.torvinex.panda.proto.ClanWarStatusTO.WaitingForRivals;
							break;
						case 3:
							tmpClanwarStatus = com.torvinex.panda.proto.ClanWarStatusTO.Finished;
							break;
						default:
							// Any other number, such as 7, goes to ThrowEnumException and is not
							// stored as a status.
							source.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanWarStatusTO), num2);
							break;
					}
					clanWar.clanwarStatus = tmpClanwarStatus;
					continue;
				}
				case 5:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.rewarded = source.ReadBoolean();
					continue;
				case 6:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.ClanWarTO clanWar = value;
						string text = source.ReadString();
						// A null string leaves the existing warId untouched, so a caller-supplied
						// instance keeps its earlier value.
						if (text != null)
						{
							clanWar.warId = text;
						}
						continue;
					}
				case 7:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.ClanWarTO clanWar = value;
						string text2 = source.ReadString();
						if (text2 != null)
						{
							clanWar.territoryWarTemplateId = text2;
						}
						continue;
					}
				case 8:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.isTerritoryWar = source.ReadBoolean();
					continue;
				case 9:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.ClanWarTO();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// rewardMultiplier is read as a four-byte float, the fixed32 wire form.
					value.rewardMultiplier = source.ReadSingle();
					continue;
			}
			if ((object)value == null)
			{
				value = new com.torvinex.panda.proto.ClanWarTO();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// Unknown field numbers, such as 10 for this message, are kept as extension data
			// instead of being dropped, so they can be written back out later.
			source.AppendExtensionData(value);
		}
		// An empty message still returns a new, non-null instance whose fields hold their
		// constructor defaults.
		if ((object)value == null)
		{
			value = new com.torvinex.panda.proto.ClanWarTO();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes xp as field 1 without a zero check, so xp = 0 still costs two bytes: header 0x08,
	/// from (1 &lt;&lt; 3) | 0, followed by 0x00.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ClanXpChangeTO value, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact declared type is accepted; a subclass instance is passed to
		// ThrowUnexpectedSubtype.
		if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.ClanXpChangeTO))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ClanXpChangeTO), ((object)value).GetType());
		}

		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(value.xp, dest);
		// Extension data gathered by Read is appended after the known fields, so unknown fields
		// survive a read-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes ClanXpChangeTO. Field 1 is its only known field, and every other number goes to
	/// extension data.
	/// </summary>
	private static com.torvinex.panda.proto.ClanXpChangeTO Read(com.torvinex.panda.proto.ClanXpChangeTO value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if ((object)value == null)
				{
					value = new com.torvinex.panda.proto.ClanXpChangeTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.xp = source.ReadInt32();
				continue;
			}
			if ((object)value == null)
			{
				value = new com.torvinex.panda.proto.ClanXpChangeTO();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		if ((object)value == null)
		{
			value = new com.torvinex.panda.proto.ClanXpChangeTO();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a Collectable. The string fields are length-delimited, probability uses fixed32, and
	/// gemToFind uses a varint.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.Collectable value, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.Collectable))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.Collectable), ((object)value).GetType());
		}

		string text = value.id;
		// id is written whenever it is non-null, even if empty, unlike group and sprite. An empty
		// id therefore still appears as a header followed by a zero length.
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.group;
		// An empty or null group is omitted. When read back, the field is absent and group keeps
		// whatever a new instance starts with.
		if (text2 != null && text2 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}

		float num = value.probability;

		// Zero probability is omitted. Negative zero also compares equal to 0f and is dropped,
		// while NaN is written because NaN != 0f is true.
		if (num != 0f)
		{
			// Fixed32 always takes four bytes whatever the value, which matches ReadSingle in
			// Read.
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num, dest);
		}

		int num2 = value.gemToFind;

		// Zero is skipped. A negative gemToFind is still written, and as an Int32 varint it takes
		// ten bytes.
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		string text3 = value.sprite;
		if (text3 != null && text3 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text3, dest);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes a Collectable. Fields 1 to 5 map to id, group, probability, gemToFind and sprite,
	/// the same numbers Write uses.
	/// </summary>
	private static com.torvinex.panda.proto.Collectable Read(com.torvinex.panda.proto.Collectable value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.Collectable();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.Collectable collectable = value;
						string text = source.ReadString();
						if (text != null)
						{
							// Reached only when ReadString gives a non-null string; a null leaves
							// id as it was.
							collectable.id = text;
						}
						continue;
					}
				case 2:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.Collectable();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.Collectable collectable = value;
						string text2 = source.ReadString();
						if (text2 != null)
						{
							collectable.group = text2;
						}
						continue;
					}
				case 3:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.Collectable();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.probability = source.ReadSingle();
					continue;
				case 4:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.Collectable();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.gemToFind = source.ReadInt32();
					continue;
				case 5:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.Collectable();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.Collectable collectable = value;
						string text3 = source.ReadString();
						if (text3 != null)
						{
							collectable.sprite = text3;
						}
						continue;
					}
			}
			if ((object)value == null)
			{
				value = new com.torvinex.panda.proto.Collectable();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		if ((object)value == null)
		{
			value = new com.torvinex.panda.proto.Collectable();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a CollectableGroup: two strings, two repeated nested lists, and six optional integers
	/// in fields 10 to 15.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.CollectableGroup value, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.CollectableGroup))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.CollectableGroup), ((object)value).GetType());
		}

		string text = value.id;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.name;
		if (text2 != null && text2 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
		List<com.torvinex.panda.proto.Collectable> collectables = value.collectables;
		if (collectables != null)
		{
			// The struct enumerator with Dispose in finally behaves like foreach. Changing the
			// list while writing makes MoveNext throw.
			List<com.torvinex.panda.proto.Collectable>.Enumerator enumerator = collectables.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.panda.proto.Collectable current = enumerator.Current;
					// Every element gets its own field-3 header with the length-delimited wire
					// type, so the list is written unpacked. An empty or null list writes nothing.
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					// StartSubItem sets up the length prefix for this element, and EndSubItem
					// completes it once the element's bytes are known.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					// Overload resolution on the static type picks the Collectable Write above,
					// which repeats the exact-type check per element.
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		List<com.torvinex.panda.proto.CollectableGroupReward> rewards = value.rewards;
		if (rewards != null)
		{
			List<com.torvinex.panda.proto.CollectableGroupReward>.Enumerator enumerator2 = rewards.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					com.torvinex.panda.proto.CollectableGroupReward current2 = enumerator2.Current;
					// Rewards follow the same unpacked pattern as field 4, and each element is
					// written by the CollectableGroupReward overload.
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
					Write(current2, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
				}
			}
			finally
			{
				enumerator2.Dispose();
			}
		}
		// gemToFind1 through gemToFind6 go out as fields 10 to 15 in order, and field numbers 5 to
		// 9 are not written here. For example, gemToFind1 = 3 writes header 0x50, from (10 << 3) |
		// 0, then 0x03.
		int tmpGemToFind = value.gemToFind1;

		if (tmpGemToFind != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmpGemToFind, dest);
		}
		int text5 = value.gemToFind2;

		if (text5 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(text5, dest);
		}
		int text6 = value.gemToFind3;

		if (text6 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(text6, dest);
		}
		int text7 = value.gemToFind4;

		if (text7 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(text7, dest);
		}
		int text8 = value.gemToFind5;

		if (text8 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(text8, dest);
		}
		int text9 = value.gemToFind6;

		if (text9 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(text9, dest);
		}

		// Appended last, after all known fields, so stored unknown fields follow field 15.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes a CollectableGroup. Repeated fields 3 and 4 are read element by element, and fields
	/// 10 to 15 fill gemToFind1 through gemToFind6.
	/// </summary>
	private static com.torvinex.panda.proto.CollectableGroup Read(com.torvinex.panda.proto.CollectableGroup value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.CollectableGroup group = value;
						string text = source.ReadString();
						if (text != null)
						{
							group.id = text;
						}
						continue;
					}
				case 2:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.CollectableGroup group = value;
						string text2 = source.ReadString();
						if (text2 != null)
						{
							group.name = text2;
						}
						continue;
					}
				case 3:
				{
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					List<com.torvinex.panda.proto.Collectable> list = value.collectables;
					if (list == null)
					{
						list = new List<com.torvinex.panda.proto.Collectable>();
					}
					// Captures 3 so the loop keeps reading back-to-back collectables, and stops at
					// the first header with a different number.
					int fieldNumber = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Delegates to the Collectable Read with null, so every entry is a new
						// object that is closed by EndSubItem before it is added.
						com.torvinex.panda.proto.Collectable collectable = Read((com.torvinex.panda.proto.Collectable)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(collectable);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 4:
				{
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					List<com.torvinex.panda.proto.CollectableGroupReward> list2 = value.rewards;
					if (list2 == null)
					{
						list2 = new List<com.torvinex.panda.proto.CollectableGroupReward>();
					}
					// The same repeated-entry loop as field 3, this time for field 4 rewards.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
						com.torvinex.panda.proto.CollectableGroupReward reward = Read((com.torvinex.panda.proto.CollectableGroupReward)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token2, source);
						list2.Add(reward);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
					continue;
				}
				// Field numbers 10 to 15 map one to one onto gemToFind1 to gemToFind6, matching
				// Write; numbers 5 to 9 fall through to extension data.
				case 10:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.gemToFind1 = source.ReadInt32();
					continue;
				case 11:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.gemToFind2 = source.ReadInt32();
					continue;
				case 12:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.gemToFind3 = source.ReadInt32();
					continue;
				case 13:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.gemToFind4 = source.ReadInt32();
					continue;
				case 14:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.gemToFind5 = source.ReadInt32();
					continue;
				case 15:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroup();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.gemToFind6 = source.ReadInt32();
					continue;
			}
			// Any field number not matched by a case above lands here, including gaps such as 5 to
			// 9.
			if ((object)value == null)
			{
				value = new com.torvinex.panda.proto.CollectableGroup();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		if ((object)value == null)
		{
			value = new com.torvinex.panda.proto.CollectableGroup();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a CollectableGroupReward. Fields 1, 2, 4, 6 and 7 are strings, 3 is a varint, and 5
	/// is fixed32.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.CollectableGroupReward value, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)value).GetType() != typeof(com.torvinex.panda.proto.CollectableGroupReward))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.CollectableGroupReward), ((object)value).GetType());
		}

		// As in Collectable, id is written whenever it is non-null, even if empty; the other
		// strings require a non-empty value.
		string text = value.id;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = value.rewardType;
		if (text2 != null && text2 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}

		// A zero minHonorRequired is omitted, so a decoder sees the field as absent rather than as
		// zero.
		int num = value.minHonorRequired;

		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		string text4 = value.reward;
		if (text4 != null && text4 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text4, dest);
		}

		// timerDays is a float in fixed32 form. Zero and negative zero are skipped; values such as
		// 0.5f are written as four bytes.
		float num2 = value.timerDays;

		if (num2 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
		}
		string text5 = value.key;
		if (text5 != null && text5 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text5, dest);
		}
		string text6 = value.baseSprite;
		if (text6 != null && text6 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text6, dest);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Decodes a CollectableGroupReward. Fields 1 to 7 mirror the numbers used by Write, and other
	/// numbers become extension data.
	/// </summary>
	private static com.torvinex.panda.proto.CollectableGroupReward Read(com.torvinex.panda.proto.CollectableGroupReward value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroupReward();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.CollectableGroupReward reward = value;
						string text = source.ReadString();
						if (text != null)
						{
							reward.id = text;
						}
						continue;
					}
				case 2:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroupReward();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.CollectableGroupReward reward = value;
						string text2 = source.ReadString();
						if (text2 != null)
						{
							reward.rewardType = text2;
						}
						continue;
					}
				case 3:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroupReward();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// minHonorRequired is read as a signed 32-bit varint, which matches WriteInt32
					// in Write.
					value.minHonorRequired = source.ReadInt32();
					continue;
				case 4:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroupReward();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.CollectableGroupReward reward = value;
						string text3 = source.ReadString();
						if (text3 != null)
						{
							reward.reward = text3;
						}
						continue;
					}
				case 5:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroupReward();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Reads four bytes as a float; a missing field 5 leaves timerDays at its prior
					// or default value.
					value.timerDays = source.ReadSingle();
					continue;
				case 6:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroupReward();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.CollectableGroupReward reward = value;
						string text4 = source.ReadString();
						if (text4 != null)
						{
							reward.key = text4;
						}
						continue;
					}
				case 7:
					if ((object)value == null)
					{
						value = new com.torvinex.panda.proto.CollectableGroupReward();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					{
						com.torvinex.panda.proto.CollectableGroupReward reward = value;
						string text5 = source.ReadString();
						if (text5 != null)
						{
							reward.baseSprite = text5;
						}
						continue;
					}
			}
			if ((object)value == null)
			{
				value = new com.torvinex.panda.proto.CollectableGroupReward();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// Unknown fields are kept here and re-emitted by the AppendExtensionData call in
			// Write.
			source.AppendExtensionData(value);
		}
		if ((object)value == null)
		{
			value = new com.torvinex.panda.proto.CollectableGroupReward();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		// The caller always receives an instance: the passed-in one if it was non-null, otherwise
		// the one created during or after the loop.
		return value;
	}
}

/*
 * Converts a set of message types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, with one Read and usually one Write per type. Every Read loops over
 * field headers, creates the target object only when it first needs it, and sends unknown field
 * numbers into the object's extension data. The matching Write emits the known fields and then
 * replays that extension data, so fields this code does not know survive a read-then-write round
 * trip. The nested ResourceTO overloads are shared: the audit and reward messages call them for
 * their embedded resource fields.
 */
using com.torvinex.panda.proto;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Fills an existing ReqSetLocaleConfig, or a new one when instance is null, from the reader's
	/// current message. Field 1 is the only known field. Every other Read below follows the same
	/// shape, differing only in its field cases.
	/// </summary>
	private static com.torvinex.panda.proto.ReqSetLocaleConfig Read(com.torvinex.panda.proto.ReqSetLocaleConfig instance, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns a value of zero or less at the end of the stream or of the
		// enclosing sub-item, and that ends the loop; each positive value is a field number.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created lazily, so a caller-supplied instance is filled in place.
				// NoteObject registers a new object with the reader before any of its fields are
				// set, as the library expects for object tracking.
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqSetLocaleConfig reqSetLocaleConfig = new com.torvinex.panda.proto.ReqSetLocaleConfig();
					ProtoReader.NoteObject(reqSetLocaleConfig, reader);
					instance = reqSetLocaleConfig;
				}
				com.torvinex.panda.proto.ReqSetLocaleConfig reqSetLocaleConfig2 = instance;
				string text = reader.ReadString();
				// A null read result leaves localeKey as it was. If field 1 appears more than
				// once, the last non-null value wins.
				if (text != null)
				{
					reqSetLocaleConfig2.localeKey = text;
				}
				continue;
			}
			// Unknown field numbers are not skipped. AppendExtensionData stores the raw field on
			// the instance so that a later Write can emit it again.
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqSetLocaleConfig reqSetLocaleConfig3 = new com.torvinex.panda.proto.ReqSetLocaleConfig();
					ProtoReader.NoteObject(reqSetLocaleConfig3, reader);
					instance = reqSetLocaleConfig3;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		// An empty message has no fields to trigger the lazy creation, so a fresh object is made
		// here. This guarantees the method never returns null.
		if (instance == null)
		{
			com.torvinex.panda.proto.ReqSetLocaleConfig reqSetLocaleConfig4 = new com.torvinex.panda.proto.ReqSetLocaleConfig();
			ProtoReader.NoteObject(reqSetLocaleConfig4, reader);
			instance = reqSetLocaleConfig4;
		}
		return instance;
	}

	/// <summary>
	/// Writes a ReqSyncProfile as two optional string fields followed by any preserved unknown
	/// fields. The instance must be non-null, because its type is read at once.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ReqSyncProfile instance, ProtoWriter writer)
	{
		// This writer knows only the exact ReqSyncProfile layout. A subclass instance would lose
		// its extra members, so it is rejected with an exception rather than written partially.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ReqSyncProfile))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqSyncProfile), instance.GetType());
		}
		string localeKey = instance.localeKey;
		// Null and empty strings are both left out. For example, localeKey "" with localeVersion
		// "v" produces only header 0x12 (field 2, length-delimited), a length byte of 1 and the
		// character, so reading it back leaves localeKey at the new object's initial value.
		if (localeKey != null && !(localeKey == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(localeKey, writer);
		}
		string localeVersion = instance.localeVersion;
		if (localeVersion != null && !(localeVersion == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(localeVersion, writer);
		}
		// Unknown fields captured by Read are written after the known fields, which keeps them in
		// the output even though this code never interprets them.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a ReqSyncProfile. Field 1 sets localeKey and field 2 sets localeVersion, each kept
	/// only when the read string is non-null. Unknown fields go to extension data, and an empty
	/// message still yields a new object.
	/// </summary>
	private static com.torvinex.panda.proto.ReqSyncProfile Read(com.torvinex.panda.proto.ReqSyncProfile instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile = new com.torvinex.panda.proto.ReqSyncProfile();
					ProtoReader.NoteObject(reqSyncProfile, reader);
					instance = reqSyncProfile;
				}
				com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile2 = instance;
				string text = reader.ReadString();
				if (text != null)
				{
					reqSyncProfile2.localeKey = text;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile3 = new com.torvinex.panda.proto.ReqSyncProfile();
					ProtoReader.NoteObject(reqSyncProfile3, reader);
					instance = reqSyncProfile3;
				}
				com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile4 = instance;
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					reqSyncProfile4.localeVersion = text2;
				}
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile5 = new com.torvinex.panda.proto.ReqSyncProfile();
					ProtoReader.NoteObject(reqSyncProfile5, reader);
					instance = reqSyncProfile5;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile6 = new com.torvinex.panda.proto.ReqSyncProfile();
			ProtoReader.NoteObject(reqSyncProfile6, reader);
			instance = reqSyncProfile6;
		}
		return instance;
	}

	/// <summary>
	/// Writes a RequestJoinClan. Only a null clanId is left out, unlike the string writers above.
	/// An empty clanId is written as field 1 with zero length and so reads back as an empty string.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.RequestJoinClan instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.RequestJoinClan))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RequestJoinClan), instance.GetType());
		}
		string clanId = instance.clanId;
		if (clanId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clanId, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a RequestJoinClan, taking clanId from field 1 and preserving any other field as
	/// extension data. A message with no fields returns a new, unfilled object.
	/// </summary>
	private static com.torvinex.panda.proto.RequestJoinClan Read(com.torvinex.panda.proto.RequestJoinClan instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.RequestJoinClan requestJoinClan = new com.torvinex.panda.proto.RequestJoinClan();
					ProtoReader.NoteObject(requestJoinClan, reader);
					instance = requestJoinClan;
				}
				com.torvinex.panda.proto.RequestJoinClan requestJoinClan2 = instance;
				string text = reader.ReadString();
				if (text != null)
				{
					requestJoinClan2.clanId = text;
				}
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.RequestJoinClan requestJoinClan3 = new com.torvinex.panda.proto.RequestJoinClan();
					ProtoReader.NoteObject(requestJoinClan3, reader);
					instance = requestJoinClan3;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			com.torvinex.panda.proto.RequestJoinClan requestJoinClan4 = new com.torvinex.panda.proto.RequestJoinClan();
			ProtoReader.NoteObject(requestJoinClan4, reader);
			instance = requestJoinClan4;
		}
		return instance;
	}

	/// <summary>
	/// Writes a RequestTroopsAuditChange. message is emitted as field 1 only when it is neither
	/// null nor empty.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.RequestTroopsAuditChange instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.RequestTroopsAuditChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.RequestTroopsAuditChange), instance.GetType());
		}
		string message = instance.message;
		if (message != null && !(message == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(message, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a RequestTroopsAuditChange, taking message from field 1. The same lazy creation,
	/// extension-data and empty-message rules apply as in the other Read methods.
	/// </summary>
	private static com.torvinex.panda.proto.RequestTroopsAuditChange Read(com.torvinex.panda.proto.RequestTroopsAuditChange instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.RequestTroopsAuditChange requestTroopsAuditChange = new com.torvinex.panda.proto.RequestTroopsAuditChange();
					ProtoReader.NoteObject(requestTroopsAuditChange, reader);
					instance = requestTroopsAuditChange;
				}
				com.torvinex.panda.proto.RequestTroopsAuditChange requestTroopsAuditChange2 = instance;
				string text = reader.ReadString();
				if (text != null)
				{
					requestTroopsAuditChange2.message = text;
				}
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.RequestTroopsAuditChange requestTroopsAuditChange3 = new com.torvinex.panda.proto.RequestTroopsAuditChange();
					ProtoReader.NoteObject(requestTroopsAuditChange3, reader);
					instance = requestTroopsAuditChange3;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			com.torvinex.panda.proto.RequestTroopsAuditChange requestTroopsAuditChange4 = new com.torvinex.panda.proto.RequestTroopsAuditChange();
			ProtoReader.NoteObject(requestTroopsAuditChange4, reader);
			instance = requestTroopsAuditChange4;
		}
		return instance;
	}

	/// <summary>
	/// Writes a ReqValidateReceipt: an enum in field 1 as a varint, then a string in field 2, then
	/// any unknown fields kept from a Read.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ReqValidateReceipt instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ReqValidateReceipt))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqValidateReceipt), instance.GetType());
		}
		com.torvinex.panda.proto.ReceiptType receiptType = instance.receiptType;
		// An enum whose underlying value is zero is treated as the default and not written at all,
		// so the reader leaves receiptType at the new object's initial value.
		if (receiptType != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// The switch maps each named member to a fixed wire number from 0 to 4, so the bytes
			// depend on this table and not on the enum's numeric values. Any other value raises an
			// enum exception after the field header has already been written.
			switch (receiptType)
			{
			case com.torvinex.panda.proto.ReceiptType.UnknownPurchaseType:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case com.torvinex.panda.proto.ReceiptType.ApplePurchase:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case com.torvinex.panda.proto.ReceiptType.GooglePurchase:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case com.torvinex.panda.proto.ReceiptType.TapjoyPurchase:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case com.torvinex.panda.proto.ReceiptType.DebugPurchase:
				ProtoWriter.WriteInt32(4, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, receiptType);
				break;
			}
		}
		string receiptData = instance.receiptData;
		// receiptData is left out only when null. An empty string is still written as a
		// zero-length field 2.
		if (receiptData != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(receiptData, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a ReqValidateReceipt. Field 1 is decoded through the same fixed 0 to 4 table used by
	/// Write, and field 2 is the receipt string.
	/// </summary>
	private static com.torvinex.panda.proto.ReqValidateReceipt Read(com.torvinex.panda.proto.ReqValidateReceipt instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt = new com.torvinex.panda.proto.ReqValidateReceipt();
					ProtoReader.NoteObject(reqValidateReceipt, reader);
					instance = reqValidateReceipt;
				}
				com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt2 = instance;
				int num2 = reader.ReadInt32();
				// Only wire values 0 to 4 are accepted. A peer sending any other number makes
				// ThrowEnumException fail the whole read, instead of the value being kept as
				// extension data.
				switch (num2)
				{
				case 0:
					reqValidateReceipt2.receiptType = com.torvinex.panda.proto.ReceiptType.UnknownPurchaseType;
					break;
				case 1:
					reqValidateReceipt2.receiptType = com.torvinex.panda.proto.ReceiptType.ApplePurchase;
					break;
				case 2:
					reqValidateReceipt2.receiptType = com.torvinex.panda.proto.ReceiptType.GooglePurchase;
					break;
				case 3:
					reqValidateReceipt2.receiptType = com.torvinex.panda.proto.ReceiptType.TapjoyPurchase;
					break;
				case 4:
					reqValidateReceipt2.receiptType = com.torvinex.panda.proto.ReceiptType.DebugPurchase;
					break;
				default:
					reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ReceiptType), num2);
					break;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt3 = new com.torvinex.panda.proto.ReqValidateReceipt();
					ProtoReader.NoteObject(reqValidateReceipt3, reader);
					instance = reqValidateReceipt3;
				}
				com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt4 = instance;
				string text = reader.ReadString();
				if (text != null)
				{
					reqValidateReceipt4.receiptData = text;
				}
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt5 = new com.torvinex.panda.proto.ReqValidateReceipt();
					ProtoReader.NoteObject(reqValidateReceipt5, reader);
					instance = reqValidateReceipt5;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt6 = new com.torvinex.panda.proto.ReqValidateReceipt();
			ProtoReader.NoteObject(reqValidateReceipt6, reader);
			instance = reqValidateReceipt6;
		}
		return instance;
	}

	/// <summary>
	/// Writes a ResourceChestTO: the resource type in field 1, a 64-bit amount in field 2, then
	/// preserved unknown fields.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ResourceChestTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ResourceChestTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ResourceChestTO), instance.GetType());
		}
		com.torvinex.panda.proto.ResourceTypeTO resourceType = instance.resourceType;
		// Unlike receiptType, the resource type has no default check and is always written. Its
		// five members map to wire values 1 to 5, and any value outside them throws, so every
		// chest must hold one of those five members before it is written.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (resourceType)
		{
		case com.torvinex.panda.proto.ResourceTypeTO.Solid:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Liquid:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Premium:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Gas:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Gold:
			ProtoWriter.WriteInt32(5, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, resourceType);
			break;
		}
		long amount = instance.amount;
		// A zero amount is left out. Amounts use WriteInt64 on a long, so a negative value still
		// round-trips, encoded as a ten-byte varint.
		if (amount != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(amount, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a ResourceChestTO, mapping wire values 1 to 5 back to the five resource types and
	/// throwing on any other. Field 2 is read as a 64-bit integer.
	/// </summary>
	private static com.torvinex.panda.proto.ResourceChestTO Read(com.torvinex.panda.proto.ResourceChestTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceChestTO resourceChestTO = new com.torvinex.panda.proto.ResourceChestTO();
					ProtoReader.NoteObject(resourceChestTO, reader);
					instance = resourceChestTO;
				}
				com.torvinex.panda.proto.ResourceChestTO resourceChestTO2 = instance;
				int num2 = reader.ReadInt32();
				switch (num2)
				{
				case 1:
					resourceChestTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Solid;
					break;
				case 2:
					resourceChestTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Liquid;
					break;
				case 3:
					resourceChestTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Premium;
					break;
				case 4:
					resourceChestTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Gas;
					break;
				case 5:
					resourceChestTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Gold;
					break;
				default:
					reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ResourceTypeTO), num2);
					break;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceChestTO resourceChestTO3 = new com.torvinex.panda.proto.ResourceChestTO();
					ProtoReader.NoteObject(resourceChestTO3, reader);
					instance = resourceChestTO3;
				}
				// The amount is assigned straight from the reader with no null or range filter, so
				// a repeated field 2 ends with the last value.
				instance.amount = reader.ReadInt64();
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceChestTO resourceChestTO4 = new com.torvinex.panda.proto.ResourceChestTO();
					ProtoReader.NoteObject(resourceChestTO4, reader);
					instance = resourceChestTO4;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			com.torvinex.panda.proto.ResourceChestTO resourceChestTO5 = new com.torvinex.panda.proto.ResourceChestTO();
			ProtoReader.NoteObject(resourceChestTO5, reader);
			instance = resourceChestTO5;
		}
		return instance;
	}

	/// <summary>
	/// Writes a ResourceCollectAuditChange: two optional nested ResourceTO messages in fields 1 and
	/// 5 around three numeric fields.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ResourceCollectAuditChange instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ResourceCollectAuditChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ResourceCollectAuditChange), instance.GetType());
		}
		com.torvinex.panda.proto.ResourceTO resourceCollected = instance.resourceCollected;
		if (resourceCollected != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// A nested message is written as a length-delimited field. StartSubItem and EndSubItem
			// bracket the call to the ResourceTO writer so that the length prefix can be filled
			// in, and each token must be closed in the same order it was opened.
			SubItemToken subItemToken = ProtoWriter.StartSubItem(resourceCollected, writer);
			Write(resourceCollected, writer);
			ProtoWriter.EndSubItem(subItemToken, writer);
		}
		// Fields 2, 3 and 4 are written even when zero, so these three headers appear in every
		// encoded audit change.
		int mineBuildingId = instance.mineBuildingId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mineBuildingId, writer);
		long lastGatherTimeBefore = instance.lastGatherTimeBefore;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(lastGatherTimeBefore, writer);
		long lastGatherTimeAfter = instance.lastGatherTimeAfter;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt64(lastGatherTimeAfter, writer);
		com.torvinex.panda.proto.ResourceTO resourceDistributed = instance.resourceDistributed;
		// The second nested resource follows the same null check and sub-item bracketing as field
		// 1, with its own token.
		if (resourceDistributed != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken subItemToken2 = ProtoWriter.StartSubItem(resourceDistributed, writer);
			Write(resourceDistributed, writer);
			ProtoWriter.EndSubItem(subItemToken2, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a ResourceCollectAuditChange, delegating fields 1 and 5 to the ResourceTO reader
	/// inside sub-item bounds and reading fields 2 to 4 directly.
	/// </summary>
	private static com.torvinex.panda.proto.ResourceCollectAuditChange Read(com.torvinex.panda.proto.ResourceCollectAuditChange instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange = new com.torvinex.panda.proto.ResourceCollectAuditChange();
					ProtoReader.NoteObject(resourceCollectAuditChange, reader);
					instance = resourceCollectAuditChange;
				}
				com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange2 = instance;
				// The current nested object, possibly null, is passed in, so a repeated field 1
				// merges into the same ResourceTO instead of replacing it, which matches protobuf
				// merge rules.
				com.torvinex.panda.proto.ResourceTO resourceCollected = instance.resourceCollected;
				// StartSubItem limits the inner Read to this field's length. The inner loop ends
				// at that boundary, and EndSubItem then checks that it stopped exactly there
				// before the outer loop continues.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ResourceTO resourceTO = Read(resourceCollected, reader);
				ProtoReader.EndSubItem(token, reader);
				if (resourceTO != null)
				{
					resourceCollectAuditChange2.resourceCollected = resourceTO;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange3 = new com.torvinex.panda.proto.ResourceCollectAuditChange();
					ProtoReader.NoteObject(resourceCollectAuditChange3, reader);
					instance = resourceCollectAuditChange3;
				}
				// The id is read as a 32-bit varint. Fields 3 and 4 are read the same way, but as
				// 64-bit values.
				instance.mineBuildingId = reader.ReadInt32();
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange4 = new com.torvinex.panda.proto.ResourceCollectAuditChange();
					ProtoReader.NoteObject(resourceCollectAuditChange4, reader);
					instance = resourceCollectAuditChange4;
				}
				instance.lastGatherTimeBefore = reader.ReadInt64();
				continue;
			}
			case 4:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange5 = new com.torvinex.panda.proto.ResourceCollectAuditChange();
					ProtoReader.NoteObject(resourceCollectAuditChange5, reader);
					instance = resourceCollectAuditChange5;
				}
				instance.lastGatherTimeAfter = reader.ReadInt64();
				continue;
			}
			case 5:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange6 = new com.torvinex.panda.proto.ResourceCollectAuditChange();
					ProtoReader.NoteObject(resourceCollectAuditChange6, reader);
					instance = resourceCollectAuditChange6;
				}
				com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange7 = instance;
				// Field 5 uses the same merge-into-existing pattern as field 1, with a separate
				// token.
				com.torvinex.panda.proto.ResourceTO resourceDistributed = instance.resourceDistributed;
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ResourceTO resourceTO2 = Read(resourceDistributed, reader);
				ProtoReader.EndSubItem(token2, reader);
				if (resourceTO2 != null)
				{
					resourceCollectAuditChange7.resourceDistributed = resourceTO2;
				}
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange8 = new com.torvinex.panda.proto.ResourceCollectAuditChange();
					ProtoReader.NoteObject(resourceCollectAuditChange8, reader);
					instance = resourceCollectAuditChange8;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			com.torvinex.panda.proto.ResourceCollectAuditChange resourceCollectAuditChange9 = new com.torvinex.panda.proto.ResourceCollectAuditChange();
			ProtoReader.NoteObject(resourceCollectAuditChange9, reader);
			instance = resourceCollectAuditChange9;
		}
		return instance;
	}

	/// <summary>
	/// Writes a ResourceRewardNotificationTO: an optional nested ResourceTO in field 1 and a flag
	/// in field 2.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ResourceRewardNotificationTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ResourceRewardNotificationTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ResourceRewardNotificationTO), instance.GetType());
		}
		com.torvinex.panda.proto.ResourceTO resource = instance.resource;
		if (resource != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(resource, writer);
			Write(resource, writer);
			ProtoWriter.EndSubItem(subItemToken, writer);
		}
		bool autoConsume = instance.autoConsume;
		// Only a false autoConsume is written. A true value is left out, so it reads back as the
		// new object's initial value, which means true round-trips only if a freshly built
		// instance starts with autoConsume set to true.
		if (!autoConsume)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(autoConsume, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a ResourceRewardNotificationTO, merging field 1 into any existing nested resource and
	/// reading field 2 as a boolean.
	/// </summary>
	private static com.torvinex.panda.proto.ResourceRewardNotificationTO Read(com.torvinex.panda.proto.ResourceRewardNotificationTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceRewardNotificationTO resourceRewardNotificationTO = new com.torvinex.panda.proto.ResourceRewardNotificationTO();
					ProtoReader.NoteObject(resourceRewardNotificationTO, reader);
					instance = resourceRewardNotificationTO;
				}
				com.torvinex.panda.proto.ResourceRewardNotificationTO resourceRewardNotificationTO2 = instance;
				com.torvinex.panda.proto.ResourceTO resource = instance.resource;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				com.torvinex.panda.proto.ResourceTO resourceTO = Read(resource, reader);
				ProtoReader.EndSubItem(token, reader);
				if (resourceTO != null)
				{
					resourceRewardNotificationTO2.resource = resourceTO;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceRewardNotificationTO resourceRewardNotificationTO3 = new com.torvinex.panda.proto.ResourceRewardNotificationTO();
					ProtoReader.NoteObject(resourceRewardNotificationTO3, reader);
					instance = resourceRewardNotificationTO3;
				}
				// Whatever boolean the wire holds is assigned directly, so an explicit true from
				// another writer is accepted even though this writer never emits one.
				instance.autoConsume = reader.ReadBoolean();
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceRewardNotificationTO resourceRewardNotificationTO4 = new com.torvinex.panda.proto.ResourceRewardNotificationTO();
					ProtoReader.NoteObject(resourceRewardNotificationTO4, reader);
					instance = resourceRewardNotificationTO4;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		if (instance == null)
		{
			com.torvinex.panda.proto.ResourceRewardNotificationTO resourceRewardNotificationTO5 = new com.torvinex.panda.proto.ResourceRewardNotificationTO();
			ProtoReader.NoteObject(resourceRewardNotificationTO5, reader);
			instance = resourceRewardNotificationTO5;
		}
		return instance;
	}

	/// <summary>
	/// Writes a ResourceTO, the nested type used by the audit and reward messages. For example,
	/// type Gas with amount 250 becomes 0x08 0x04 (field 1, wire value 4), then 0x10 0xFA 0x01
	/// (field 2, 250 as a varint).
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ResourceTO instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ResourceTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ResourceTO), instance.GetType());
		}
		com.torvinex.panda.proto.ResourceTypeTO resourceType = instance.resourceType;
		// The resource type is always written and must be one of the five mapped members. Any
		// other value throws, partway through the enclosing sub-item when this is nested.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (resourceType)
		{
		case com.torvinex.panda.proto.ResourceTypeTO.Solid:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Liquid:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Premium:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Gas:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case com.torvinex.panda.proto.ResourceTypeTO.Gold:
			ProtoWriter.WriteInt32(5, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, resourceType);
			break;
		}
		int amount = instance.amount;
		// amount is a 32-bit int here, not a long as in the chest. A zero amount is left out, and
		// a negative one is sign-extended by WriteInt32 to a ten-byte varint.
		if (amount != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(amount, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a ResourceTO. Nested callers pass their current value, so an existing object is
	/// updated field by field rather than replaced.
	/// </summary>
	private static com.torvinex.panda.proto.ResourceTO Read(com.torvinex.panda.proto.ResourceTO instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceTO resourceTO = new com.torvinex.panda.proto.ResourceTO();
					ProtoReader.NoteObject(resourceTO, reader);
					instance = resourceTO;
				}
				com.torvinex.panda.proto.ResourceTO resourceTO2 = instance;
				int num2 = reader.ReadInt32();
				// Wire values 1 to 5 map back to the resource types; any other value throws
				// through the reader.
				switch (num2)
				{
				case 1:
					resourceTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Solid;
					break;
				case 2:
					resourceTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Liquid;
					break;
				case 3:
					resourceTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Premium;
					break;
				case 4:
					resourceTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Gas;
					break;
				case 5:
					resourceTO2.resourceType = com.torvinex.panda.proto.ResourceTypeTO.Gold;
					break;
				default:
					reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ResourceTypeTO), num2);
					break;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceTO resourceTO3 = new com.torvinex.panda.proto.ResourceTO();
					ProtoReader.NoteObject(resourceTO3, reader);
					instance = resourceTO3;
				}
				instance.amount = reader.ReadInt32();
				continue;
			}
			default:
				if (instance == null)
				{
					com.torvinex.panda.proto.ResourceTO resourceTO4 = new com.torvinex.panda.proto.ResourceTO();
					ProtoReader.NoteObject(resourceTO4, reader);
					instance = resourceTO4;
				}
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		// Because this Read never returns null, an empty nested message still creates a
		// ResourceTO, so an empty sub-message yields a new, unfilled resource in its parent.
		if (instance == null)
		{
			com.torvinex.panda.proto.ResourceTO resourceTO5 = new com.torvinex.panda.proto.ResourceTO();
			ProtoReader.NoteObject(resourceTO5, reader);
			instance = resourceTO5;
		}
		return instance;
	}
}

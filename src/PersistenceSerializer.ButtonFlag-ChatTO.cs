/*
 * Static Read and Write overloads turn ButtonFlag, several audit-change records,
 * CanvasSizeTemplate, the ChatChannelType enum and ChatTO into the protocol buffer wire format and
 * back, using protobuf-net's ProtoReader and ProtoWriter. Each message Write checks the exact
 * runtime type, emits its fields in ascending field-number order, and then re-emits any unknown
 * fields kept from an earlier read. Each message Read loops over field headers, creates the target
 * object the first time it is needed, sends known field numbers to members and keeps the rest as
 * extension data, so unknown fields survive a round trip. Nested messages and enums go through
 * other overloads of the same names, and enum members map to fixed wire integers that Read and
 * Write must agree on.
 */
using com.torvinex.panda.proto;
using System;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills value, or a new ButtonFlag if value is null, from the current message: field 1 is id,
	/// field 2 is requiredFlags, and every field 3 entry adds one string to flags.
	/// </summary>
	private static global::com.torvinex.panda.proto.ButtonFlag Read(global::com.torvinex.panda.proto.ButtonFlag value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero or less at the end of the current message or stream, which
		// ends the loop; each positive result is the field number of the next value on the wire.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// Field numbers are tested one by one in nested ifs, and any number other than 1, 2 or
			// 3 falls through to the extension-data branch.
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						// The object is created lazily and registered with NoteObject so the
						// reader can track it; this same guard appears in every branch because any
						// field may be the first one read.
						if (value == null)
						{
							value = new global::com.torvinex.panda.proto.ButtonFlag();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// An unknown field is not discarded: it is kept on the object so a later
						// Write can emit it again through AppendExtensionData.
						source.AppendExtensionData(value);
					}
					else
					{
						if (value == null)
						{
							value = new global::com.torvinex.panda.proto.ButtonFlag();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Strings are added to the list already held in flags, so reading into an
						// existing ButtonFlag appends to its entries rather than replacing them.
						global::System.Collections.Generic.List<string> list = value.flags;
						if (list == null)
						{
							list = new global::System.Collections.Generic.List<string>();
						}
						// The loop keeps reading strings while the next header has the same field
						// number, so a run such as three consecutive field-3 entries "a", "b", "c"
						// is consumed in one pass; a later separate field-3 entry comes back
						// through the outer loop.
						int num = source.FieldNumber;
						do
						{
							list.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num));
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::com.torvinex.panda.proto.ButtonFlag();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					global::com.torvinex.panda.proto.ButtonFlag obj2 = value;
					string text = source.ReadString();
					// A null result leaves the existing requiredFlags in place, so the member is
					// only overwritten by an actual string from the wire.
					if (text != null)
					{
						obj2.requiredFlags = text;
					}
				}
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.ButtonFlag();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ButtonFlag obj3 = value;
				string text = source.ReadString();
				if (text != null)
				{
					obj3.id = text;
				}
			}
		}
		// A message with no fields still returns a fresh, registered ButtonFlag instead of null,
		// because the loop above never ran and nothing created the object.
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.ButtonFlag();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Serializes the optional nested building as field 1; a null building writes nothing for that
	/// field.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.BuyBuildingAuditChange value, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted: a subclass instance makes ThrowUnexpectedSubtype throw,
		// because its extra members would be lost silently under this fixed field layout.
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.BuyBuildingAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuyBuildingAuditChange), ((object)value).GetType());
		}
		global::com.torvinex.panda.proto.BuildingTO building = value.building;
		if (building != null)
		{
			// A nested message uses the length-delimited wire type, so the header for field 1 is
			// (1 << 3) | 2 = 10.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// StartSubItem and EndSubItem frame the nested BuildingTO so its length prefix is
			// written correctly; the building overload must run between the two calls, and the
			// token must be passed back unchanged.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(building, dest);
			Write(building, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		// Fields read earlier into extension data are written back after the known fields, which
		// keeps data from newer message layouts.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a BuyBuildingAuditChange, decoding field 1 as a nested BuildingTO and storing every
	/// other field as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.BuyBuildingAuditChange Read(global::com.torvinex.panda.proto.BuyBuildingAuditChange value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.BuyBuildingAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.BuyBuildingAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.BuyBuildingAuditChange obj2 = value;
				// The current building is passed to the nested Read, so a second field-1
				// occurrence merges into the same BuildingTO rather than replacing it, which
				// matches protocol buffer merge rules for embedded messages.
				global::com.torvinex.panda.proto.BuildingTO existing = value.building;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::com.torvinex.panda.proto.BuildingTO obj = Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				// The nested Read creates an object when existing is null, so the assignment here
				// attaches that new building to the parent.
				if (obj != null)
				{
					obj2.building = obj;
				}
			}
		}
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.BuyBuildingAuditChange();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes amountToBuy as field 1 and resourceType as field 2; neither is skipped when zero, so
	/// both are always present on the wire.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.BuyResourceAuditChange value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.BuyResourceAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuyResourceAuditChange), ((object)value).GetType());
		}
		// amountToBuy is written as a plain varint with no zero check, so a value of 0 still
		// produces a field-1 entry.
		int amountToBuy = value.amountToBuy;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(amountToBuy, dest);
		global::com.torvinex.panda.proto.ResourceTypeTO resourceType = value.resourceType;
		// The header for field 2 is written before the switch, so an unmapped enum value throws
		// after the header has already gone to the stream.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		// Each enum member maps to a fixed wire number: Solid 1, Liquid 2, Premium 3, Gas 4, Gold
		// 5. For example, Gas writes the varint 4, and the Read overload maps 4 back to Gas.
		switch (resourceType)
		{
			case global::com.torvinex.panda.proto.ResourceTypeTO.Solid:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Liquid:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Premium:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Gas:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			break;
			case global::com.torvinex.panda.proto.ResourceTypeTO.Gold:
			global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
			break;
			default:
			// Any value outside the five named members makes protobuf-net throw instead of writing
			// a number that the reader could not map back.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, resourceType);
			break;
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads amountToBuy from field 1 and resourceType from field 2, keeping unknown fields as
	/// extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.BuyResourceAuditChange Read(global::com.torvinex.panda.proto.BuyResourceAuditChange value, global::ProtoBuf.ProtoReader source)
	{
		// Declared outside the loop and given the enum's default value; every case either assigns
		// a mapped member or throws, so the default itself is never stored.
		global::com.torvinex.panda.proto.ResourceTypeTO resourceTypeTO = default(global::com.torvinex.panda.proto.ResourceTypeTO);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (value == null)
					{
						value = new global::com.torvinex.panda.proto.BuyResourceAuditChange();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						value = new global::com.torvinex.panda.proto.BuyResourceAuditChange();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					global::com.torvinex.panda.proto.BuyResourceAuditChange obj2 = value;
					int num = source.ReadInt32();
					// This is the reverse of the Write mapping: wire 1 to 5 become Solid, Liquid,
					// Premium, Gas and Gold, and any other integer, such as 0 or 6, makes the
					// reader throw.
					switch (num)
					{
						case 1:
						resourceTypeTO = global::com.torvinex.panda.proto.ResourceTypeTO.Solid;
						break;
						case 2:
						resourceTypeTO = global::com.torvinex.panda.proto.ResourceTypeTO.Liquid;
						break;
						case 3:
						resourceTypeTO = global::com.torvinex.panda.proto.ResourceTypeTO.Premium;
						break;
						case 4:
						resourceTypeTO = global::com.torvinex.panda.proto.ResourceTypeTO.Gas;
						break;
						case 5:
						resourceTypeTO = global::com.torvinex.panda.proto.ResourceTypeTO.Gold;
						break;
						default:
						source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ResourceTypeTO), num);
						break;
					}
					obj2.resourceType = resourceTypeTO;
				}
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.BuyResourceAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// A negative amount round-trips too: WriteInt32 sign-extends it into a ten-byte
				// varint and ReadInt32 truncates it back to the same value.
				value.amountToBuy = source.ReadInt32();
			}
		}
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.BuyResourceAuditChange();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes RewardTokenId as field 1 only when it is non-null; an empty string is still written,
	/// as a zero-length field.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.BuyRewardTokenAuditChange value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.BuyRewardTokenAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuyRewardTokenAuditChange), ((object)value).GetType());
		}
		string rewardTokenId = value.RewardTokenId;
		if (rewardTokenId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(rewardTokenId, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads RewardTokenId from field 1; a message without that field leaves the member as it was
	/// on the object passed in, or at its constructor value on a new one.
	/// </summary>
	private static global::com.torvinex.panda.proto.BuyRewardTokenAuditChange Read(global::com.torvinex.panda.proto.BuyRewardTokenAuditChange value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.BuyRewardTokenAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.BuyRewardTokenAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.BuyRewardTokenAuditChange obj2 = value;
				string text = source.ReadString();
				if (text != null)
				{
					obj2.RewardTokenId = text;
				}
			}
		}
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.BuyRewardTokenAuditChange();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes shieldId as field 1 when it is non-null, then appends any kept unknown fields.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.BuyShieldAuditChange value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.BuyShieldAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BuyShieldAuditChange), ((object)value).GetType());
		}
		string shieldId = value.shieldId;
		if (shieldId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(shieldId, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads shieldId from field 1 and keeps every other field as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.BuyShieldAuditChange Read(global::com.torvinex.panda.proto.BuyShieldAuditChange value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.BuyShieldAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.BuyShieldAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.BuyShieldAuditChange obj2 = value;
				string text = source.ReadString();
				if (text != null)
				{
					obj2.shieldId = text;
				}
			}
		}
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.BuyShieldAuditChange();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes nine fields, each omitted when it holds its type's zero value: null id, zero ints and
	/// longs, and null or empty strings for name, image and purchaseResource.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.CanvasSizeTemplate value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.CanvasSizeTemplate))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.CanvasSizeTemplate), ((object)value).GetType());
		}
		string id = value.id;
		if (id != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(id, dest);
		}
		int width = value.width;
		// Leaving out zero values shortens the output, but a reader then keeps whatever width the
		// target object already had; on a newly created object that is its constructor value, not
		// necessarily 0.
		if (width != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(width, dest);
		}
		int height = value.height;
		if (height != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(height, dest);
		}
		string name = value.name;
		// Unlike id, which is written when it is empty but non-null, name is also skipped when
		// empty, so "" and null give the same wire output for name, image and purchaseResource.
		if (name != null && name != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		string image = value.image;
		if (image != null && image != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(image, dest);
		}
		int hideInShop = value.hideInShop;
		if (hideInShop != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(hideInShop, dest);
		}
		string purchaseResource = value.purchaseResource;
		if (purchaseResource != null && purchaseResource != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(purchaseResource, dest);
		}
		// purchasePrice is a 64-bit value written as a varint under field 8; the Read overload
		// uses ReadInt64 so large prices keep their full range.
		long purchasePrice = value.purchasePrice;
		if (purchasePrice != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(purchasePrice, dest);
		}
		int level = value.level;
		if (level != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads fields 1 to 9 into id, width, height, name, image, hideInShop, purchaseResource,
	/// purchasePrice and level, and stores any other field number as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.CanvasSizeTemplate Read(global::com.torvinex.panda.proto.CanvasSizeTemplate value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// The nested checks run from field 1 to 9, so a field that is not 1 to 9, such as 10,
		// reaches the innermost branch and is kept as extension data.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (fieldNumber != 8)
										{
											if (fieldNumber != 9)
											{
												if (value == null)
												{
													value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
													global::ProtoBuf.ProtoReader.NoteObject(value, source);
												}
												source.AppendExtensionData(value);
											}
											else
											{
												if (value == null)
												{
													value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
													global::ProtoBuf.ProtoReader.NoteObject(value, source);
												}
												value.level = source.ReadInt32();
											}
										}
										else
										{
											if (value == null)
											{
												value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
												global::ProtoBuf.ProtoReader.NoteObject(value, source);
											}
											value.purchasePrice = source.ReadInt64();
										}
									}
									else
									{
										if (value == null)
										{
											value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
											global::ProtoBuf.ProtoReader.NoteObject(value, source);
										}
										global::com.torvinex.panda.proto.CanvasSizeTemplate obj2 = value;
										string text = source.ReadString();
										if (text != null)
										{
											obj2.purchaseResource = text;
										}
									}
								}
								else
								{
									if (value == null)
									{
										value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
										global::ProtoBuf.ProtoReader.NoteObject(value, source);
									}
									// hideInShop is read as a plain int, not a boolean, so any
									// integer value the writer emitted survives the round trip.
									value.hideInShop = source.ReadInt32();
								}
							}
							else
							{
								if (value == null)
								{
									value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
									global::ProtoBuf.ProtoReader.NoteObject(value, source);
								}
								global::com.torvinex.panda.proto.CanvasSizeTemplate obj3 = value;
								string text = source.ReadString();
								if (text != null)
								{
									obj3.image = text;
								}
							}
						}
						else
						{
							if (value == null)
							{
								value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
								global::ProtoBuf.ProtoReader.NoteObject(value, source);
							}
							global::com.torvinex.panda.proto.CanvasSizeTemplate obj4 = value;
							string text = source.ReadString();
							if (text != null)
							{
								obj4.name = text;
							}
						}
					}
					else
					{
						if (value == null)
						{
							value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						value.height = source.ReadInt32();
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					value.width = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.CanvasSizeTemplate obj5 = value;
				string text = source.ReadString();
				if (text != null)
				{
					obj5.id = text;
				}
			}
		}
		// With no fields present, the method still returns a new registered CanvasSizeTemplate
		// rather than null.
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.CanvasSizeTemplate();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes homeland as field 1 when it is non-null, followed by any kept unknown fields.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ChangeHomelandAuditChange value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.ChangeHomelandAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ChangeHomelandAuditChange), ((object)value).GetType());
		}
		string text = value.homeland;
		if (text != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads homeland from field 1; a null result from the reader leaves the current value
	/// unchanged.
	/// </summary>
	private static global::com.torvinex.panda.proto.ChangeHomelandAuditChange Read(global::com.torvinex.panda.proto.ChangeHomelandAuditChange value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.ChangeHomelandAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.ChangeHomelandAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ChangeHomelandAuditChange obj2 = value;
				string text = source.ReadString();
				if (text != null)
				{
					obj2.homeland = text;
				}
			}
		}
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.ChangeHomelandAuditChange();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes targetClide as field 1 when it is non-null and always writes role as field 2.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ChangeRoleAuditChange value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.ChangeRoleAuditChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ChangeRoleAuditChange), ((object)value).GetType());
		}
		string targetClide = value.targetClide;
		if (targetClide != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(targetClide, dest);
		}
		global::com.torvinex.panda.proto.ClanRoleTO role = value.role;
		// role has no default check, so field 2 is always written, even for ClanRoleTO.None.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		// The wire numbers do not follow the case order: None is 1, Leader is 2 and Elder is 3,
		// and the Read overload must use the same mapping.
		switch (role)
		{
			case global::com.torvinex.panda.proto.ClanRoleTO.Leader:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
			case global::com.torvinex.panda.proto.ClanRoleTO.Elder:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
			case global::com.torvinex.panda.proto.ClanRoleTO.None:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
			default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, role);
			break;
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads targetClide from field 1 and role from field 2, mapping wire integers back to
	/// ClanRoleTO members.
	/// </summary>
	private static global::com.torvinex.panda.proto.ChangeRoleAuditChange Read(global::com.torvinex.panda.proto.ChangeRoleAuditChange value, global::ProtoBuf.ProtoReader source)
	{
		global::com.torvinex.panda.proto.ClanRoleTO clanRoleTO = default(global::com.torvinex.panda.proto.ClanRoleTO);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (value == null)
					{
						value = new global::com.torvinex.panda.proto.ChangeRoleAuditChange();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						value = new global::com.torvinex.panda.proto.ChangeRoleAuditChange();
						global::ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					global::com.torvinex.panda.proto.ChangeRoleAuditChange obj2 = value;
					int num = source.ReadInt32();
					// Wire 1, 2 and 3 map to None, Leader and Elder; any other integer, including
					// 0, makes the reader throw.
					switch (num)
					{
						case 2:
						clanRoleTO = global::com.torvinex.panda.proto.ClanRoleTO.Leader;
						break;
						case 3:
						clanRoleTO = global::com.torvinex.panda.proto.ClanRoleTO.Elder;
						break;
						case 1:
						clanRoleTO = global::com.torvinex.panda.proto.ClanRoleTO.None;
						break;
						default:
						source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ClanRoleTO), num);
						break;
					}
					obj2.role = clanRoleTO;
				}
			}
			else
			{
				if (value == null)
				{
					value = new global::com.torvinex.panda.proto.ChangeRoleAuditChange();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				global::com.torvinex.panda.proto.ChangeRoleAuditChange obj3 = value;
				string text = source.ReadString();
				if (text != null)
				{
					obj3.targetClide = text;
				}
			}
		}
		if (value == null)
		{
			value = new global::com.torvinex.panda.proto.ChangeRoleAuditChange();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes the enum as a varint under field 1, and ClanChannel is the only member mapped, to
	/// wire value 1.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ChatChannelType value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// Every other value, including the enum's default if that is not ClanChannel, throws after
		// the field header has been written.
		if (value == global::com.torvinex.panda.proto.ChatChannelType.ClanChannel)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		else
		{
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
		}
	}

	/// <summary>
	/// Reads the enum value directly with ReadInt32 and no field-header loop, so the reader must
	/// already be positioned on the value.
	/// </summary>
	private static global::com.torvinex.panda.proto.ChatChannelType Read(global::com.torvinex.panda.proto.ChatChannelType value, global::ProtoBuf.ProtoReader source)
	{
		global::com.torvinex.panda.proto.ChatChannelType result = default(global::com.torvinex.panda.proto.ChatChannelType);
		// Only 1 is accepted and becomes ClanChannel; for example, a wire value of 2 makes the
		// reader throw.
		int num = source.ReadInt32();
		if (num == 1)
		{
			result = global::com.torvinex.panda.proto.ChatChannelType.ClanChannel;
		}
		else
		{
			source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.ChatChannelType), num);
		}
		return result;
	}

	/// <summary>
	/// Writes a chat entry: timestamp as field 1, message, senderClide and senderName as fields 2
	/// to 4 when non-null, and muted as field 5 only when it is true.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.ChatTO value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(global::com.torvinex.panda.proto.ChatTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.ChatTO), ((object)value).GetType());
		}
		// timestamp is always written, even when it is 0, because no default check guards it.
		long timestamp = value.timestamp;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(timestamp, dest);
		string message = value.message;
		// Only null strings are skipped here, so an empty message is still sent as a zero-length
		// field 2.
		if (message != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(message, dest);
		}
		string senderClide = value.senderClide;
		if (senderClide != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(senderClide, dest);
		}
		string senderName = value.senderName;
		if (senderName != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(senderName, dest);
		}
		bool muted = value.muted;
		// A false muted flag writes nothing, so a reader sees false only through the absence of
		// field 5.
		if (muted)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(muted, dest);
		}
		// Unknown fields kept from an earlier read are appended last, after the five known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}

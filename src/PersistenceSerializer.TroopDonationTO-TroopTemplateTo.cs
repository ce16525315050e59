/*
 * Encodes and decodes three troop objects by hand for the protobuf-net type model that
 * PersistenceSerializer extends. Each Read method pulls field headers from a ProtoReader until the
 * current message ends and picks the member to set by field number. It creates the target object
 * the first time a field needs it and registers it with the reader. Field numbers it does not
 * recognise are kept as extension data. Each Write method checks the exact runtime type, writes
 * the known fields with their numbers and wire types, and then appends that extension data. Nested
 * messages are wrapped in StartSubItem/EndSubItem around a call to the matching overload: the
 * donations inside a request and the entity inside a template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
///	Main Serializer, will serialize and deserialize models from and to binary protos via protobuf++
/// </summary>
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Decodes one TroopDonationTO from the current message or sub-message of source. Field numbers
	/// map as: 1 requesterClide, 2 timestamp, 3 donatorName, 4 donatorClide, 5 troopRefID, 6 used,
	/// 7 variationRefId. Any other number goes to extension data. Passing null, as the request
	/// reader does for each donation, makes a fresh object. Passing an existing instance merges the
	/// fields into it, and a field that repeats overwrites its earlier value.
	/// </summary>
	private static TroopDonationTO Read(TroopDonationTO instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// For example, a stream holding only field 2 runs the body once, sets timestamp and exits.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										// Every branch repeats this create-and-register step, so
										// whichever field arrives first creates the object.
										// NoteObject records it with the reader before any value
										// is stored in it.
										if (instance == null)
										{
											instance = new TroopDonationTO();
											ProtoReader.NoteObject(instance, source);
										}
										// Unknown fields are copied into the object's extension
										// store rather than skipped, which is why the object must
										// already exist here.
										source.AppendExtensionData((IExtensible)instance);
									}
									else
									{
										if (instance == null)
										{
											instance = new TroopDonationTO();
											ProtoReader.NoteObject(instance, source);
										}
										TroopDonationTO troopDonationTo = instance;
										string str = source.ReadString();
										// A null string leaves the member's current value
										// untouched, and the loop moves straight on to the next
										// header.
										if (str != null)
											troopDonationTo.variationRefId = str;
										else
											continue;
									}
								}
								else
								{
									if (instance == null)
									{
										instance = new TroopDonationTO();
										ProtoReader.NoteObject(instance, source);
									}
									// Field 6 is read as a boolean and replaces any earlier value.
									instance.used = source.ReadBoolean();
								}
							}
							else
							{
								if (instance == null)
								{
									instance = new TroopDonationTO();
									ProtoReader.NoteObject(instance, source);
								}
								TroopDonationTO troopDonationTo = instance;
								string str = source.ReadString();
								if (str != null)
									troopDonationTo.troopRefID = str;
								else
									continue;
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new TroopDonationTO();
								ProtoReader.NoteObject(instance, source);
							}
							TroopDonationTO troopDonationTo = instance;
							string str = source.ReadString();
							if (str != null)
								troopDonationTo.donatorClide = str;
							else
								continue;
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new TroopDonationTO();
							ProtoReader.NoteObject(instance, source);
						}
						TroopDonationTO troopDonationTo = instance;
						string str = source.ReadString();
						if (str != null)
							troopDonationTo.donatorName = str;
						else
							continue;
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new TroopDonationTO();
						ProtoReader.NoteObject(instance, source);
					}
					// Timestamp is a 64-bit varint and is assigned unconditionally, so a 0 on the
					// wire does overwrite an earlier value.
					instance.timestamp = source.ReadInt64();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new TroopDonationTO();
					ProtoReader.NoteObject(instance,source);
				}
				TroopDonationTO troopDonationTo = instance;
				string str = source.ReadString();
				if (str != null)
					troopDonationTo.requesterClide = str;
				else
					continue;
			}
		}
		// An empty message still yields a registered object rather than null, so callers always
		// get an instance back.
		if (instance == null)
		{
			instance = new TroopDonationTO();
			ProtoReader.NoteObject(instance,source);
		}
		return instance;
	}	
	
	/// <summary>
	/// Encodes a TroopRequestTO. Timestamp (2) and cap (5) are always written, even when 0.
	/// RequesterName (3) and requesterClide (4) are written whenever they are non-null, including
	/// empty strings. Each donation becomes its own field 6, and message (7) is written only when
	/// it is non-empty. Nothing is written under field 1.
	/// </summary>
	private static void Write(TroopRequestTO instance, ProtoWriter dest)
	{
		// Only the exact type is accepted, and a subclass throws here. Instance must be non-null,
		// because GetType is called on it first.
		if (instance.GetType() != typeof (TroopRequestTO))
			TypeModel.ThrowUnexpectedSubtype(typeof (TroopRequestTO), instance.GetType());
		long num1 = instance.timestamp;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(num1, dest);
		string str1 = instance.requesterName;
		if (str1 != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(str1, dest);
		}
		string str2 = instance.requesterClide;
		if (str2 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(str2, dest);
		}
		int num2 = instance.cap;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		List<TroopDonationTO> troopDonationTOList = instance.donations;
		if (troopDonationTOList != null)
		{
			// Each donation is a length-delimited sub-message. The header uses WireType.String,
			// StartSubItem opens the nested message, the TroopDonationTO overload writes its body,
			// and EndSubItem closes it. Both a null list and an empty list write nothing for field
			// 6.
			List<TroopDonationTO>.Enumerator enumerator = troopDonationTOList.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					TroopDonationTO current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, dest);
					PersistenceSerializer.Write(current, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		string str3 = instance.message;
		// Unlike the two requester strings, message is skipped when it is empty, so after a round
		// trip an empty message cannot be told apart from a null one.
		if (str3 != null && str3 != "")
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(str3, dest);
		}
		// Extension data kept by Read is written last, after all known fields.
		ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
	}

	/// <summary>
	/// Decodes a TroopRequestTO using the field numbers Write uses: 2 timestamp, 3 requesterName, 4
	/// requesterClide, 5 cap, 6 donations, 7 message. Field 1 is not matched here, so it falls
	/// through to extension data along with any other unknown number.
	/// </summary>
	private static TroopRequestTO Read(TroopRequestTO instance, ProtoReader source)
	{
		int num1;
		while ((num1 = source.ReadFieldHeader()) > 0)
		{
			if (num1 != 2)
			{
				if (num1 != 3)
				{
					if (num1 != 4)
					{
						if (num1 != 5)
						{
							if (num1 != 6)
							{
								if (num1 != 7)
								{
									if (instance == null)
									{
										instance = new TroopRequestTO();
										ProtoReader.NoteObject((object) instance, source);
									}
									source.AppendExtensionData((IExtensible) instance);
								}
								else
								{
									if (instance == null)
									{
										instance = new TroopRequestTO();
										ProtoReader.NoteObject((object) instance, source);
									}
									TroopRequestTO troopRequestTo = instance;
									string str = source.ReadString();
									// As with the other strings, a null leaves message unchanged
									// and the loop continues.
									if (str!=null)
									troopRequestTo.message = str;
									else
										continue;
								}
							}
							else
							{
								if (instance == null)
								{
									instance = new TroopRequestTO();
									ProtoReader.NoteObject((object) instance, source);
								}
								List<TroopDonationTO> troopDonationTOList = instance.donations;
								if (troopDonationTOList == null)
									troopDonationTOList = new List<TroopDonationTO>();
								// The field number is saved so the loop below can take in a run of
								// adjacent field-6 entries without going back through the outer
								// dispatch.
								int fieldNumber = source.FieldNumber;
								// TryReadFieldHeader consumes the next header only when it is
								// again field 6. For example, three adjacent donations are read in
								// one pass of three iterations. A donation that appears after some
								// other field is picked up by a later pass of the outer loop and
								// added in turn.
								do
								{
									List<TroopDonationTO> list = troopDonationTOList;
									// Each element is decoded inside its own sub-item with a null
									// instance, so every donation gets a new object. EndSubItem
									// returns the reader to the enclosing request.
									SubItemToken empty = ProtoReader.StartSubItem(source);
									TroopDonationTO troopDonationTo = Read((TroopDonationTO) null, source);
									ProtoReader.EndSubItem(empty, source);
									list.Add(troopDonationTo);
								} while (source.TryReadFieldHeader(fieldNumber));
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new TroopRequestTO();
								ProtoReader.NoteObject((object) instance, source);
							}
							// Cap is read as a 32-bit varint and is assigned even when 0.
							instance.cap = source.ReadInt32();
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new TroopRequestTO();
							ProtoReader.NoteObject((object) instance, source);
						}
						TroopRequestTO troopRequestTo = instance;
						string str = source.ReadString();
						if (str != null)
							troopRequestTo.requesterClide = str;
						else
							continue;
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new TroopRequestTO();
						ProtoReader.NoteObject((object) instance, source);
					}
					TroopRequestTO troopRequestTo = instance;
					string str = source.ReadString();
					if (str != null)
						troopRequestTo.requesterName = str;
					else
						continue;
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new TroopRequestTO();
					ProtoReader.NoteObject((object) instance, source);
				}
				instance.timestamp = source.ReadInt64();
			}
		}
		if (instance == null)
		{
			instance = new TroopRequestTO();
			ProtoReader.NoteObject((object) instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Encodes a TroopTemplateTo, writing fields 1 through 71 in ascending order and skipping each
	/// one that holds its default. Ints are skipped at 0, strings when null or empty, and floats at
	/// 0.0, with the one exception of field 31. Ints use Variant, floats use Fixed32, and strings
	/// and the nested entity use String.
	/// </summary>
	private static void Write(TroopTemplateTo instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TroopTemplateTo))
			TypeModel.ThrowUnexpectedSubtype(typeof(TroopTemplateTo), instance.GetType());
		// EntityTo is nested as a length-delimited sub-message under field 1, written by the
		// overload for its own type. It is left out entirely when null.
		var entityTo = instance.entityTo;
		if (entityTo != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var current = entityTo;
			SubItemToken subItemToken = ProtoWriter.StartSubItem(current, dest);
			PersistenceSerializer.Write(current, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		var num1 = instance.spaceUsed;
		// A zero is omitted, so the field is simply absent on the wire. A value such as 5 takes a
		// one-byte varint after its header.
		if (num1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num1, dest);
		}
		var num2 = instance.trainingTimeSec;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		var num3 = instance.upgradeTimeSec;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		var str1 = instance.projectileUsed;
		if (str1 != null && str1 != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(str1, dest);
		}
		var str2 = instance.smithType;
		if (str2 != null && str2 != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(str2, dest);
		}
		var num4 = instance.smithLevelToUpgrade;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		var num5 = instance.smithLevelToBuild;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		var single1 = instance.allyBuffRange;
		// Floats are written as Fixed32, always four bytes whatever the value. Widening to double
		// is exact, so the test behaves like comparing the float with zero: -0.0 also counts as
		// zero and is skipped, while NaN is not equal to 0.0 and is written.
		if ((double) single1 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single1, dest);
		}
		var str3 = instance.allyBuffType;
		if (str3 != null && str3 != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(str3, dest);
		}
		var single2 = instance.allyBuffTime;
		if ((double) single2 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single2, dest);
		}
		var num6 = instance.allyBuffCap;
		if (num6 != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num6, dest);
		}
		var single3 = instance.allyBuffDelay;
		if ((double) single3 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single3, dest);
		}
		var single4 = instance.allyBuffCooldown;
		if ((double) single4 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single4, dest);
		}
		var str4 = instance.buffImunity;
		if (str4 != null && str4 != "")
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
			ProtoWriter.WriteString(str4, dest);
		}
		var single5 = instance.allyBuffCastStopTime;
		if ((double) single5 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single5, dest);
		}
		var num7 = instance.prefersStraightLines;
		if (num7 != 0)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num7, dest);
		}
		var str5 = instance.upgradeKey;
		if (str5 != null && str5 != "")
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
			ProtoWriter.WriteString(str5, dest);
		}
		var str6 = instance.uiImage;
		if (str6 != null && str6 != "")
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
			ProtoWriter.WriteString(str6, dest);
		}
		var str7 = instance.uiImageSmall;
		if (str7 != null && str7 != "")
		{
			ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
			ProtoWriter.WriteString(str7, dest);
		}
		var str8 = instance.targetPref;
		if (str8 != null && str8 != "")
		{
			ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
			ProtoWriter.WriteString(str8, dest);
		}
		var str9 = instance.dojoType;
		if (str9 != null && str9 != "")
		{
			ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
			ProtoWriter.WriteString(str9, dest);
		}
		var num8 = instance.spellSpacedUsed;
		if (num8 != 0)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num8, dest);
		}
		// IsSpell is an int on the wire, like prefersStraightLines, ignoreOpposingTroops,
		// teleportsToTarget and isFlying, so any non-zero value is written as it is, not only 1.
		var num9 = instance.isSpell;
		if (num9 != 0)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num9, dest);
		}
		var str10 = instance.spellEffect;
		if (str10 != null && str10 != "")
		{
			ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
			ProtoWriter.WriteString(str10, dest);
		}
		var single6 = instance.spellEffectDuration;
		if ((double) single6 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single6, dest);
		}
		var single7 = instance.spellEffectDelay;
		if ((double) single7 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single7, dest);
		}
		var num10 = instance.spellEffectRepetitions;
		if (num10 != 0)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num10, dest);
		}
		var single8 = instance.spellEffectRepeatTime;
		if ((double) single8 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(29, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single8, dest);
		}
		var str11 = instance.spellTargetType;
		if (str11 != null && str11 != "")
		{
			ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
			ProtoWriter.WriteString(str11, dest);
		}
		var single9 = instance.knockbackMultiplier;
		// KnockbackMultiplier is the only float skipped at 1.0 instead of 0.0. So 1.0 never
		// appears on the wire, while 0.0 is written out explicitly.
		if ((double) single9 != 1.0)
		{
			ProtoWriter.WriteFieldHeader(31, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single9, dest);
		}
		var num11 = instance.donationXpValue;
		if (num11 != 0)
		{
			ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num11, dest);
		}
		var num12 = instance.ignoreOpposingTroops;
		if (num12 != 0)
		{
			ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num12, dest);
		}
		var num13 = instance.teleportsToTarget;
		if (num13 != 0)
		{
			ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num13, dest);
		}
		var single10 = instance.postTeleportTime;
		if ((double) single10 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single10, dest);
		}
		var single11 = instance.preTeleportTime;
		if ((double) single11 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single11, dest);
		}
		var str12 = instance.deathFrame;
		if (str12 != null && str12 != "")
		{
			ProtoWriter.WriteFieldHeader(37, WireType.String, dest);
			ProtoWriter.WriteString(str12, dest);
		}
		var single12 = instance.delayBetweenAttacks;
		if ((double) single12 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(38, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single12, dest);
		}
		var num14 = instance.honourRequired;
		if (num14 != 0)
		{
			ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num14, dest);
		}
		var single13 = instance.teleportRange;
		if ((double) single13 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(40, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single13, dest);
		}
		var num15 = instance.teleportToLeftOffsetX;
		// These offsets are written as plain int32 varints. A negative value sign-extends to ten
		// bytes under standard protobuf encoding: -1 takes ten bytes after the header, while 1
		// takes one.
		if (num15 != 0)
		{
			ProtoWriter.WriteFieldHeader(41, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num15, dest);
		}
		var num16 = instance.teleportToAboveOffsetY;
		if (num16 != 0)
		{
			ProtoWriter.WriteFieldHeader(42, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num16, dest);
		}
		var str13 = instance.supportedFacingDirections;
		if (str13 != null && str13 != "")
		{
			ProtoWriter.WriteFieldHeader(43, WireType.String, dest);
			ProtoWriter.WriteString(str13, dest);
		}
		var num17 = instance.isFlying;
		if (num17 != 0)
		{
			ProtoWriter.WriteFieldHeader(44, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num17, dest);
		}
		var single14 = instance.minimumAttackDuration;
		if ((double) single14 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(45, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single14, dest);
		}
		var str14 = instance.hudMessage;
		if (str14 != null && str14 != "")
		{
			ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
			ProtoWriter.WriteString(str14, dest);
		}
		var single15 = instance.deployCooldown;
		if ((double) single15 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(47, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single15, dest);
		}
		var str15 = instance.secondaryAttackProjectile;
		if (str15 != null && str15 != "")
		{
			ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
			ProtoWriter.WriteString(str15, dest);
		}
		var num18 = instance.numberOfSecondaryProjectiles;
		if (num18 != 0)
		{
			ProtoWriter.WriteFieldHeader(49, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num18, dest);
		}
		var str16 = instance.giantBoulderProperties;
		if (str16 != null && str16 != "")
		{
			ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
			ProtoWriter.WriteString(str16, dest);
		}
		var str17 = instance.coneDamageProperties;
		if (str17 != null && str17 != "")
		{
			ProtoWriter.WriteFieldHeader(51, WireType.String, dest);
			ProtoWriter.WriteString(str17, dest);
		}
		var str18 = instance.explosiveDeathProperties;
		if (str18 != null && str18 != "")
		{
			ProtoWriter.WriteFieldHeader(52, WireType.String, dest);
			ProtoWriter.WriteString(str18, dest);
		}
		var str19 = instance.powerScalingProperties;
		if (str19 != null && str19 != "")
		{
			ProtoWriter.WriteFieldHeader(53, WireType.String, dest);
			ProtoWriter.WriteString(str19, dest);
		}
		var str20 = instance.passiveBuffId;
		if (str20 != null && str20 != "")
		{
			ProtoWriter.WriteFieldHeader(54, WireType.String, dest);
			ProtoWriter.WriteString(str20, dest);
		}
		var single16 = instance.passiveBuffRange;
		if ((double) single16 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(55, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single16, dest);
		}
		var single17 = instance.passiveBuffTime;
		if ((double) single17 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(56, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single17, dest);
		}
		var str21 = instance.passiveBuffTargetType;
		if (str21 != null && str21 != "")
		{
			ProtoWriter.WriteFieldHeader(57, WireType.String, dest);
			ProtoWriter.WriteString(str21, dest);
		}
		var num19 = instance.passiveBuffCap;
		if (num19 != 0)
		{
			ProtoWriter.WriteFieldHeader(58, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num19, dest);
		}
		var single18 = instance.passiveBuffDelay;
		if ((double) single18 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(59, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single18, dest);
		}
		var single19 = instance.passiveBuffCooldown;
		if ((double) single19 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(60, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single19, dest);
		}
		var single20 = instance.passiveBuffCastStopTime;
		if ((double) single20 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(61, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single20, dest);
		}
		var single21 = instance.passiveBuffHealthThreshold;
		if ((double) single21 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(62, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single21, dest);
		}
		var num20 = instance.resurrectTroopCap;
		if (num20 != 0)
		{
			ProtoWriter.WriteFieldHeader(63, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num20, dest);
		}
		var single22 = instance.resurrectTroopTileRange;
		if ((double) single22 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(64, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single22, dest);
		}
		var str22 = instance.resurrectTroopId;
		if (str22 != null && str22 != "")
		{
			ProtoWriter.WriteFieldHeader(65, WireType.String, dest);
			ProtoWriter.WriteString(str22, dest);
		}
		var str23 = instance.effects;
		if (str23 != null && str23 != "")
		{
			ProtoWriter.WriteFieldHeader(66, WireType.String, dest);
			ProtoWriter.WriteString(str23, dest);
		}
		var str24 = instance.icon;
		if (str24 != null && str24 != "")
		{
			ProtoWriter.WriteFieldHeader(67, WireType.String, dest);
			ProtoWriter.WriteString(str24, dest);
		}
		var single23 = instance.salvoCooldown;
		if ((double) single23 != 0.0)
		{
			ProtoWriter.WriteFieldHeader(68, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(single23, dest);
		}
		var num21 = instance.salvoAttacksCount;
		if (num21 != 0)
		{
			ProtoWriter.WriteFieldHeader(69, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num21, dest);
		}
		var str25 = instance.attackFxOnEnemy;
		if (str25 != null && str25 != "")
		{
			ProtoWriter.WriteFieldHeader(70, WireType.String, dest);
			ProtoWriter.WriteString(str25, dest);
		}
		var num22 = instance.numberOfProjectiles;
		if (num22 != 0)
		{
			ProtoWriter.WriteFieldHeader(71, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num22, dest);
		}
		// Unknown fields kept from reading go out after field 71, so they trail every known field.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	
}

/*
 * Deserializes profile records from the protocol buffer wire format, and writes and reads lists of
 * them, as members of a partial TypeModel subclass. The profile reader reads one field header at a
 * time, branches on the field number to set one member, and hands nested messages (ongoing battle,
 * energy, shield purchases, resources) to other Read overloads of this class. Each of those nested
 * reads sits between StartSubItem and EndSubItem. The list writer emits each profile as a
 * length-delimited field 1 through a Write overload for a single profile. The list reader mirrors
 * this by calling the profile reader once per element. Field numbers these methods do not
 * recognize are kept as extension data on the object rather than dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.panda.proto;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Fills the given profile or, when instance is null, creates one the first time any field is
	/// read and registers it with NoteObject before storing values. It returns when ReadFieldHeader
	/// yields zero or less, which marks the end of the current message or of the enclosing sub-item
	/// set by the caller.
	/// </summary>
	private static com.torvinex.panda.proto.ProfileTO Read(com.torvinex.panda.proto.ProfileTO instance, ProtoReader reader)
	{
		int num;
		// Each pass consumes one key and its value, and every branch ends in continue. Fields may
		// arrive in any order, and a repeated scalar field overwrites the earlier value: two
		// field-3 entries of 10 then 12 leave xp at 12.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// Field 1 is handled by the final else branch at the bottom, so this chain starts at
			// field 2.
			if (num != 1)
			{
				if (num == 2)
				{
					if (instance == null)
					{
						// This lazy creation is repeated in every branch, so the profile is
						// allocated once, on whichever field comes first, and is registered before
						// any value is stored into it.
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					string text = reader.ReadString();
					// A null string leaves the existing username as it was instead of clearing it.
					// The same rule holds for every string field below.
					if (text != null)
					{
						instance.username = text;
						continue;
					}
					continue;
				}
				if (num == 3)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					// Counters such as xp, level and trophy are read as 32-bit signed varints,
					// while the fields named as times or expiries use ReadInt64.
					instance.xp = reader.ReadInt32();
					continue;
				}
				if (num == 4)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.level = reader.ReadInt32();
					continue;
				}
				if (num == 6)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.trophy = reader.ReadInt32();
					continue;
				}
				if (num == 7)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.lastLoginTime = reader.ReadInt64();
					continue;
				}
				if (num == 8)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.createdTime = reader.ReadInt64();
					continue;
				}
				if (num == 9)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						instance.localeKey = text2;
						continue;
					}
					continue;
				}
				if (num == 20)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.shieldExpiry = reader.ReadInt64();
					continue;
				}
				if (num == 21)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.cloakExpiry = reader.ReadInt64();
					continue;
				}
				if (num == 22)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						instance.cloakedBy = text3;
						continue;
					}
					continue;
				}
				if (num == 23)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.lastActiveTime = reader.ReadInt64();
					continue;
				}
				if (num == 24)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						instance.clanId = text4;
						continue;
					}
					continue;
				}
				if (num == 25)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					string text5 = reader.ReadString();
					if (text5 != null)
					{
						instance.clanMembershipID = text5;
						continue;
					}
					continue;
				}
				if (num == 26)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.lastTroopRequestTime = reader.ReadInt64();
					continue;
				}
				if (num == 28)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.auditBeginTime = reader.ReadInt64();
					continue;
				}
				if (num == 29)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.auditEndTime = reader.ReadInt64();
					continue;
				}
				if (num == 30)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					// The strings are read one per key. Repeated strings have no packed form, so
					// this branch needs no wire-type check like the one for field 40.
					List<string> list = instance.collectableItemIDs;
					if (list == null)
					{
						list = new List<string>();
					}
					// The field number is captured so that TryReadFieldHeader keeps consuming only
					// consecutive entries with that same number. Three back-to-back field-30
					// strings are read in one run of this do-while. A field-30 entry that appears
					// after some other field comes back through the outer loop instead.
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				if (num == 32)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.clanJoinTime = reader.ReadInt64();
					continue;
				}
				if (num == 33)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					// Only wire values 1, 3 and 2 map to a role, as None, Elder and Leader.
					int num2 = reader.ReadInt32();
					com.torvinex.panda.proto.ClanRoleTO clanRole;
					if (num2 == 1)
					{
						clanRole = com.torvinex.panda.proto.ClanRoleTO.None;
					}
					else if (num2 == 3)
					{
						clanRole = com.torvinex.panda.proto.ClanRoleTO.Elder;
					}
					else
					{
						if (num2 != 2)
						{
							// ThrowEnumException raises for any other value, so the Leader
							// assignment below is reached only for 2.
							reader.ThrowEnumException(typeof(com.torvinex.panda.proto.ClanRoleTO), num2);
						}
						clanRole = com.torvinex.panda.proto.ClanRoleTO.Leader;
					}
					instance.clanRole = clanRole;
					continue;
				}
				if (num == 40)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					List<int> list2 = instance.onboardingFlags;
					if (list2 == null)
					{
						list2 = new List<int>();
					}
					// Field 40 accepts both encodings of a repeated int: the packed form, which is
					// one length-delimited block of varints, and the unpacked form, which has one
					// key per value.
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// HasSubValue turns false once the packed block's length is used up, so an
						// empty packed block adds no values.
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							list2.Add(reader.ReadInt32());
						}
						// EndSubItem must get the token from the matching StartSubItem so the
						// reader returns to the bounds of the profile message.
						ProtoReader.EndSubItem(token, reader);
						continue;
					}
					// Unpacked values are gathered like the repeated strings above, one ReadInt32
					// for each consecutive field-40 key.
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						list2.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
					continue;
				}
				if (num == 41)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.tutorialABGroup = reader.ReadInt32();
					continue;
				}
				if (num == 42)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.permissions = reader.ReadInt32();
					continue;
				}
				if (num == 43)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					string text6 = reader.ReadString();
					if (text6 != null)
					{
						instance.lastActiveNodeId = text6;
						continue;
					}
					continue;
				}
				if (num == 44)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					instance.troopsDonated = reader.ReadInt32();
					continue;
				}
				if (num == 45)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					string text7 = reader.ReadString();
					if (text7 != null)
					{
						instance.clanName = text7;
						continue;
					}
					continue;
				}
				if (num == 46)
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
					}
					// The current battle object, which may be null, is handed to the nested Read.
					// The result is stored back only when it is non-null, so a null result keeps
					// the previous value.
					com.torvinex.panda.proto.OngoingBattleTO ongoingBattleTO = instance.ongingBattle;
					// StartSubItem limits the nested Read to the embedded message's length, so
					// that reader's header loop stops at the end of the battle rather than running
					// on into the profile's next field.
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					com.torvinex.panda.proto.OngoingBattleTO ongoingBattleTO2 = PersistenceSerializer.Read(ongoingBattleTO, reader);
					ProtoReader.EndSubItem(token2, reader);
					if (ongoingBattleTO2 != null)
					{
						instance.ongingBattle = ongoingBattleTO2;
						continue;
					}
					continue;
				}
				else
				{
					if (num == 47)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
						}
						instance.nodeABGroup = reader.ReadInt32();
						continue;
					}
					if (num == 48)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
						}
						instance.totalSpentPremium = reader.ReadInt64();
						continue;
					}
					if (num == 49)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
						}
						List<com.torvinex.panda.proto.ShieldPurchaseTO> list3 = instance.shieldBuyTimes;
						if (list3 == null)
						{
							list3 = new List<com.torvinex.panda.proto.ShieldPurchaseTO>();
						}
						int fieldNumber3 = reader.FieldNumber;
						do
						{
							List<com.torvinex.panda.proto.ShieldPurchaseTO> list4 = list3;
							SubItemToken token3 = ProtoReader.StartSubItem(reader);
							// Each element is read with a null starting object, so every repeated
							// entry gives its own ShieldPurchaseTO instead of merging into the
							// previous one.
							com.torvinex.panda.proto.ShieldPurchaseTO shieldPurchaseTO = PersistenceSerializer.Read(default(com.torvinex.panda.proto.ShieldPurchaseTO), reader);
							ProtoReader.EndSubItem(token3, reader);
							list4.Add(shieldPurchaseTO);
						}
						while (reader.TryReadFieldHeader(fieldNumber3));
						continue;
					}
					if (num == 50)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
						}
						List<string> list5 = instance.tags;
						if (list5 == null)
						{
							list5 = new List<string>();
						}
						int fieldNumber4 = reader.FieldNumber;
						do
						{
							list5.Add(reader.ReadString());
						}
						while (reader.TryReadFieldHeader(fieldNumber4));
						continue;
					}
					if (num == 51)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
						}
						// Boolean fields such as lottery and enrolledInLeague are read directly
						// with ReadBoolean and have no null check, unlike the strings.
						instance.lottery = reader.ReadBoolean();
						continue;
					}
					if (num == 53)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
						}
						List<string> list6 = instance.claimedViralIds;
						if (list6 == null)
						{
							list6 = new List<string>();
						}
						int fieldNumber5 = reader.FieldNumber;
						do
						{
							list6.Add(reader.ReadString());
						}
						while (reader.TryReadFieldHeader(fieldNumber5));
						continue;
					}
					if (num == 54)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
						}
						string text8 = reader.ReadString();
						if (text8 != null)
						{
							instance.homeland = text8;
							continue;
						}
						continue;
					}
					else
					{
						if (num == 55)
						{
							if (instance == null)
							{
								ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
							}
							instance.lotteryTime = reader.ReadInt64();
							continue;
						}
						if (num == 56)
						{
							if (instance == null)
							{
								ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
							}
							string text9 = reader.ReadString();
							if (text9 != null)
							{
								instance.matchingType = text9;
								continue;
							}
							continue;
						}
						else if (num == 57)
						{
							if (instance == null)
							{
								ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
							}
							// Handled the same way as field 46: the existing energy state goes to
							// the nested Read, and it is replaced only by a non-null result.
							com.torvinex.panda.proto.EnergyStateTO energyStateTO = instance.energy;
							SubItemToken token4 = ProtoReader.StartSubItem(reader);
							com.torvinex.panda.proto.EnergyStateTO energyStateTO2 = PersistenceSerializer.Read(energyStateTO, reader);
							ProtoReader.EndSubItem(token4, reader);
							if (energyStateTO2 != null)
							{
								instance.energy = energyStateTO2;
								continue;
							}
							continue;
						}
						else
						{
							if (num == 58)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.totalBoosts = reader.ReadInt32();
								continue;
							}
							if (num == 59)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.lotteryTotal = reader.ReadInt64();
								continue;
							}
							if (num == 60)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.consecutiveSessionsWithoutTraining = reader.ReadInt32();
								continue;
							}
							if (num == 61)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.consecutiveSessionsWithoutBattle = reader.ReadInt32();
								continue;
							}
							if (num == 62)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								string text10 = reader.ReadString();
								if (text10 != null)
								{
									instance.leagueRoomId = text10;
									continue;
								}
								continue;
							}
							if (num == 63)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								string text11 = reader.ReadString();
								if (text11 != null)
								{
									instance.currentLeagueId = text11;
									continue;
								}
								continue;
							}
							if (num == 64)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.enrolledInLeague = reader.ReadBoolean();
								continue;
							}
							if (num == 65)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.totalLeaguePoints = reader.ReadInt32();
								continue;
							}
							if (num == 66)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								string text12 = reader.ReadString();
								if (text12 != null)
								{
									instance.currentBadgeId = text12;
									continue;
								}
								continue;
							}
							if (num == 67)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.leagueStartTime = reader.ReadInt64();
								continue;
							}
							if (num == 68)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.currentLeagueStreakScore = reader.ReadInt32();
								continue;
							}
							if (num == 69)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.maxLeagueStreakScore = reader.ReadInt32();
								continue;
							}
							if (num == 70)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.lotteryPackTime = reader.ReadInt64();
								continue;
							}
							if (num == 71)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.skillPointsAvailable = reader.ReadInt32();
								continue;
							}
							if (num == 72)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.skillPointsSpent = reader.ReadInt32();
								continue;
							}
							if (num == 73)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								instance.skillXp = reader.ReadInt32();
								continue;
							}
							if (num == 74)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								string text13 = reader.ReadString();
								if (text13 != null)
								{
									instance.canvasSize = text13;
									continue;
								}
								continue;
							}
							else
							{
								// Any field number not matched above and not 100 falls through to
								// here. That covers the gaps 5, 10 to 19, 27, 31, 34 to 39, 52 and
								// 75 to 99, as well as numbers above 100.
								if (num != 100)
								{
									if (instance == null)
									{
										ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
									}
									// AppendExtensionData keeps the unread field's data on the
									// instance as extension data, which is why the instance has to
									// exist before this call.
									reader.AppendExtensionData(instance);
									continue;
								}
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
								}
								List<com.torvinex.panda.proto.ResourceTO> list7 = instance.resources;
								if (list7 == null)
								{
									list7 = new List<com.torvinex.panda.proto.ResourceTO>();
								}
								// Field 100 repeats an embedded ResourceTO. Consecutive entries
								// are drained here, and each one is bounded by its own sub-item
								// token.
								int fieldNumber6 = reader.FieldNumber;
								do
								{
									List<com.torvinex.panda.proto.ResourceTO> list8 = list7;
									SubItemToken token5 = ProtoReader.StartSubItem(reader);
									// Passing default means each resource is read as a new object
									// rather than merged into another entry.
									com.torvinex.panda.proto.ResourceTO resourceTO = PersistenceSerializer.Read(default(com.torvinex.panda.proto.ResourceTO), reader);
									ProtoReader.EndSubItem(token5, reader);
									list8.Add(resourceTO);
								}
								while (reader.TryReadFieldHeader(fieldNumber6));
								continue;
							}
						}
					}
				}
			}
			else
			{
				// Field 1 is the clide string. It sits last in the chain because of the num != 1
				// test at the top, and it follows the same rule of ignoring a null string.
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
				}
				string text14 = reader.ReadString();
				if (text14 != null)
				{
					instance.clide = text14;
					continue;
				}
				continue;
			}
		}
		// An input with no fields at all still yields a new, registered profile. A non-null
		// argument is returned as it was passed, so this method never returns null.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTO(), reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a list wrapper. Every profile in it becomes one field-1 entry in length-delimited
	/// form, followed by any extension data carried on the wrapper.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ProfileTOList instance, ProtoWriter writer)
	{
		// Only the exact ProfileTOList type is accepted. An instance of a subclass makes
		// ThrowUnexpectedSubtype throw before anything is written.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ProfileTOList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProfileTOList), instance.GetType());
		}
		List<com.torvinex.panda.proto.ProfileTO> profiles = instance.profiles;
		// A null profiles list emits no field-1 entries, which gives the same bytes as an empty
		// list.
		if (profiles != null)
		{
            foreach (ProfileTO item in profiles)
            {
                // The header is written before StartSubItem. StartSubItem sets up the length
                // prefix, and EndSubItem completes it once the nested profile's size is known.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                PersistenceSerializer.Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
		}
        // Extension data is written after the known fields, so unknown fields that the reader
        // stored on the wrapper are emitted again.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
	/// <summary>
	/// Reads a wrapper whose only known field is 1, a repeated embedded profile. Like the profile
	/// reader, it creates the wrapper lazily and still creates one for an empty input.
	/// </summary>
	private static com.torvinex.panda.proto.ProfileTOList Read(com.torvinex.panda.proto.ProfileTOList instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTOList(), reader);
				}
				// Any field other than 1 is kept as extension data on the wrapper, which the
				// writer above appends again.
				reader.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTOList(), reader);
				}
				List<com.torvinex.panda.proto.ProfileTO> list = instance.profiles;
				if (list == null)
				{
					list = new List<com.torvinex.panda.proto.ProfileTO>();
				}
				// Consecutive field-1 entries are drained through TryReadFieldHeader. A stream of
				// three profiles back to back runs this do-while three times within one pass of
				// the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<com.torvinex.panda.proto.ProfileTO> list2 = list;
					// Each profile is bounded by its own sub-item, so the profile reader's header
					// loop ends at that profile's length.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing default makes each profile a new object built by the profile reader
					// above. That reader never returns null, so no list entry is null.
					com.torvinex.panda.proto.ProfileTO profileTO = PersistenceSerializer.Read(default(com.torvinex.panda.proto.ProfileTO), reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(profileTO);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		// With no field-1 entries and no other fields, the result is an empty wrapper rather than
		// null.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new com.torvinex.panda.proto.ProfileTOList(), reader);
		}
		return instance;
	}
}

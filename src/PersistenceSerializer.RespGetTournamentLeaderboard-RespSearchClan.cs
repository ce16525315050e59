/*
 * Converts response messages to and from the protobuf wire format by hand, with one static Write
 * and Read overload per message type on a TypeModel subclass. Each Write rejects subclasses, emits
 * its fields in ascending field-number order, and nests repeated messages as length-delimited
 * sub-items by calling the element type's own Write overload. It ends by re-emitting unknown
 * fields kept from an earlier read. Each Read loops over field headers, creates and registers the
 * target on first need, dispatches by field number, and stores unknown fields as extension data,
 * so unrecognised fields survive a read-then-write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Encodes each leaderboard entry as repeated field 1, with one header per element rather than
	/// a packed block, so a null or empty players list produces no bytes for that field.
	/// </summary>
	private static void Write(RespGetTournamentLeaderboard obj, ProtoWriter writer)
	{
		// The check compares exact types, so a subclass instance is refused here instead of being
		// written with only the base fields.
		if (obj.GetType() != typeof(RespGetTournamentLeaderboard))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespGetTournamentLeaderboard), obj.GetType());
		}
		List<PlayerTournamentTO> players = obj.players;
		if (players != null)
		{
			using (List<PlayerTournamentTO>.Enumerator enumerator = players.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					PlayerTournamentTO subItem = enumerator.Current;
					// WireType.String is the length-delimited wire type, used for nested messages
					// as well as text.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// The token returned here must be passed to EndSubItem after the element's
					// fields are written, so the writer can complete the length prefix of the
					// nested message.
					SubItemToken val = ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					ProtoWriter.EndSubItem(val, writer);
				}
			}
		}
		// Re-emits the unknown fields that an earlier Read stored on this object, after all known
		// fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Returns the instance passed in, or a new one if obj is null. Known fields are applied on top
	/// of what obj already holds, and unknown field numbers go to extension data.
	/// </summary>
	private static RespGetTournamentLeaderboard Read(RespGetTournamentLeaderboard obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// Each branch creates the instance lazily and registers it with NoteObject before
				// any nested read, so the reader knows which object owns the fields it is about to
				// decode.
				if (obj == null)
				{
					RespGetTournamentLeaderboard respGetTournamentLeaderboard = new RespGetTournamentLeaderboard();
					ProtoReader.NoteObject(respGetTournamentLeaderboard, reader);
					obj = respGetTournamentLeaderboard;
				}
				// Unknown field numbers are kept rather than skipped, so a later Write puts them
				// back into the output.
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					RespGetTournamentLeaderboard respGetTournamentLeaderboard2 = new RespGetTournamentLeaderboard();
					ProtoReader.NoteObject(respGetTournamentLeaderboard2, reader);
					obj = respGetTournamentLeaderboard2;
				}
				// When players already holds a list, decoded entries are appended to it, so
				// reading into an existing object adds to its entries instead of replacing them.
				List<PlayerTournamentTO> list = obj.players;
				if (list == null)
				{
					list = new List<PlayerTournamentTO>();
				}
				// Keeping the field number lets TryReadFieldHeader below consume a run of
				// consecutive field-1 entries in one pass. If another field interrupts the run,
				// the outer loop resumes it at the next field-1 header.
				int num2 = reader.FieldNumber;
				do
				{
					List<PlayerTournamentTO> targetList = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// A null target is passed for each entry, so no existing element object is
					// reused.
					PlayerTournamentTO item = PersistenceSerializer.Read((PlayerTournamentTO)null, reader);
					ProtoReader.EndSubItem(token, reader);
					targetList.Add(item);
				}
				while (reader.TryReadFieldHeader(num2));
			}
		}
		// A message with no fields at all still yields a registered instance, so callers never
		// receive null from this method.
		if (obj == null)
		{
			RespGetTournamentLeaderboard respGetTournamentLeaderboard3 = new RespGetTournamentLeaderboard();
			ProtoReader.NoteObject(respGetTournamentLeaderboard3, reader);
			obj = respGetTournamentLeaderboard3;
		}
		return obj;
	}

	/// <summary>
	/// Uses the same layout as the leaderboard response: each player entry becomes its own field-1
	/// sub-item, and a null list writes nothing.
	/// </summary>
	private static void Write(RespGetTournamentRoom obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespGetTournamentRoom))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespGetTournamentRoom), obj.GetType());
		}
		List<PlayerTournamentTO> players = obj.players;
		if (players != null)
		{
			using (List<PlayerTournamentTO>.Enumerator enumerator = players.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					PlayerTournamentTO subItem = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken val = ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					ProtoWriter.EndSubItem(val, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the leaderboard reader: field 1 entries are decoded as PlayerTournamentTO and
	/// appended, and every other field number goes to extension data.
	/// </summary>
	private static RespGetTournamentRoom Read(RespGetTournamentRoom obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					RespGetTournamentRoom respGetTournamentRoom = new RespGetTournamentRoom();
					ProtoReader.NoteObject(respGetTournamentRoom, reader);
					obj = respGetTournamentRoom;
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					RespGetTournamentRoom respGetTournamentRoom2 = new RespGetTournamentRoom();
					ProtoReader.NoteObject(respGetTournamentRoom2, reader);
					obj = respGetTournamentRoom2;
				}
				List<PlayerTournamentTO> list = obj.players;
				if (list == null)
				{
					list = new List<PlayerTournamentTO>();
				}
				int num2 = reader.FieldNumber;
				do
				{
					List<PlayerTournamentTO> targetList = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PlayerTournamentTO item = PersistenceSerializer.Read((PlayerTournamentTO)null, reader);
					ProtoReader.EndSubItem(token, reader);
					targetList.Add(item);
				}
				while (reader.TryReadFieldHeader(num2));
			}
		}
		if (obj == null)
		{
			RespGetTournamentRoom respGetTournamentRoom3 = new RespGetTournamentRoom();
			ProtoReader.NoteObject(respGetTournamentRoom3, reader);
			obj = respGetTournamentRoom3;
		}
		return obj;
	}

	/// <summary>
	/// This message has no known fields, so after the subtype check it writes only the preserved
	/// unknown fields.
	/// </summary>
	private static void Write(RespLeaveClan obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespLeaveClan))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespLeaveClan), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Every field header is treated as unknown and stored as extension data; a stream with no
	/// fields gives a new empty instance.
	/// </summary>
	private static RespLeaveClan Read(RespLeaveClan obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				RespLeaveClan respLeaveClan = new RespLeaveClan();
				ProtoReader.NoteObject(respLeaveClan, reader);
				obj = respLeaveClan;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			RespLeaveClan respLeaveClan2 = new RespLeaveClan();
			ProtoReader.NoteObject(respLeaveClan2, reader);
			obj = respLeaveClan2;
		}
		return obj;
	}

	/// <summary>
	/// Writes authenticationTicket, clide and cinta as fields 1, 2 and 4 only when they are
	/// non-null, and writes expiryTime as field 3 unconditionally.
	/// </summary>
	private static void Write(RespLogin obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespLogin))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespLogin), obj.GetType());
		}
		string authenticationTicket = obj.authenticationTicket;
		if (authenticationTicket != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(authenticationTicket, writer);
		}
		string clide = obj.clide;
		if (clide != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(clide, writer);
		}
		// Unlike the strings, expiryTime is written without a default check, so a value of 0 still
		// costs a header and a one-byte varint.
		long expiryTime = obj.expiryTime;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(expiryTime, writer);
		string cinta = obj.cinta;
		if (cinta != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(cinta, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Nested comparisons dispatch on field numbers 1 to 4, and any other number falls through to
	/// extension data. If a field number repeats, each occurrence overwrites the previous value, so
	/// the last one in the stream wins.
	/// </summary>
	private static RespLogin Read(RespLogin obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								RespLogin respLogin = new RespLogin();
								ProtoReader.NoteObject(respLogin, reader);
								obj = respLogin;
							}
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								RespLogin respLogin2 = new RespLogin();
								ProtoReader.NoteObject(respLogin2, reader);
								obj = respLogin2;
							}
							RespLogin target = obj;
							string text = reader.ReadString();
							// A null result leaves the existing cinta untouched; clide and
							// authenticationTicket get the same guard below.
							if (text != null)
							{
								target.cinta = text;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							RespLogin respLogin3 = new RespLogin();
							ProtoReader.NoteObject(respLogin3, reader);
							obj = respLogin3;
						}
						// Matches the WireType.Variant header and WriteInt64 pair that Write uses
						// for field 3.
						obj.expiryTime = reader.ReadInt64();
					}
				}
				else
				{
					if (obj == null)
					{
						RespLogin respLogin4 = new RespLogin();
						ProtoReader.NoteObject(respLogin4, reader);
						obj = respLogin4;
					}
					RespLogin target = obj;
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						target.clide = text2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					RespLogin respLogin5 = new RespLogin();
					ProtoReader.NoteObject(respLogin5, reader);
					obj = respLogin5;
				}
				RespLogin target = obj;
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					target.authenticationTicket = text3;
				}
			}
		}
		if (obj == null)
		{
			RespLogin respLogin6 = new RespLogin();
			ProtoReader.NoteObject(respLogin6, reader);
			obj = respLogin6;
		}
		return obj;
	}

	/// <summary>
	/// Encodes placementResult as field 1 through a fixed wire number for each enum member, then
	/// activeWarWeapons as repeated field 2.
	/// </summary>
	private static void Write(RespPlaceWarWeapon obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespPlaceWarWeapon))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespPlaceWarWeapon), obj.GetType());
		}
		WarWeaponPlaceResult placementResult = obj.placementResult;
		// A success result is left out of the stream. Other members are written as wire numbers 2
		// to 11 from the explicit table below, for example notInClan goes out as 6, whatever the
		// enum's underlying values are.
		if (placementResult != WarWeaponPlaceResult.success)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (placementResult)
			{
			case WarWeaponPlaceResult.success:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case WarWeaponPlaceResult.unclassifiedError:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case WarWeaponPlaceResult.placedRecently:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case WarWeaponPlaceResult.warChestCantAfford:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case WarWeaponPlaceResult.nodeAlreadyTaken:
				ProtoWriter.WriteInt32(5, writer);
				break;
			case WarWeaponPlaceResult.notInClan:
				ProtoWriter.WriteInt32(6, writer);
				break;
			case WarWeaponPlaceResult.notRightRole:
				ProtoWriter.WriteInt32(7, writer);
				break;
			case WarWeaponPlaceResult.warNotFound:
				ProtoWriter.WriteInt32(8, writer);
				break;
			case WarWeaponPlaceResult.weaponTemplateNotFound:
				ProtoWriter.WriteInt32(9, writer);
				break;
			case WarWeaponPlaceResult.invalidNodeId:
				ProtoWriter.WriteInt32(10, writer);
				break;
			case WarWeaponPlaceResult.concurrentRetriesFailed:
				ProtoWriter.WriteInt32(11, writer);
				break;
			default:
				// A value that is not one of the named members, such as an out-of-range cast, goes
				// to ThrowEnumException instead of being written as a number.
				ProtoWriter.ThrowEnumException(writer, placementResult);
				break;
			}
		}
		List<ActiveWarWeaponTO> activeWarWeapons = obj.activeWarWeapons;
		if (activeWarWeapons != null)
		{
			using (List<ActiveWarWeaponTO>.Enumerator enumerator = activeWarWeapons.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ActiveWarWeaponTO subItem = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken val = ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					ProtoWriter.EndSubItem(val, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Decodes field 1 through the reverse wire-number table, and reads field 2 as
	/// ActiveWarWeaponTO sub-items that are appended to the list.
	/// </summary>
	private static RespPlaceWarWeapon Read(RespPlaceWarWeapon obj, ProtoReader reader)
	{
		// Holds the most recently decoded result. It is copied into the object only when field 1
		// is present, so a stream without field 1 leaves placementResult as it was.
		WarWeaponPlaceResult warWeaponPlaceResult = default(WarWeaponPlaceResult);
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						RespPlaceWarWeapon respPlaceWarWeapon = new RespPlaceWarWeapon();
						ProtoReader.NoteObject(respPlaceWarWeapon, reader);
						obj = respPlaceWarWeapon;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						RespPlaceWarWeapon respPlaceWarWeapon2 = new RespPlaceWarWeapon();
						ProtoReader.NoteObject(respPlaceWarWeapon2, reader);
						obj = respPlaceWarWeapon2;
					}
					List<ActiveWarWeaponTO> list = obj.activeWarWeapons;
					if (list == null)
					{
						list = new List<ActiveWarWeaponTO>();
					}
					int num2 = reader.FieldNumber;
					do
					{
						List<ActiveWarWeaponTO> targetList = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						ActiveWarWeaponTO item = PersistenceSerializer.Read((ActiveWarWeaponTO)null, reader);
						ProtoReader.EndSubItem(token, reader);
						targetList.Add(item);
					}
					while (reader.TryReadFieldHeader(num2));
				}
			}
			else
			{
				if (obj == null)
				{
					RespPlaceWarWeapon respPlaceWarWeapon3 = new RespPlaceWarWeapon();
					ProtoReader.NoteObject(respPlaceWarWeapon3, reader);
					obj = respPlaceWarWeapon3;
				}
				RespPlaceWarWeapon target = obj;
				// For example, a wire value of 4 maps to warChestCantAfford, and 1 maps back to
				// success even though Write never emits it.
				int value = reader.ReadInt32();
				switch (value)
				{
				case 1:
					warWeaponPlaceResult = WarWeaponPlaceResult.success;
					break;
				case 2:
					warWeaponPlaceResult = WarWeaponPlaceResult.unclassifiedError;
					break;
				case 3:
					warWeaponPlaceResult = WarWeaponPlaceResult.placedRecently;
					break;
				case 4:
					warWeaponPlaceResult = WarWeaponPlaceResult.warChestCantAfford;
					break;
				case 5:
					warWeaponPlaceResult = WarWeaponPlaceResult.nodeAlreadyTaken;
					break;
				case 6:
					warWeaponPlaceResult = WarWeaponPlaceResult.notInClan;
					break;
				case 7:
					warWeaponPlaceResult = WarWeaponPlaceResult.notRightRole;
					break;
				case 8:
					warWeaponPlaceResult = WarWeaponPlaceResult.warNotFound;
					break;
				case 9:
					warWeaponPlaceResult = WarWeaponPlaceResult.weaponTemplateNotFound;
					break;
				case 10:
					warWeaponPlaceResult = WarWeaponPlaceResult.invalidNodeId;
					break;
				case 11:
					warWeaponPlaceResult = WarWeaponPlaceResult.concurrentRetriesFailed;
					break;
				default:
					// Numbers outside 1 to 11 reach ThrowEnumException instead of a mapping, so
					// they are not stored as extension data.
					reader.ThrowEnumException(typeof(WarWeaponPlaceResult), value);
					break;
				}
				// The field is assigned after the switch, so every decoded value from 1 to 11
				// passes through the shared local declared at the top.
				target.placementResult = warWeaponPlaceResult;
			}
		}
		if (obj == null)
		{
			RespPlaceWarWeapon respPlaceWarWeapon4 = new RespPlaceWarWeapon();
			ProtoReader.NoteObject(respPlaceWarWeapon4, reader);
			obj = respPlaceWarWeapon4;
		}
		return obj;
	}

	/// <summary>
	/// Writes each rival entry as a repeated field-1 sub-item through the PlayerRivalTO writer, and
	/// skips a null list.
	/// </summary>
	private static void Write(RespPlayersToAttack obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespPlayersToAttack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespPlayersToAttack), obj.GetType());
		}
		List<PlayerRivalTO> otherPlayers = obj.otherPlayers;
		if (otherPlayers != null)
		{
			using (List<PlayerRivalTO>.Enumerator enumerator = otherPlayers.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					PlayerRivalTO subItem = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken val = ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					ProtoWriter.EndSubItem(val, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 entries are decoded as PlayerRivalTO and appended; other field numbers become
	/// extension data.
	/// </summary>
	private static RespPlayersToAttack Read(RespPlayersToAttack obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					RespPlayersToAttack respPlayersToAttack = new RespPlayersToAttack();
					ProtoReader.NoteObject(respPlayersToAttack, reader);
					obj = respPlayersToAttack;
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					RespPlayersToAttack respPlayersToAttack2 = new RespPlayersToAttack();
					ProtoReader.NoteObject(respPlayersToAttack2, reader);
					obj = respPlayersToAttack2;
				}
				List<PlayerRivalTO> list = obj.otherPlayers;
				if (list == null)
				{
					list = new List<PlayerRivalTO>();
				}
				int num2 = reader.FieldNumber;
				do
				{
					List<PlayerRivalTO> targetList = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PlayerRivalTO item = PersistenceSerializer.Read((PlayerRivalTO)null, reader);
					ProtoReader.EndSubItem(token, reader);
					targetList.Add(item);
				}
				while (reader.TryReadFieldHeader(num2));
			}
		}
		if (obj == null)
		{
			RespPlayersToAttack respPlayersToAttack3 = new RespPlayersToAttack();
			ProtoReader.NoteObject(respPlayersToAttack3, reader);
			obj = respPlayersToAttack3;
		}
		return obj;
	}

	/// <summary>
	/// Emits every clans entry as field 1, then every promotedClans entry as field 2, skipping
	/// either list when it is null.
	/// </summary>
	private static void Write(RespRecommendClan obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespRecommendClan))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespRecommendClan), obj.GetType());
		}
		List<ClanTO> clans = obj.clans;
		List<ClanTO> promotedClans;
		if (clans != null)
		{
			promotedClans = clans;
			using (List<ClanTO>.Enumerator enumerator = promotedClans.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ClanTO subItem = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken val = ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					ProtoWriter.EndSubItem(val, writer);
				}
			}
		}
		// The local is reused for the second list, so from here on it refers to promotedClans, not
		// clans.
		promotedClans = obj.promotedClans;
		if (promotedClans != null)
		{
			List<ClanTO> list = promotedClans;
			using (List<ClanTO>.Enumerator enumerator2 = list.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					ClanTO subItem2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken val2 = ProtoWriter.StartSubItem(subItem2, writer);
					PersistenceSerializer.Write(subItem2, writer);
					ProtoWriter.EndSubItem(val2, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 2 fills promotedClans and field 1 fills clans, each element read through the ClanTO
	/// reader. Interleaved runs of the two fields are handled because each new run restarts through
	/// the outer header loop.
	/// </summary>
	private static RespRecommendClan Read(RespRecommendClan obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						RespRecommendClan respRecommendClan = new RespRecommendClan();
						ProtoReader.NoteObject(respRecommendClan, reader);
						obj = respRecommendClan;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						RespRecommendClan respRecommendClan2 = new RespRecommendClan();
						ProtoReader.NoteObject(respRecommendClan2, reader);
						obj = respRecommendClan2;
					}
					List<ClanTO> list = obj.promotedClans;
					if (list == null)
					{
						list = new List<ClanTO>();
					}
					int num2 = reader.FieldNumber;
					do
					{
						List<ClanTO> targetList = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						ClanTO item = PersistenceSerializer.Read((ClanTO)null, reader);
						ProtoReader.EndSubItem(token, reader);
						targetList.Add(item);
					}
					while (reader.TryReadFieldHeader(num2));
				}
			}
			else
			{
				if (obj == null)
				{
					RespRecommendClan respRecommendClan3 = new RespRecommendClan();
					ProtoReader.NoteObject(respRecommendClan3, reader);
					obj = respRecommendClan3;
				}
				List<ClanTO> list2 = obj.clans;
				if (list2 == null)
				{
					list2 = new List<ClanTO>();
				}
				// Each list branch keeps its own field number for TryReadFieldHeader, so a field-1
				// run stops as soon as a field-2 header appears.
				int num2 = reader.FieldNumber;
				do
				{
					List<ClanTO> targetList = list2;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					ClanTO item = PersistenceSerializer.Read((ClanTO)null, reader);
					ProtoReader.EndSubItem(token2, reader);
					targetList.Add(item);
				}
				while (reader.TryReadFieldHeader(num2));
			}
		}
		if (obj == null)
		{
			RespRecommendClan respRecommendClan4 = new RespRecommendClan();
			ProtoReader.NoteObject(respRecommendClan4, reader);
			obj = respRecommendClan4;
		}
		return obj;
	}

	/// <summary>
	/// A false hasInappropriateName is omitted, so only a true value adds bytes to the output.
	/// </summary>
	private static void Write(RespSaveFullName obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespSaveFullName))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespSaveFullName), obj.GetType());
		}
		bool hasInappropriateName = obj.hasInappropriateName;
		if (hasInappropriateName)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(hasInappropriateName, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static RespSaveFullName Read(RespSaveFullName obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					RespSaveFullName respSaveFullName = new RespSaveFullName();
					ProtoReader.NoteObject(respSaveFullName, reader);
					obj = respSaveFullName;
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					RespSaveFullName respSaveFullName2 = new RespSaveFullName();
					ProtoReader.NoteObject(respSaveFullName2, reader);
					obj = respSaveFullName2;
				}
				// Assigns whatever the stream carries, so an explicit false from another encoder
				// still clears a true that obj already holds.
				obj.hasInappropriateName = reader.ReadBoolean();
			}
		}
		if (obj == null)
		{
			RespSaveFullName respSaveFullName3 = new RespSaveFullName();
			ProtoReader.NoteObject(respSaveFullName3, reader);
			obj = respSaveFullName3;
		}
		return obj;
	}

	/// <summary>
	/// Writes clans as repeated field 1 through the ClanTO writer and unavailable as field 2 only
	/// when it is true, then any preserved unknown fields.
	/// </summary>
	private static void Write(RespSearchClan obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RespSearchClan))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RespSearchClan), obj.GetType());
		}
		List<ClanTO> clans = obj.clans;
		if (clans != null)
		{
			using (List<ClanTO>.Enumerator enumerator = clans.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ClanTO subItem = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken val = ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					ProtoWriter.EndSubItem(val, writer);
				}
			}
		}
		// Field 2 is written after all clans entries, which keeps the output in ascending
		// field-number order.
		bool unavailable = obj.unavailable;
		if (unavailable)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(unavailable, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}

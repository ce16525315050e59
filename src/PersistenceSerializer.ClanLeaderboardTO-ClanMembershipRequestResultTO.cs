/*
 * Hand-written protobuf-net serialization code for several clan transfer objects, with one Write
 * and one Read method per type. Each Write method rejects subclasses, emits numbered fields with a
 * wire type, skips many default values, and finally re-emits any unknown fields it kept. Each Read
 * method loops over field headers until the current message ends, creating the target object
 * lazily and dispatching on the field number. Nested messages are framed by a StartSubItem token
 * that must be handed to the matching EndSubItem, and the methods call the overload for the nested
 * type in between.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;
public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Fields 2 to 5 are always written, even when zero. Fields 8 to 12 are skipped when zero and
	/// reference fields when null, so on reading those fields are absent and the object keeps
	/// whatever value it already had.
	/// </summary>
	private static void Write(ClanLeaderboardTO leaderboard, ProtoWriter writer) {
		// This is an exact type check, so an instance of a derived class throws here instead of
		// being written with only its base fields.
		if (leaderboard.GetType() != typeof(ClanLeaderboardTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(ClanLeaderboardTO), leaderboard.GetType());
		}
		string id = leaderboard.id;
		if (id != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(id, writer);
		}
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(leaderboard.xp, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(leaderboard.level, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(leaderboard.score, writer);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(leaderboard.memberCount, writer);
		ClanSettingsTO clanSettings = leaderboard.clanSettings;
		if (clanSettings != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			// The nested settings are written as a length-delimited sub-message. The token
			// returned here must be passed to EndSubItem after the nested Write, so the writer
			// closes the scope it opened.
			SubItemToken token = ProtoWriter.StartSubItem(clanSettings, writer);
			Write(clanSettings, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		string name = leaderboard.name;
		if (name != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		int warsFought = leaderboard.warsFought;
		if (warsFought != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warsFought, writer);
		}
		int warsWon = leaderboard.warsWon;
		if (warsWon != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warsWon, writer);
		}
		int warStreak = leaderboard.warStreak;
		if (warStreak != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warStreak, writer);
		}
		int warBestStreak = leaderboard.warBestStreak;
		if (warBestStreak != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warBestStreak, writer);
		}
		long finishAt = leaderboard.finishAt;
		if (finishAt != 0L) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt64(finishAt, writer);
		}
		// Fields that an earlier Read could not recognise are written back here, so they survive a
		// read-then-write round trip.
		ProtoWriter.AppendExtensionData(leaderboard, writer);
	}

	/// <summary>
	/// Merges into the given instance, or creates one if it is null. ReadFieldHeader returns 0 at
	/// the end of the current message or sub-item, which ends the loop.
	/// </summary>
	private static ClanLeaderboardTO Read(ClanLeaderboardTO leaderboard, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// The object is created inside the loop, on the first field, and registered with the
			// reader through NoteObject.
			if (leaderboard == null) {
				leaderboard = new ClanLeaderboardTO();
				ProtoReader.NoteObject(leaderboard, reader);
			}
			switch (field) {
				case 1: {
					string id = reader.ReadString();
					// A null string leaves the existing id in place.
					if (id != null) {
						leaderboard.id = id;
					}
					break;
				}
				case 2:
					leaderboard.xp = reader.ReadInt32();
					break;
				case 3:
					leaderboard.level = reader.ReadInt32();
					break;
				case 4:
					leaderboard.score = reader.ReadInt32();
					break;
				case 5:
					leaderboard.memberCount = reader.ReadInt32();
					break;
				case 6: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The current clanSettings is passed in, so a second field 6 merges into the
					// same object rather than replacing it.
					ClanSettingsTO clanSettings = Read(leaderboard.clanSettings, reader);
					ProtoReader.EndSubItem(token, reader);
					if (clanSettings != null) {
						leaderboard.clanSettings = clanSettings;
					}
					break;
				}
				case 7: {
					string name = reader.ReadString();
					if (name != null) {
						leaderboard.name = name;
					}
					break;
				}
				case 8:
					leaderboard.warsFought = reader.ReadInt32();
					break;
				case 9:
					leaderboard.warsWon = reader.ReadInt32();
					break;
				case 10:
					leaderboard.warStreak = reader.ReadInt32();
					break;
				case 11:
					leaderboard.warBestStreak = reader.ReadInt32();
					break;
				case 12:
					leaderboard.finishAt = reader.ReadInt64();
					break;
				// Field numbers not handled above are stored as extension data on the object,
				// which Write appends again later.
				default:
					reader.AppendExtensionData(leaderboard);
					break;
			}
		}
		// A message with no fields still yields a new, registered object, so this method never
		// returns null.
		if (leaderboard == null) {
			leaderboard = new ClanLeaderboardTO();
			ProtoReader.NoteObject(leaderboard, reader);
		}
		return leaderboard;
	}

	/// <summary>
	/// Field 2 is never written. The level is always written, and the perk strings are skipped when
	/// null or empty.
	/// </summary>
	private static void Write(ClanLevel clanLevel, ProtoWriter writer) {
		if (clanLevel.GetType() != typeof(ClanLevel)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(ClanLevel), clanLevel.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(clanLevel.level, writer);
		int xpRequired = clanLevel.xpRequired;
		if (xpRequired != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(xpRequired, writer);
		}
		string perkName = clanLevel.perkName;
		if (!string.IsNullOrEmpty(perkName)) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(perkName, writer);
		}
		float perkValue = clanLevel.perkValue;
		// A zero perkValue is omitted. Non-zero floats use the fixed 4-byte Fixed32 encoding.
		if (perkValue != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(perkValue, writer);
		}
		string perkSprite = clanLevel.perkSprite;
		if (!string.IsNullOrEmpty(perkSprite)) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(perkSprite, writer);
		}
		ClanPerkType perkType = clanLevel.ClanPerkType;
		// The enum value 0 counts as default and is not written. Otherwise only 0 to 9 are
		// accepted, so a cast value of 12 reaches ThrowEnumException after the field header is
		// already written.
		if (perkType != default(ClanPerkType)) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			int perkTypeValue = (int)perkType;
			if (perkTypeValue >= 0 && perkTypeValue <= 9) {
				ProtoWriter.WriteInt32(perkTypeValue, writer);
			} else {
				ProtoWriter.ThrowEnumException(writer, perkType);
			}
		}
		ProtoWriter.AppendExtensionData(clanLevel, writer);
	}

	/// <summary>
	/// Field 2 has no case here, so an incoming field 2 falls through to extension data.
	/// </summary>
	private static ClanLevel Read(ClanLevel clanLevel, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (clanLevel == null) {
				clanLevel = new ClanLevel();
				ProtoReader.NoteObject(clanLevel, reader);
			}
			switch (field) {
				case 1:
					clanLevel.level = reader.ReadInt32();
					break;
				case 3:
					clanLevel.xpRequired = reader.ReadInt32();
					break;
				case 4: {
					string perkName = reader.ReadString();
					if (perkName != null) {
						clanLevel.perkName = perkName;
					}
					break;
				}
				case 5:
					clanLevel.perkValue = reader.ReadSingle();
					break;
				case 6: {
					string perkSprite = reader.ReadString();
					if (perkSprite != null) {
						clanLevel.perkSprite = perkSprite;
					}
					break;
				}
				case 7: {
					int perkTypeValue = reader.ReadInt32();
					// The range check matches Write: a value of 10 throws before the cast and
					// assignment run.
					if (perkTypeValue < 0 || perkTypeValue > 9) {
						reader.ThrowEnumException(typeof(ClanPerkType), perkTypeValue);
					}
					clanLevel.ClanPerkType = (ClanPerkType)perkTypeValue;
					break;
				}
				default:
					reader.AppendExtensionData(clanLevel);
					break;
			}
		}
		if (clanLevel == null) {
			clanLevel = new ClanLevel();
			ProtoReader.NoteObject(clanLevel, reader);
		}
		return clanLevel;
	}

	/// <summary>
	/// Writes two optional strings and an optional ResourceTO sub-message as fields 1 to 3.
	/// </summary>
	private static void Write(ClanLevelUpRewardTO reward, ProtoWriter writer) {
		if (reward.GetType() != typeof(ClanLevelUpRewardTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(ClanLevelUpRewardTO), reward.GetType());
		}
		string clide = reward.clide;
		if (clide != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clide, writer);
		}
		string username = reward.username;
		if (username != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(username, writer);
		}
		ResourceTO resourceReward = reward.resourceReward;
		if (resourceReward != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(resourceReward, writer);
			Write(resourceReward, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(reward, writer);
	}

	private static ClanLevelUpRewardTO Read(ClanLevelUpRewardTO reward, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (reward == null) {
				reward = new ClanLevelUpRewardTO();
				ProtoReader.NoteObject(reward, reader);
			}
			switch (field) {
				case 1: {
					string clide = reader.ReadString();
					if (clide != null) {
						reward.clide = clide;
					}
					break;
				}
				case 2: {
					string username = reader.ReadString();
					if (username != null) {
						reward.username = username;
					}
					break;
				}
				case 3: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The existing resourceReward is passed in, so a repeated field 3 merges into
					// it.
					ResourceTO resourceReward = Read(reward.resourceReward, reader);
					ProtoReader.EndSubItem(token, reader);
					if (resourceReward != null) {
						reward.resourceReward = resourceReward;
					}
					break;
				}
				default:
					reader.AppendExtensionData(reward);
					break;
			}
		}
		if (reward == null) {
			reward = new ClanLevelUpRewardTO();
			ProtoReader.NoteObject(reward, reader);
		}
		return reward;
	}

	/// <summary>
	/// The timestamp, level and xp are always written. Each reward becomes its own field 6
	/// sub-message, and a null list writes none.
	/// </summary>
	private static void Write(ClanLevelUpTO levelUp, ProtoWriter writer) {
		if (levelUp.GetType() != typeof(ClanLevelUpTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(ClanLevelUpTO), levelUp.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(levelUp.timestamp, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(levelUp.level, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(levelUp.xp, writer);
		string newPerkName = levelUp.newPerkName;
		if (!string.IsNullOrEmpty(newPerkName)) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(newPerkName, writer);
		}
		float newPerkValue = levelUp.newPerkValue;
		if (newPerkValue != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(newPerkValue, writer);
		}
		List<ClanLevelUpRewardTO> rewards = levelUp.rewards;
		if (rewards != null) {
			// Repeated field 6 is written unpacked: one header and one length-delimited sub-item
			// for each element, in list order.
			foreach (ClanLevelUpRewardTO reward in rewards) {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
				Write(reward, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(levelUp, writer);
	}

	private static ClanLevelUpTO Read(ClanLevelUpTO levelUp, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (levelUp == null) {
				levelUp = new ClanLevelUpTO();
				ProtoReader.NoteObject(levelUp, reader);
			}
			switch (field) {
				case 1:
					levelUp.timestamp = reader.ReadInt64();
					break;
				case 2:
					levelUp.level = reader.ReadInt32();
					break;
				case 3:
					levelUp.xp = reader.ReadInt32();
					break;
				case 4: {
					string newPerkName = reader.ReadString();
					if (newPerkName != null) {
						levelUp.newPerkName = newPerkName;
					}
					break;
				}
				case 5:
					levelUp.newPerkValue = reader.ReadSingle();
					break;
				case 6: {
					List<ClanLevelUpRewardTO> rewards = levelUp.rewards;
					if (rewards == null) {
						rewards = new List<ClanLevelUpRewardTO>();
					}
					// The number of the header just read is remembered so the loop below keeps
					// consuming the same repeated field.
					int fieldNumber = reader.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it has this field
					// number. Three adjacent reward entries are therefore read in one pass, and a
					// different field ends the loop and goes back to the outer switch.
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Null is passed, so each element is read into a fresh object instead of
						// being merged into an existing one.
						ClanLevelUpRewardTO reward = Read((ClanLevelUpRewardTO)null, reader);
						ProtoReader.EndSubItem(token, reader);
						rewards.Add(reward);
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					reader.AppendExtensionData(levelUp);
					break;
			}
		}
		if (levelUp == null) {
			levelUp = new ClanLevelUpTO();
			ProtoReader.NoteObject(levelUp, reader);
		}
		return levelUp;
	}

	/// <summary>
	/// The approved flag is always written. Status, timestamp and the action strings are written
	/// only when they differ from their defaults.
	/// </summary>
	private static void Write(ClanMembershipRequestResultTO result, ProtoWriter writer) {
		if (result.GetType() != typeof(ClanMembershipRequestResultTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(ClanMembershipRequestResultTO), result.GetType());
		}
		string membershipID = result.membershipID;
		if (membershipID != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(membershipID, writer);
		}
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(result.approved, writer);
		long timestamp = result.timestamp;
		if (timestamp != 0L) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(timestamp, writer);
		}
		MembershipStatus status = result.status;
		int statusValue = (int)status;
		// Status 1 is treated as the default and omitted. For example, status 3 writes field 4
		// with the value 3. Status 0 is not 1 and falls outside 1 to 5, so it reaches
		// ThrowEnumException.
		if (statusValue != 1) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			if (statusValue >= 1 && statusValue <= 5) {
				ProtoWriter.WriteInt32(statusValue, writer);
			} else {
				ProtoWriter.ThrowEnumException(writer, status);
			}
		}
		string actionClide = result.actionClide;
		// The action strings are omitted when null or empty, so an empty string is never written.
		if (!string.IsNullOrEmpty(actionClide)) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(actionClide, writer);
		}
		string actionName = result.actionName;
		if (!string.IsNullOrEmpty(actionName)) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(actionName, writer);
		}
		// As in the other Write methods, extension data from an earlier read is appended last.
		ProtoWriter.AppendExtensionData(result, writer);
	}
}

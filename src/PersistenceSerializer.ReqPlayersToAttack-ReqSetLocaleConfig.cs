/*
 * Hand-written protobuf-net read and write routines, part of a TypeModel subclass, for several
 * request messages and two enums. Message readers loop over field headers and create the target
 * object only when they first need it. Fields they don't recognise are kept as extension data.
 * Message writers reject subclasses, write each known field only when it is set, and then append
 * the stored extension data, so unknown fields survive a read-then-write round trip. Enum routines
 * translate between members and fixed wire integers and throw on any value they don't map. Nested
 * TroopTO items are decoded by another Read overload of this class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer:TypeModel {

		/// <summary>
		/// Fills value, or a new object if value is null, from the current message until
		/// ReadFieldHeader returns 0 at the end of the message or sub-item. The result is never
		/// null: empty input still yields a freshly constructed instance.
		/// </summary>
		private static com.torvinex.panda.proto.ReqPlayersToAttack Read(com.torvinex.panda.proto.ReqPlayersToAttack value, ProtoReader source) {
			int num; 
			// Fields may arrive in any order and may repeat. A later occurrence of field 2
			// overwrites an earlier one; a later group of field 1 appends again.
			while ((num = source.ReadFieldHeader()) > 0) { switch(num) {
					case 1: {
						if (value == null) {
							// The object is created lazily, and NoteObject registers it with the
							// reader before any nested item is decoded. Each case repeats this
							// check because the first field seen may be any of them.
							com.torvinex.panda.proto.ReqPlayersToAttack newVal = new com.torvinex.panda.proto.ReqPlayersToAttack(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						// Items are added to the list already held in value.troops when there is
						// one. Incoming troops are appended, and existing entries are not cleared.
						List<com.torvinex.panda.proto.TroopTO> troops = value.troops;
						if (troops == null) {
							troops = new List<com.torvinex.panda.proto.TroopTO>();
						}
						// The field number is remembered so the loop below can consume a run of
						// consecutive field-1 entries in one pass.
						int field = source.FieldNumber;
						// Each troop is a length-delimited sub-message. StartSubItem limits
						// reading to that item's bytes, and EndSubItem must follow with the same
						// token before the next header is read.
						do {
							List<com.torvinex.panda.proto.TroopTO> normTroops = troops;
							ProtoBuf.SubItemToken sit0 = ProtoReader.StartSubItem(source);
							// A null target makes the TroopTO reader build a new object for every
							// element. Elements are therefore never merged into one another.
							com.torvinex.panda.proto.TroopTO newItem = Read((com.torvinex.panda.proto.TroopTO)null, source);
							ProtoReader.EndSubItem(sit0, source);
							normTroops.Add(newItem);
						} while (source.TryReadFieldHeader(field));
						break;
					}
					case 2: {
						if (value == null) {
							com.torvinex.panda.proto.ReqPlayersToAttack newVal = new com.torvinex.panda.proto.ReqPlayersToAttack(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						com.torvinex.panda.proto.ReqPlayersToAttack normVal = value;
						string newItem = source.ReadString();
						// A null result leaves any territoryNodeId already on value untouched
						// instead of clearing it.
						if (newItem != null) {
							normVal.territoryNodeId = newItem;
						}
						break;
					}
					// Unknown field numbers are stored through IExtensible, so the message type
					// must implement that interface. The cast would fail at run time if it didn't.
					default: {
						if (value == null) {
							com.torvinex.panda.proto.ReqPlayersToAttack newVal = new com.torvinex.panda.proto.ReqPlayersToAttack(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						source.AppendExtensionData((IExtensible)value);
						break;
					}
				}
			}
			// Runs only when the stream held no fields at all, so that callers always get an
			// object back.
			if (value == null) {
				com.torvinex.panda.proto.ReqPlayersToAttack newVal = new com.torvinex.panda.proto.ReqPlayersToAttack(); ProtoReader.NoteObject(newVal, source); value = newVal;
			}
			return value;
		}

		/// <summary>
		/// ReqRecommendClan declares no fields of its own here. Its encoded form consists only of
		/// whatever extension data it carries.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.ReqRecommendClan value, ProtoWriter dest) {
			// Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype
			// throw, because its extra members would otherwise be silently dropped.
			if(((object)value).GetType() != typeof(com.torvinex.panda.proto.ReqRecommendClan)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqRecommendClan), ((object)value).GetType());
			}
			// Writes back every field that Read stored as extension data, after the known fields
			// in the other writers.
			ProtoWriter.AppendExtensionData((IExtensible)value, dest);
		}

		/// <summary>
		/// Every incoming field goes to extension data. For example, a message holding fields 1 and
		/// 2 yields an object whose extension data re-emits both fields on Write.
		/// </summary>
		private static com.torvinex.panda.proto.ReqRecommendClan Read(com.torvinex.panda.proto.ReqRecommendClan value, ProtoReader source) {
			int num; 
			while ((num = source.ReadFieldHeader()) > 0) { switch(num) {
					default: {
						if (value == null) {
							com.torvinex.panda.proto.ReqRecommendClan newVal = new com.torvinex.panda.proto.ReqRecommendClan(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						source.AppendExtensionData((IExtensible)value);
						break;
					}
				}
			}
			if (value == null) {
				com.torvinex.panda.proto.ReqRecommendClan newVal = new com.torvinex.panda.proto.ReqRecommendClan(); ProtoReader.NoteObject(newVal, source); value = newVal;
			}
			return value;
		}

		/// <summary>
		/// Writes the status as field 1, a varint whose value is an HTTP-like code rather than a
		/// member position. For example, FORBIDDEN goes out as 403 and ERROR as 500.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.ReqRepStatus value, ProtoWriter dest) {
			// The header is written before the switch. On an unmapped value the header is already
			// in the output when the exception is thrown.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); switch(value) {
				case com.torvinex.panda.proto.ReqRepStatus.UnknownReqRepStatus: {
					ProtoWriter.WriteInt32(0, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.OK: {
					ProtoWriter.WriteInt32(200, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.FORBIDDEN: {
					ProtoWriter.WriteInt32(403, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.NOT_FOUND: {
					ProtoWriter.WriteInt32(404, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.ERROR: {
					ProtoWriter.WriteInt32(500, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.WRONG_LOGIN_VERSION: {
					ProtoWriter.WriteInt32(406, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.RELOAD: {
					ProtoWriter.WriteInt32(409, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.CONTENT_VERSION_RELOAD: {
					ProtoWriter.WriteInt32(410, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.UNDER_ATTACK: {
					ProtoWriter.WriteInt32(411, dest);
					break;
				}
				// The codes do not follow declaration order. TIMEOUT is listed after UNDER_ATTACK
				// yet encodes as 405, below 411, so each number has to be checked against the
				// reader's table rather than inferred.
				case com.torvinex.panda.proto.ReqRepStatus.TIMEOUT: {
					ProtoWriter.WriteInt32(405, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.OUT_OF_SYNC: {
					ProtoWriter.WriteInt32(501, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepStatus.FEATURE_UNAVAILABLE: {
					ProtoWriter.WriteInt32(503, dest);
					break;
				}
				// Reached for any value outside the listed members, such as an integer cast to the
				// enum. ThrowEnumException aborts the write instead of emitting a guess.
				default: {
					ProtoWriter.ThrowEnumException(dest, value);
					break;
				}
			}
		}

		/// <summary>
		/// Reads a bare int32 with no field header. The caller must already have positioned the
		/// reader at the value. The value argument is ignored.
		/// </summary>
		private static com.torvinex.panda.proto.ReqRepStatus Read(com.torvinex.panda.proto.ReqRepStatus value, ProtoReader source) {
			// This default is returned only when a case matched. An unmatched number throws before
			// the return is reached.
			com.torvinex.panda.proto.ReqRepStatus newValue = default(com.torvinex.panda.proto.ReqRepStatus);
			// This table is the exact inverse of the writer's. For example, wire 409 reads as
			// RELOAD and 501 as OUT_OF_SYNC, while 402 or any other unlisted code throws.
			int num = source.ReadInt32(); switch(num) {
				case 0: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.UnknownReqRepStatus;
					break;
				}
				case 200: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.OK;
					break;
				}
				case 403: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.FORBIDDEN;
					break;
				}
				case 404: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.NOT_FOUND;
					break;
				}
				case 500: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.ERROR;
					break;
				}
				case 406: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.WRONG_LOGIN_VERSION;
					break;
				}
				case 409: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.RELOAD;
					break;
				}
				case 410: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.CONTENT_VERSION_RELOAD;
					break;
				}
				case 411: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.UNDER_ATTACK;
					break;
				}
				case 405: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.TIMEOUT;
					break;
				}
				case 501: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.OUT_OF_SYNC;
					break;
				}
				case 503: {
					newValue = com.torvinex.panda.proto.ReqRepStatus.FEATURE_UNAVAILABLE;
					break;
				}
				default: {
					source.ThrowEnumException(typeof(com.torvinex.panda.proto.ReqRepStatus), num);
					break;
				}
			}
			return newValue;
		}

		/// <summary>
		/// Maps each request type to a fixed wire number in field 1. Numbers are sparse: 0–7 with
		/// gaps, 31–60, 80–100, 200–210, and 10001–10012 plus 10100.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.ReqRepType value, ProtoWriter dest) {
			// Adding a member means adding a case both here and in the matching reader with the
			// same number. If it is missing here, writing throws; if it is missing there, reading
			// throws.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); switch(value) {
				case com.torvinex.panda.proto.ReqRepType.UnknownReqRepType: {
					ProtoWriter.WriteInt32(0, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.AuditChange: {
					ProtoWriter.WriteInt32(1, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.Login: {
					ProtoWriter.WriteInt32(2, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetProfile: {
					ProtoWriter.WriteInt32(3, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.SyncProfile: {
					ProtoWriter.WriteInt32(4, dest);
					break;
				}
				// AllInOneLogin uses 7 even though it appears after SyncProfile (4). Wire numbers
				// are independent of listing order throughout this switch.
				case com.torvinex.panda.proto.ReqRepType.AllInOneLogin: {
					ProtoWriter.WriteInt32(7, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetClanLeaderBoard: {
					ProtoWriter.WriteInt32(33, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetLeaderboard: {
					ProtoWriter.WriteInt32(32, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.AttackPlayer: {
					ProtoWriter.WriteInt32(34, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetFriends: {
					ProtoWriter.WriteInt32(35, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetClidesByFacebook: {
					ProtoWriter.WriteInt32(36, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetBattleReplay: {
					ProtoWriter.WriteInt32(37, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetFriendClans: {
					ProtoWriter.WriteInt32(38, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetContestLeaderboard: {
					ProtoWriter.WriteInt32(39, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.EnrollContest: {
					ProtoWriter.WriteInt32(40, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.LeaveClan: {
					ProtoWriter.WriteInt32(43, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetClan: {
					ProtoWriter.WriteInt32(41, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.CreateClan: {
					ProtoWriter.WriteInt32(46, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DonateTroop: {
					ProtoWriter.WriteInt32(50, dest);
					break;
				}
				// ReqPlayersToAttack (31) and ReqGetPlayersToAttack (36) are separate members with
				// separate wire numbers.
				case com.torvinex.panda.proto.ReqRepType.PlayersToAttack: {
					// PlayersToAttack encodes as 31. Wire 36 belongs to GetClidesByFacebook in
					// both this writer and the reader.
					ProtoWriter.WriteInt32(31, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.RecommendClan: {
					ProtoWriter.WriteInt32(49, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.EnrollTournament: {
					ProtoWriter.WriteInt32(51, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetTournamentLeaderboard: {
					ProtoWriter.WriteInt32(52, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DonateWarChest: {
					ProtoWriter.WriteInt32(53, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.PlaceWarWeapon: {
					ProtoWriter.WriteInt32(54, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetTerritoryWarLeaderBoard: {
					ProtoWriter.WriteInt32(55, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetTerritoryWarNodes: {
					ProtoWriter.WriteInt32(56, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.SaveFullName: {
					ProtoWriter.WriteInt32(5, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetClanTournamentLeaderBoard: {
					ProtoWriter.WriteInt32(57, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.SearchClan: {
					ProtoWriter.WriteInt32(48, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.SetLocaleConfig: {
					ProtoWriter.WriteInt32(6, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetClanTournamentLeaderBoardPosition: {
					ProtoWriter.WriteInt32(58, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetNotifications: {
					ProtoWriter.WriteInt32(60, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetNodeProgress: {
					ProtoWriter.WriteInt32(80, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetNodeWorld: {
					ProtoWriter.WriteInt32(81, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetTournamentRoom: {
					ProtoWriter.WriteInt32(82, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetLeagueRoom: {
					ProtoWriter.WriteInt32(83, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.ClaimGacha: {
					ProtoWriter.WriteInt32(85, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.ClearPersonalPerks: {
					ProtoWriter.WriteInt32(86, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.ClaimVideoAdReward: {
					ProtoWriter.WriteInt32(87, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.ValidateReceipt: {
					ProtoWriter.WriteInt32(90, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetNewsFeed: {
					ProtoWriter.WriteInt32(100, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.AttachFacebook: {
					ProtoWriter.WriteInt32(200, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.AttachGameCenter: {
					ProtoWriter.WriteInt32(201, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.AttachDeviceCintaToken: {
					ProtoWriter.WriteInt32(204, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.AttachGooglePlay: {
					ProtoWriter.WriteInt32(205, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.GetIdentity: {
					ProtoWriter.WriteInt32(210, dest);
					break;
				}
				// The Debug members occupy the 10001–10012 block, far above the ordinary request
				// numbers.
				case com.torvinex.panda.proto.ReqRepType.DebugRemoveCloak: {
					ProtoWriter.WriteInt32(10001, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugGameContent: {
					ProtoWriter.WriteInt32(10002, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugGameClock: {
					ProtoWriter.WriteInt32(10003, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugDeletePlayer: {
					ProtoWriter.WriteInt32(10004, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugAddNotification: {
					ProtoWriter.WriteInt32(10005, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugEndClanWar: {
					ProtoWriter.WriteInt32(10006, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugRemoveShield: {
					ProtoWriter.WriteInt32(10007, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugTroopRequestOverride: {
					ProtoWriter.WriteInt32(10008, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugAddCloak: {
					ProtoWriter.WriteInt32(10009, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugAttackPlayer: {
					ProtoWriter.WriteInt32(10010, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugGiveBonusBundle: {
					ProtoWriter.WriteInt32(10011, dest);
					break;
				}
				case com.torvinex.panda.proto.ReqRepType.DebugStartClanWar: {
					ProtoWriter.WriteInt32(10012, dest);
					break;
				}
				// UnknownType has its own code, 10100, which is distinct from UnknownReqRepType,
				// written as 0.
				case com.torvinex.panda.proto.ReqRepType.UnknownType: {
					ProtoWriter.WriteInt32(10100, dest);
					break;
				}
				// Members not listed above can't be encoded and cause ThrowEnumException.
				default: {
					ProtoWriter.ThrowEnumException(dest, value);
					break;
				}
			}
		}

		/// <summary>
		/// Decodes a request type from a bare int32 using the inverse of the writer's table. As
		/// with the status reader, no header is read and the incoming value is ignored.
		/// </summary>
		private static com.torvinex.panda.proto.ReqRepType Read(com.torvinex.panda.proto.ReqRepType value, ProtoReader source) {
			com.torvinex.panda.proto.ReqRepType newValue = default(com.torvinex.panda.proto.ReqRepType);
			// Trace for 36: the switch lands on GetClidesByFacebook. For 8, no case matches and
			// the default throws.
			int num = source.ReadInt32(); switch(num) {
				case 0: {
					newValue = com.torvinex.panda.proto.ReqRepType.UnknownReqRepType;
					break;
				}
				case 1: {
					newValue = com.torvinex.panda.proto.ReqRepType.AuditChange;
					break;
				}
				case 2: {
					newValue = com.torvinex.panda.proto.ReqRepType.Login;
					break;
				}
				case 3: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetProfile;
					break;
				}
				case 4: {
					newValue = com.torvinex.panda.proto.ReqRepType.SyncProfile;
					break;
				}
				case 7: {
					newValue = com.torvinex.panda.proto.ReqRepType.AllInOneLogin;
					break;
				}
				case 33: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetClanLeaderBoard;
					break;
				}
				case 32: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetLeaderboard;
					break;
				}
				case 34: {
					newValue = com.torvinex.panda.proto.ReqRepType.AttackPlayer;
					break;
				}
				case 35: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetFriends;
					break;
				}
				case 36: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetClidesByFacebook;
					break;
				}
				case 37: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetBattleReplay;
					break;
				}
				case 38: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetFriendClans;
					break;
				}
				case 39: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetContestLeaderboard;
					break;
				}
				case 40: {
					newValue = com.torvinex.panda.proto.ReqRepType.EnrollContest;
					break;
				}
				case 43: {
					newValue = com.torvinex.panda.proto.ReqRepType.LeaveClan;
					break;
				}
				case 41: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetClan;
					break;
				}
				case 46: {
					newValue = com.torvinex.panda.proto.ReqRepType.CreateClan;
					break;
				}
				case 50: {
					newValue = com.torvinex.panda.proto.ReqRepType.DonateTroop;
					break;
				}
				case 31: {
					newValue = com.torvinex.panda.proto.ReqRepType.PlayersToAttack;
					break;
				}
				case 49: {
					newValue = com.torvinex.panda.proto.ReqRepType.RecommendClan;
					break;
				}
				case 51: {
					newValue = com.torvinex.panda.proto.ReqRepType.EnrollTournament;
					break;
				}
				case 52: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetTournamentLeaderboard;
					break;
				}
				case 53: {
					newValue = com.torvinex.panda.proto.ReqRepType.DonateWarChest;
					break;
				}
				case 54: {
					newValue = com.torvinex.panda.proto.ReqRepType.PlaceWarWeapon;
					break;
				}
				case 55: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetTerritoryWarLeaderBoard;
					break;
				}
				case 56: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetTerritoryWarNodes;
					break;
				}
				case 5: {
					newValue = com.torvinex.panda.proto.ReqRepType.SaveFullName;
					break;
				}
				case 57: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetClanTournamentLeaderBoard;
					break;
				}
				case 48: {
					newValue = com.torvinex.panda.proto.ReqRepType.SearchClan;
					break;
				}
				case 6: {
					newValue = com.torvinex.panda.proto.ReqRepType.SetLocaleConfig;
					break;
				}
				case 58: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetClanTournamentLeaderBoardPosition;
					break;
				}
				case 60: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetNotifications;
					break;
				}
				case 80: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetNodeProgress;
					break;
				}
				case 81: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetNodeWorld;
					break;
				}
				case 82: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetTournamentRoom;
					break;
				}
				case 83: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetLeagueRoom;
					break;
				}
				case 85: {
					newValue = com.torvinex.panda.proto.ReqRepType.ClaimGacha;
					break;
				}
				case 86: {
					newValue = com.torvinex.panda.proto.ReqRepType.ClearPersonalPerks;
					break;
				}
				case 87: {
					newValue = com.torvinex.panda.proto.ReqRepType.ClaimVideoAdReward;
					break;
				}
				case 90: {
					newValue = com.torvinex.panda.proto.ReqRepType.ValidateReceipt;
					break;
				}
				case 100: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetNewsFeed;
					break;
				}
				case 200: {
					newValue = com.torvinex.panda.proto.ReqRepType.AttachFacebook;
					break;
				}
				case 201: {
					newValue = com.torvinex.panda.proto.ReqRepType.AttachGameCenter;
					break;
				}
				case 204: {
					newValue = com.torvinex.panda.proto.ReqRepType.AttachDeviceCintaToken;
					break;
				}
				case 205: {
					newValue = com.torvinex.panda.proto.ReqRepType.AttachGooglePlay;
					break;
				}
				case 210: {
					newValue = com.torvinex.panda.proto.ReqRepType.GetIdentity;
					break;
				}
				case 10001: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugRemoveCloak;
					break;
				}
				case 10002: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugGameContent;
					break;
				}
				case 10003: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugGameClock;
					break;
				}
				case 10004: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugDeletePlayer;
					break;
				}
				case 10005: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugAddNotification;
					break;
				}
				case 10006: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugEndClanWar;
					break;
				}
				case 10007: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugRemoveShield;
					break;
				}
				case 10008: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugTroopRequestOverride;
					break;
				}
				case 10009: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugAddCloak;
					break;
				}
				case 10010: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugAttackPlayer;
					break;
				}
				case 10011: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugGiveBonusBundle;
					break;
				}
				case 10012: {
					newValue = com.torvinex.panda.proto.ReqRepType.DebugStartClanWar;
					break;
				}
				case 10100: {
					newValue = com.torvinex.panda.proto.ReqRepType.UnknownType;
					break;
				}
				// Any number without a case, including gaps such as 8 or 59, throws rather than
				// producing an undefined member.
				default: {
					source.ThrowEnumException(typeof(com.torvinex.panda.proto.ReqRepType), num);
					break;
				}
			}
			return newValue;
		}

		/// <summary>
		/// Encodes ReqSaveFullName as one optional string in field 1, followed by its extension
		/// data.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.ReqSaveFullName value, ProtoWriter dest) {
			if(((object)value).GetType() != typeof(com.torvinex.panda.proto.ReqSaveFullName)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqSaveFullName), ((object)value).GetType());
			}
			string checkForNull = value.name;
			// Only null suppresses the field. An empty name is still written as a header followed
			// by a zero-length string, so it reads back as empty rather than unset.
			if(checkForNull != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(checkForNull, dest);
			}
			// Appended after the known field so that preserved unknown fields follow it in the
			// output.
			ProtoWriter.AppendExtensionData((IExtensible)value, dest);
		}

		/// <summary>
		/// Mirrors the writer: field 1 becomes name, and everything else goes to extension data.
		/// With no fields at all, a default instance is returned.
		/// </summary>
		private static com.torvinex.panda.proto.ReqSaveFullName Read(com.torvinex.panda.proto.ReqSaveFullName value, ProtoReader source) {
			int num; 
			while ((num = source.ReadFieldHeader()) > 0) { switch(num) {
					case 1: {
						if (value == null) {
							com.torvinex.panda.proto.ReqSaveFullName newVal = new com.torvinex.panda.proto.ReqSaveFullName(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						com.torvinex.panda.proto.ReqSaveFullName normVal = value;
						// A non-null result replaces name; if field 1 appears twice, the second
						// value wins.
						string newItem = source.ReadString();
						if (newItem != null) {
							normVal.name = newItem;
						}
						break;
					}
					default: {
						if (value == null) {
							com.torvinex.panda.proto.ReqSaveFullName newVal = new com.torvinex.panda.proto.ReqSaveFullName(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						source.AppendExtensionData((IExtensible)value);
						break;
					}
				}
			}
			if (value == null) {
				com.torvinex.panda.proto.ReqSaveFullName newVal = new com.torvinex.panda.proto.ReqSaveFullName(); ProtoReader.NoteObject(newVal, source); value = newVal;
			}
			return value;
		}

		/// <summary>
		/// Same layout as the full-name writer, with clanname in field 1. Null omits the field, and
		/// an empty string is still written.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.ReqSearchClan value, ProtoWriter dest) {
			if(((object)value).GetType() != typeof(com.torvinex.panda.proto.ReqSearchClan)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqSearchClan), ((object)value).GetType());
			}
			string checkForNull = value.clanname;
			if(checkForNull != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(checkForNull, dest);
			}
			ProtoWriter.AppendExtensionData((IExtensible)value, dest);
		}

		/// <summary>
		/// Inverse of the writer above. Field 1 sets clanname when the read string is non-null, and
		/// other fields are kept as extension data.
		/// </summary>
		private static com.torvinex.panda.proto.ReqSearchClan Read(com.torvinex.panda.proto.ReqSearchClan value, ProtoReader source) {
			int num; 
			while ((num = source.ReadFieldHeader()) > 0) { switch(num) {
					case 1: {
						if (value == null) {
							com.torvinex.panda.proto.ReqSearchClan newVal = new com.torvinex.panda.proto.ReqSearchClan(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						com.torvinex.panda.proto.ReqSearchClan normVal = value;
						string newItem = source.ReadString();
						if (newItem != null) {
							normVal.clanname = newItem;
						}
						break;
					}
					default: {
						if (value == null) {
							com.torvinex.panda.proto.ReqSearchClan newVal = new com.torvinex.panda.proto.ReqSearchClan(); ProtoReader.NoteObject(newVal, source); value = newVal;
						}
						source.AppendExtensionData((IExtensible)value);
						break;
					}
				}
			}
			if (value == null) {
				com.torvinex.panda.proto.ReqSearchClan newVal = new com.torvinex.panda.proto.ReqSearchClan(); ProtoReader.NoteObject(newVal, source); value = newVal;
			}
			return value;
		}

		/// <summary>
		/// Writes localeKey as field 1 of ReqSetLocaleConfig, then any extension data. Subclasses
		/// are rejected as in the other writers.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.ReqSetLocaleConfig value, ProtoWriter dest) {
			if(((object)value).GetType() != typeof(com.torvinex.panda.proto.ReqSetLocaleConfig)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ReqSetLocaleConfig), ((object)value).GetType());
			}
			string checkForNull = value.localeKey;
			// Unlike the name and clan writers, this check also skips an empty string. An empty
			// localeKey produces no bytes, so a reader sees the field as absent.
			if(checkForNull != null && checkForNull != "") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(checkForNull, dest);
			}
			// Stored unknown fields are emitted even when localeKey was skipped. For a message
			// holding only extension data, that data is the entire output.
			ProtoWriter.AppendExtensionData((IExtensible)value, dest);
		}
}

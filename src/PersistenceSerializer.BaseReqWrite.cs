/*
 * Serializes a BaseReq request into protobuf wire format through protobuf-net's ProtoWriter,
 * inside a TypeModel subclass that gives each message type its own static Write overload. The
 * method walks the request's members in ascending field-number order. It writes the id
 * unconditionally and the type enum as a fixed integer code. Scalar and string fields are written
 * only when they differ from their default, and each non-null nested request becomes a
 * length-prefixed sub-message handled by the matching Write overload. The writer is shared state:
 * every header needs exactly one value after it, and every StartSubItem must be closed by its
 * EndSubItem before the next field starts. Extension data held by the request is appended last.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {

	/// <summary>
	/// Requires a non-null request: GetType is the first member access, so null fails with a
	/// NullReferenceException before any byte is written. The writer must already be positioned
	/// where this message's body belongs, either at top level or inside a sub-item opened by a
	/// caller. Nothing is returned and all output goes to the writer. An exception thrown partway
	/// through leaves a partly written stream behind.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.BaseReq request, ProtoWriter writer) {
		// This is an exact type match, not an is-check. A subclass of BaseReq is rejected rather
		// than written with only the base members, because the body below writes only the members
		// that BaseReq declares.
		if (request.GetType() != typeof(global::com.torvinex.panda.proto.BaseReq)) {
			// protobuf-net throws here, naming both the expected and the actual type. No bytes
			// have been written for this message yet, so the stream is unchanged.
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.BaseReq), request.GetType());
		}
		// Field 1 has no default check, so it is emitted even when id is 0. Example: id 5 writes
		// the header byte 0x08, which is (1 << 3) | 0 for varint, followed by 0x05. An id of 0
		// still costs the two bytes 0x08 0x00.
		int id = request.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// WriteInt32 uses plain varint encoding. Values 0 to 127 take one byte, 128 to 16383 take
		// two, and a negative id is sign-extended and takes ten bytes.
		ProtoWriter.WriteInt32(id, writer);
		// The enum is copied to a local once, so the default check and the switch below work on
		// the same value.
		global::com.torvinex.panda.proto.ReqRepType type = request.type;
		// UnknownReqRepType is treated as the default and left off the wire entirely, so field 2
		// appears only for the other members. An absent field 2 and this member therefore produce
		// identical bytes.
		if (type != global::com.torvinex.panda.proto.ReqRepType.UnknownReqRepType) {
			// Header for field 2 as a varint, the single byte 0x10. It is written before the
			// switch, so every path through the switch must write exactly one value or throw;
			// otherwise the header would be left dangling.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// Each member is mapped to a literal wire number instead of being cast to int. The
			// bytes therefore depend on these case labels and not on the enum's own numeric
			// values, and changing a label changes the wire format for every reader of these
			// bytes.
			switch (type) {
				case global::com.torvinex.panda.proto.ReqRepType.UnknownReqRepType: ProtoWriter.WriteInt32(0, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.AuditChange: ProtoWriter.WriteInt32(1, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.Login: ProtoWriter.WriteInt32(2, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetProfile: ProtoWriter.WriteInt32(3, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.SyncProfile: ProtoWriter.WriteInt32(4, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.SaveFullName: ProtoWriter.WriteInt32(5, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.SetLocaleConfig: ProtoWriter.WriteInt32(6, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.AllInOneLogin: ProtoWriter.WriteInt32(7, writer); break;
				// The wire numbers are not contiguous: they run 0 to 7, then continue from 31
				// upward. Example: PlayersToAttack writes 31 as the single varint byte 0x1F, so
				// the whole field is 0x10 0x1F.
				case global::com.torvinex.panda.proto.ReqRepType.PlayersToAttack: ProtoWriter.WriteInt32(31, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetLeaderboard: ProtoWriter.WriteInt32(32, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetClanLeaderBoard: ProtoWriter.WriteInt32(33, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.AttackPlayer: ProtoWriter.WriteInt32(34, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetFriends: ProtoWriter.WriteInt32(35, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetClidesByFacebook: ProtoWriter.WriteInt32(36, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetBattleReplay: ProtoWriter.WriteInt32(37, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetFriendClans: ProtoWriter.WriteInt32(38, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetContestLeaderboard: ProtoWriter.WriteInt32(39, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.EnrollContest: ProtoWriter.WriteInt32(40, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetClan: ProtoWriter.WriteInt32(41, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.LeaveClan: ProtoWriter.WriteInt32(43, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.CreateClan: ProtoWriter.WriteInt32(46, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.SearchClan: ProtoWriter.WriteInt32(48, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.RecommendClan: ProtoWriter.WriteInt32(49, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DonateTroop: ProtoWriter.WriteInt32(50, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.EnrollTournament: ProtoWriter.WriteInt32(51, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetTournamentLeaderboard: ProtoWriter.WriteInt32(52, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DonateWarChest: ProtoWriter.WriteInt32(53, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.PlaceWarWeapon: ProtoWriter.WriteInt32(54, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetTerritoryWarLeaderBoard: ProtoWriter.WriteInt32(55, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetTerritoryWarNodes: ProtoWriter.WriteInt32(56, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetClanTournamentLeaderBoard: ProtoWriter.WriteInt32(57, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetClanTournamentLeaderBoardPosition: ProtoWriter.WriteInt32(58, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetNotifications: ProtoWriter.WriteInt32(60, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetNodeProgress: ProtoWriter.WriteInt32(80, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetNodeWorld: ProtoWriter.WriteInt32(81, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetTournamentRoom: ProtoWriter.WriteInt32(82, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetLeagueRoom: ProtoWriter.WriteInt32(83, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.ClaimGacha: ProtoWriter.WriteInt32(85, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.ClearPersonalPerks: ProtoWriter.WriteInt32(86, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.ClaimVideoAdReward: ProtoWriter.WriteInt32(87, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.ValidateReceipt: ProtoWriter.WriteInt32(90, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetNewsFeed: ProtoWriter.WriteInt32(100, writer); break;
				// Codes of 128 and above need two varint bytes. GetNewsFeed's 100 still fits in
				// one byte, while the 200 written here becomes 0xC8 0x01, making the field 0x10
				// 0xC8 0x01.
				case global::com.torvinex.panda.proto.ReqRepType.AttachFacebook: ProtoWriter.WriteInt32(200, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.AttachGameCenter: ProtoWriter.WriteInt32(201, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.AttachDeviceCintaToken: ProtoWriter.WriteInt32(204, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.AttachGooglePlay: ProtoWriter.WriteInt32(205, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.GetIdentity: ProtoWriter.WriteInt32(210, writer); break;
				// The debug members use codes 10001 to 10012, which equal the field numbers of the
				// matching debug sub-requests further down. In the lower ranges the two schemes
				// differ: for example, PlayersToAttack is code 31 here, but its sub-request is
				// field 301.
				case global::com.torvinex.panda.proto.ReqRepType.DebugRemoveCloak: ProtoWriter.WriteInt32(10001, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugGameContent: ProtoWriter.WriteInt32(10002, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugGameClock: ProtoWriter.WriteInt32(10003, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugDeletePlayer: ProtoWriter.WriteInt32(10004, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugAddNotification: ProtoWriter.WriteInt32(10005, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugEndClanWar: ProtoWriter.WriteInt32(10006, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugRemoveShield: ProtoWriter.WriteInt32(10007, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugTroopRequestOverride: ProtoWriter.WriteInt32(10008, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugAddCloak: ProtoWriter.WriteInt32(10009, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugAttackPlayer: ProtoWriter.WriteInt32(10010, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugGiveBonusBundle: ProtoWriter.WriteInt32(10011, writer); break;
				case global::com.torvinex.panda.proto.ReqRepType.DebugStartClanWar: ProtoWriter.WriteInt32(10012, writer); break;
				// UnknownType is a separate member from UnknownReqRepType. Unlike that one, it is
				// not skipped by the default check and is written as 10100, which takes two varint
				// bytes.
				case global::com.torvinex.panda.proto.ReqRepType.UnknownType: ProtoWriter.WriteInt32(10100, writer); break;
				// Any value without a case, such as an integer cast to the enum that matches no
				// member, makes protobuf-net throw. The field 2 header has already been written by
				// then, so the output ends mid-field.
				default: ProtoWriter.ThrowEnumException(writer, type); break;
			}
		}
		// Strings are skipped when null or when equal to "". The two cases produce the same bytes,
		// so a reader cannot tell an empty value from a missing one.
		string authenticationTicket = request.authenticationTicket;
		if (authenticationTicket != null && authenticationTicket != "") {
			// Length-delimited field 3 writes the header byte 0x1A, which is (3 << 3) | 2, then
			// the UTF-8 byte length as a varint, then the bytes. Example: the string "ab" becomes
			// 0x1A 0x02 0x61 0x62.
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(authenticationTicket, writer);
		}
		// Same null-or-empty rule as field 3. The header byte for field 4 is 0x22.
		string contentVersion = request.contentVersion;
		if (contentVersion != null && contentVersion != "") {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(contentVersion, writer);
		}
		// Zero is the only value omitted. A negative time is non-zero, so it is written and takes
		// ten bytes as a sign-extended varint.
		long lastLoginTime = request.lastLoginTime;
		if (lastLoginTime != 0) {
			// Header byte 0x28 for field 5 varint. WriteInt64 keeps the full 64-bit range, so no
			// truncation happens here.
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastLoginTime, writer);
		}
		// Only true is written, as field 6 with value 1, giving the bytes 0x30 0x01. False
		// produces no bytes at all, which is the same as an absent field.
		bool simulateProductionMode = request.simulateProductionMode;
		if (simulateProductionMode) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(simulateProductionMode, writer);
		}
		// Field 7 follows the string rule, with header byte 0x3A. Field numbers continue at 11
		// after this.
		string appVersion = request.appVersion;
		if (appVersion != null && appVersion != "") {
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(appVersion, writer);
		}
		// Field 11 uses header byte 0x58, which is (11 << 3) | 0. It is written only for a
		// non-zero timestamp.
		long timestamp = request.timestamp;
		if (timestamp != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt64(timestamp, writer);
		}
		// Field 12 uses header byte 0x62 and follows the same null-or-empty rule as the other
		// strings.
		string deviceUUID = request.deviceUUID;
		if (deviceUUID != null && deviceUUID != "") {
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(deviceUUID, writer);
		}
		// Field 13 uses header byte 0x68 and, like the other 64-bit values, is omitted when zero.
		long contentTimestamp = request.contentTimestamp;
		if (contentTimestamp != 0) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt64(contentTimestamp, writer);
		}
		// Field 14, header 0x72, is the last top-level scalar. Every field after it is a nested
		// message, and field 15 is the last number that still fits in a one-byte header.
		string lastGlobalChatId = request.lastGlobalChatId;
		if (lastGlobalChatId != null && lastGlobalChatId != "") {
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			ProtoWriter.WriteString(lastGlobalChatId, writer);
		}
		// Each nested request below follows one pattern. Read the property once and skip it when
		// null. Otherwise write a length-delimited header, open a sub-item, delegate to the Write
		// overload for that nested type, and close the sub-item with the token that StartSubItem
		// returned.
		global::com.torvinex.panda.proto.ReqAuditChange reqAuditChange = request.reqAuditChange;
		if (reqAuditChange != null) {
			// Field numbers above 15 need more than one header byte. For 101, (101 << 3) | 2 =
			// 810, which is encoded as 0xAA 0x06.
			ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
			// StartSubItem returns a token marking where this nested message begins. The length
			// prefix is not known until the body has been written, and EndSubItem uses the token
			// to settle it.
			SubItemToken reqAuditChangeToken = ProtoWriter.StartSubItem(reqAuditChange, writer);
			// Overload resolution picks the Write that takes ReqAuditChange. That method writes
			// the nested body with the same writer, so it must leave the writer balanced, with any
			// sub-items it opens also closed.
			PersistenceSerializer.Write(reqAuditChange, writer);
			// Must be called with this exact token before any other field is written. Skipping it,
			// or closing sub-items in a different order, would leave this message's length
			// unresolved and misframe every byte after it.
			ProtoWriter.EndSubItem(reqAuditChangeToken, writer);
		}
		global::com.torvinex.panda.proto.ReqLogin reqLogin = request.reqLogin;
		// Nothing here limits a request to one nested payload. Every non-null sub-request property
		// is written in field-number order, whatever value the type field holds.
		if (reqLogin != null) {
			ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
			SubItemToken reqLoginToken = ProtoWriter.StartSubItem(reqLogin, writer);
			PersistenceSerializer.Write(reqLogin, writer);
			ProtoWriter.EndSubItem(reqLoginToken, writer);
		}
		global::com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile = request.reqSyncProfile;
		if (reqSyncProfile != null) {
			ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
			SubItemToken reqSyncProfileToken = ProtoWriter.StartSubItem(reqSyncProfile, writer);
			PersistenceSerializer.Write(reqSyncProfile, writer);
			ProtoWriter.EndSubItem(reqSyncProfileToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetProfile reqGetProfile = request.reqGetProfile;
		if (reqGetProfile != null) {
			ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
			SubItemToken reqGetProfileToken = ProtoWriter.StartSubItem(reqGetProfile, writer);
			PersistenceSerializer.Write(reqGetProfile, writer);
			ProtoWriter.EndSubItem(reqGetProfileToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetNotifications reqGetNotifications = request.reqGetNotifications;
		if (reqGetNotifications != null) {
			// Fields 105 and 108 follow each other here, so the written order stays ascending. A
			// new nested field should get its block inserted where its number falls, to keep that
			// order.
			ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
			SubItemToken reqGetNotificationsToken = ProtoWriter.StartSubItem(reqGetNotifications, writer);
			PersistenceSerializer.Write(reqGetNotifications, writer);
			ProtoWriter.EndSubItem(reqGetNotificationsToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetFriends reqGetFriends = request.reqGetFriends;
		if (reqGetFriends != null) {
			// Field 108 has a two-byte header, 0xE2 0x06, since (108 << 3) | 2 = 866.
			ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
			SubItemToken reqGetFriendsToken = ProtoWriter.StartSubItem(reqGetFriends, writer);
			PersistenceSerializer.Write(reqGetFriends, writer);
			ProtoWriter.EndSubItem(reqGetFriendsToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetClidesByFacebook reqGetClidesByFacebook = request.reqGetClidesByFacebook;
		if (reqGetClidesByFacebook != null) {
			ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
			SubItemToken reqGetClidesByFacebookToken = ProtoWriter.StartSubItem(reqGetClidesByFacebook, writer);
			PersistenceSerializer.Write(reqGetClidesByFacebook, writer);
			ProtoWriter.EndSubItem(reqGetClidesByFacebookToken, writer);
		}
		global::com.torvinex.panda.proto.ReqSaveFullName reqSaveFullName = request.reqSaveFullName;
		if (reqSaveFullName != null) {
			ProtoWriter.WriteFieldHeader(110, WireType.String, writer);
			SubItemToken reqSaveFullNameToken = ProtoWriter.StartSubItem(reqSaveFullName, writer);
			PersistenceSerializer.Write(reqSaveFullName, writer);
			ProtoWriter.EndSubItem(reqSaveFullNameToken, writer);
		}
		global::com.torvinex.panda.proto.ReqSetLocaleConfig reqSetLocaleConfig = request.reqSetLocaleConfig;
		if (reqSetLocaleConfig != null) {
			ProtoWriter.WriteFieldHeader(111, WireType.String, writer);
			SubItemToken reqSetLocaleConfigToken = ProtoWriter.StartSubItem(reqSetLocaleConfig, writer);
			PersistenceSerializer.Write(reqSetLocaleConfig, writer);
			ProtoWriter.EndSubItem(reqSetLocaleConfigToken, writer);
		}
		global::com.torvinex.panda.proto.ReqAllInOneLogin reqAllInOneLogin = request.reqAllInOneLogin;
		if (reqAllInOneLogin != null) {
			ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
			SubItemToken reqAllInOneLoginToken = ProtoWriter.StartSubItem(reqAllInOneLogin, writer);
			PersistenceSerializer.Write(reqAllInOneLogin, writer);
			ProtoWriter.EndSubItem(reqAllInOneLoginToken, writer);
		}
		global::com.torvinex.panda.proto.ReqPlayersToAttack reqPlayersToAttack = request.reqPlayersToAttack;
		if (reqPlayersToAttack != null) {
			// The nested fields are grouped by range: 101 to 112, 301 to 321, 401 to 413, 500 and
			// 501, 700, 750, 800 to 807, and 10001 to 10012. For 301 the header is 2410, encoded
			// as 0xEA 0x12.
			ProtoWriter.WriteFieldHeader(301, WireType.String, writer);
			SubItemToken reqPlayersToAttackToken = ProtoWriter.StartSubItem(reqPlayersToAttack, writer);
			PersistenceSerializer.Write(reqPlayersToAttack, writer);
			ProtoWriter.EndSubItem(reqPlayersToAttackToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetLeaderboard reqGetLeaderboard = request.reqGetLeaderboard;
		if (reqGetLeaderboard != null) {
			ProtoWriter.WriteFieldHeader(302, WireType.String, writer);
			SubItemToken reqGetLeaderboardToken = ProtoWriter.StartSubItem(reqGetLeaderboard, writer);
			PersistenceSerializer.Write(reqGetLeaderboard, writer);
			ProtoWriter.EndSubItem(reqGetLeaderboardToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetClanLeaderboard reqGetClanLeaderboard = request.reqGetClanLeaderboard;
		if (reqGetClanLeaderboard != null) {
			ProtoWriter.WriteFieldHeader(303, WireType.String, writer);
			SubItemToken reqGetClanLeaderboardToken = ProtoWriter.StartSubItem(reqGetClanLeaderboard, writer);
			PersistenceSerializer.Write(reqGetClanLeaderboard, writer);
			ProtoWriter.EndSubItem(reqGetClanLeaderboardToken, writer);
		}
		global::com.torvinex.panda.proto.ReqAttackPlayer reqAttackPlayer = request.reqAttackPlayer;
		if (reqAttackPlayer != null) {
			// This nested request is field 304, while the type code for the same kind of request
			// is 34. The two are set independently, and nothing in this method checks that they
			// agree.
			ProtoWriter.WriteFieldHeader(304, WireType.String, writer);
			SubItemToken reqAttackPlayerToken = ProtoWriter.StartSubItem(reqAttackPlayer, writer);
			PersistenceSerializer.Write(reqAttackPlayer, writer);
			ProtoWriter.EndSubItem(reqAttackPlayerToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetBattleReplay reqGetBattleReplay = request.reqGetBattleReplay;
		if (reqGetBattleReplay != null) {
			ProtoWriter.WriteFieldHeader(305, WireType.String, writer);
			SubItemToken reqGetBattleReplayToken = ProtoWriter.StartSubItem(reqGetBattleReplay, writer);
			PersistenceSerializer.Write(reqGetBattleReplay, writer);
			ProtoWriter.EndSubItem(reqGetBattleReplayToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetContestLeaderboard reqGetContestLeaderboard = request.reqGetContestLeaderboard;
		if (reqGetContestLeaderboard != null) {
			ProtoWriter.WriteFieldHeader(308, WireType.String, writer);
			SubItemToken reqGetContestLeaderboardToken = ProtoWriter.StartSubItem(reqGetContestLeaderboard, writer);
			PersistenceSerializer.Write(reqGetContestLeaderboard, writer);
			ProtoWriter.EndSubItem(reqGetContestLeaderboardToken, writer);
		}
		global::com.torvinex.panda.proto.ReqEnrollContest reqEnrollContest = request.reqEnrollContest;
		if (reqEnrollContest != null) {
			ProtoWriter.WriteFieldHeader(309, WireType.String, writer);
			SubItemToken reqEnrollContestToken = ProtoWriter.StartSubItem(reqEnrollContest, writer);
			PersistenceSerializer.Write(reqEnrollContest, writer);
			ProtoWriter.EndSubItem(reqEnrollContestToken, writer);
		}
		global::com.torvinex.panda.proto.ReqEnrollTournament reqEnrollTournament = request.reqEnrollTournament;
		if (reqEnrollTournament != null) {
			ProtoWriter.WriteFieldHeader(310, WireType.String, writer);
			SubItemToken reqEnrollTournamentToken = ProtoWriter.StartSubItem(reqEnrollTournament, writer);
			PersistenceSerializer.Write(reqEnrollTournament, writer);
			ProtoWriter.EndSubItem(reqEnrollTournamentToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetTournamentRoom reqGetTournamentRoom = request.reqGetTournamentRoom;
		if (reqGetTournamentRoom != null) {
			ProtoWriter.WriteFieldHeader(311, WireType.String, writer);
			SubItemToken reqGetTournamentRoomToken = ProtoWriter.StartSubItem(reqGetTournamentRoom, writer);
			PersistenceSerializer.Write(reqGetTournamentRoom, writer);
			ProtoWriter.EndSubItem(reqGetTournamentRoomToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetTournamentLeaderboard reqGetTournamentLeaderboard = request.reqGetTournamentLeaderboard;
		if (reqGetTournamentLeaderboard != null) {
			ProtoWriter.WriteFieldHeader(312, WireType.String, writer);
			SubItemToken reqGetTournamentLeaderboardToken = ProtoWriter.StartSubItem(reqGetTournamentLeaderboard, writer);
			PersistenceSerializer.Write(reqGetTournamentLeaderboard, writer);
			ProtoWriter.EndSubItem(reqGetTournamentLeaderboardToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard reqGetTerritoryWarLeaderboard = request.reqGetTerritoryWarLeaderboard;
		if (reqGetTerritoryWarLeaderboard != null) {
			ProtoWriter.WriteFieldHeader(313, WireType.String, writer);
			SubItemToken reqGetTerritoryWarLeaderboardToken = ProtoWriter.StartSubItem(reqGetTerritoryWarLeaderboard, writer);
			PersistenceSerializer.Write(reqGetTerritoryWarLeaderboard, writer);
			ProtoWriter.EndSubItem(reqGetTerritoryWarLeaderboardToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetTerritoryWarNodes reqGetTerritoryWarNodes = request.reqGetTerritoryWarNodes;
		if (reqGetTerritoryWarNodes != null) {
			ProtoWriter.WriteFieldHeader(314, WireType.String, writer);
			SubItemToken reqGetTerritoryWarNodesToken = ProtoWriter.StartSubItem(reqGetTerritoryWarNodes, writer);
			PersistenceSerializer.Write(reqGetTerritoryWarNodes, writer);
			ProtoWriter.EndSubItem(reqGetTerritoryWarNodesToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetLeagueRoom reqGetLeagueRoom = request.reqGetLeagueRoom;
		if (reqGetLeagueRoom != null) {
			ProtoWriter.WriteFieldHeader(315, WireType.String, writer);
			SubItemToken reqGetLeagueRoomToken = ProtoWriter.StartSubItem(reqGetLeagueRoom, writer);
			PersistenceSerializer.Write(reqGetLeagueRoom, writer);
			ProtoWriter.EndSubItem(reqGetLeagueRoomToken, writer);
		}
		global::com.torvinex.panda.proto.ReqEnrollLeague reqEnrollLeague = request.reqEnrollLeague;
		if (reqEnrollLeague != null) {
			// Field 316 has no counterpart among the type codes in the switch. The nested message
			// is still written whenever the property is non-null, regardless of the type field.
			ProtoWriter.WriteFieldHeader(316, WireType.String, writer);
			SubItemToken reqEnrollLeagueToken = ProtoWriter.StartSubItem(reqEnrollLeague, writer);
			PersistenceSerializer.Write(reqEnrollLeague, writer);
			ProtoWriter.EndSubItem(reqEnrollLeagueToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard reqGetClanTournamentLeaderboard = request.reqGetClanTournamentLeaderboard;
		if (reqGetClanTournamentLeaderboard != null) {
			ProtoWriter.WriteFieldHeader(317, WireType.String, writer);
			SubItemToken reqGetClanTournamentLeaderboardToken = ProtoWriter.StartSubItem(reqGetClanTournamentLeaderboard, writer);
			PersistenceSerializer.Write(reqGetClanTournamentLeaderboard, writer);
			ProtoWriter.EndSubItem(reqGetClanTournamentLeaderboardToken, writer);
		}
		global::com.torvinex.panda.proto.ReqClaimGacha reqClaimGacha = request.reqClaimGacha;
		if (reqClaimGacha != null) {
			ProtoWriter.WriteFieldHeader(318, WireType.String, writer);
			SubItemToken reqClaimGachaToken = ProtoWriter.StartSubItem(reqClaimGacha, writer);
			PersistenceSerializer.Write(reqClaimGacha, writer);
			ProtoWriter.EndSubItem(reqClaimGachaToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition reqGetClanTournamentLeaderBoardPosition = request.reqGetClanTournamentLeaderBoardPosition;
		if (reqGetClanTournamentLeaderBoardPosition != null) {
			ProtoWriter.WriteFieldHeader(319, WireType.String, writer);
			SubItemToken reqGetClanTournamentLeaderBoardPositionToken = ProtoWriter.StartSubItem(reqGetClanTournamentLeaderBoardPosition, writer);
			PersistenceSerializer.Write(reqGetClanTournamentLeaderBoardPosition, writer);
			ProtoWriter.EndSubItem(reqGetClanTournamentLeaderBoardPositionToken, writer);
		}
		global::com.torvinex.panda.proto.ReqClearPersonalPerks reqClearPersonalPerks = request.reqClearPersonalPerks;
		if (reqClearPersonalPerks != null) {
			// Nested fields can be present without the type naming them. For example, a request
			// whose type is Login is still written with this field if the property is set.
			ProtoWriter.WriteFieldHeader(320, WireType.String, writer);
			SubItemToken reqClearPersonalPerksToken = ProtoWriter.StartSubItem(reqClearPersonalPerks, writer);
			PersistenceSerializer.Write(reqClearPersonalPerks, writer);
			ProtoWriter.EndSubItem(reqClearPersonalPerksToken, writer);
		}
		global::com.torvinex.panda.proto.ReqClaimVideoAdReward reqClaimVideoAdReward = request.reqClaimVideoAdReward;
		if (reqClaimVideoAdReward != null) {
			ProtoWriter.WriteFieldHeader(321, WireType.String, writer);
			SubItemToken reqClaimVideoAdRewardToken = ProtoWriter.StartSubItem(reqClaimVideoAdReward, writer);
			PersistenceSerializer.Write(reqClaimVideoAdReward, writer);
			ProtoWriter.EndSubItem(reqClaimVideoAdRewardToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetClan reqGetClan = request.reqGetClan;
		if (reqGetClan != null) {
			// Start of the 400 range. The header for 401 is (401 << 3) | 2 = 3210, which is still
			// two varint bytes because it is below 16384.
			ProtoWriter.WriteFieldHeader(401, WireType.String, writer);
			SubItemToken reqGetClanToken = ProtoWriter.StartSubItem(reqGetClan, writer);
			PersistenceSerializer.Write(reqGetClan, writer);
			ProtoWriter.EndSubItem(reqGetClanToken, writer);
		}
		global::com.torvinex.panda.proto.ReqLeaveClan reqLeaveClan = request.reqLeaveClan;
		if (reqLeaveClan != null) {
			ProtoWriter.WriteFieldHeader(403, WireType.String, writer);
			SubItemToken reqLeaveClanToken = ProtoWriter.StartSubItem(reqLeaveClan, writer);
			PersistenceSerializer.Write(reqLeaveClan, writer);
			ProtoWriter.EndSubItem(reqLeaveClanToken, writer);
		}
		global::com.torvinex.panda.proto.ReqCreateClan reqCreateClan = request.reqCreateClan;
		if (reqCreateClan != null) {
			ProtoWriter.WriteFieldHeader(406, WireType.String, writer);
			SubItemToken reqCreateClanToken = ProtoWriter.StartSubItem(reqCreateClan, writer);
			PersistenceSerializer.Write(reqCreateClan, writer);
			ProtoWriter.EndSubItem(reqCreateClanToken, writer);
		}
		global::com.torvinex.panda.proto.ReqSearchClan reqSearchClan = request.reqSearchClan;
		if (reqSearchClan != null) {
			ProtoWriter.WriteFieldHeader(408, WireType.String, writer);
			SubItemToken reqSearchClanToken = ProtoWriter.StartSubItem(reqSearchClan, writer);
			PersistenceSerializer.Write(reqSearchClan, writer);
			ProtoWriter.EndSubItem(reqSearchClanToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetFriendClans reqGetFriendClans = request.reqGetFriendClans;
		if (reqGetFriendClans != null) {
			ProtoWriter.WriteFieldHeader(409, WireType.String, writer);
			SubItemToken reqGetFriendClansToken = ProtoWriter.StartSubItem(reqGetFriendClans, writer);
			PersistenceSerializer.Write(reqGetFriendClans, writer);
			ProtoWriter.EndSubItem(reqGetFriendClansToken, writer);
		}
		global::com.torvinex.panda.proto.ReqRecommendClan reqRecommendClan = request.reqRecommendClan;
		if (reqRecommendClan != null) {
			ProtoWriter.WriteFieldHeader(410, WireType.String, writer);
			SubItemToken reqRecommendClanToken = ProtoWriter.StartSubItem(reqRecommendClan, writer);
			PersistenceSerializer.Write(reqRecommendClan, writer);
			ProtoWriter.EndSubItem(reqRecommendClanToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDonateTroop reqDonateTroop = request.reqDonateTroop;
		if (reqDonateTroop != null) {
			ProtoWriter.WriteFieldHeader(411, WireType.String, writer);
			SubItemToken reqDonateTroopToken = ProtoWriter.StartSubItem(reqDonateTroop, writer);
			PersistenceSerializer.Write(reqDonateTroop, writer);
			ProtoWriter.EndSubItem(reqDonateTroopToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDonateWarChest reqDonateWarChest = request.reqDonateWarChest;
		if (reqDonateWarChest != null) {
			ProtoWriter.WriteFieldHeader(412, WireType.String, writer);
			SubItemToken reqDonateWarChestToken = ProtoWriter.StartSubItem(reqDonateWarChest, writer);
			PersistenceSerializer.Write(reqDonateWarChest, writer);
			ProtoWriter.EndSubItem(reqDonateWarChestToken, writer);
		}
		global::com.torvinex.panda.proto.ReqPlaceWarWeapon reqPlaceWarWeapon = request.reqPlaceWarWeapon;
		if (reqPlaceWarWeapon != null) {
			ProtoWriter.WriteFieldHeader(413, WireType.String, writer);
			SubItemToken reqPlaceWarWeaponToken = ProtoWriter.StartSubItem(reqPlaceWarWeapon, writer);
			PersistenceSerializer.Write(reqPlaceWarWeapon, writer);
			ProtoWriter.EndSubItem(reqPlaceWarWeaponToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetNodeProgress reqGetNodeProgress = request.reqGetNodeProgress;
		if (reqGetNodeProgress != null) {
			// Fields 500 and 501 are not mirrored by the type codes. The related members
			// GetNodeProgress and GetNodeWorld write 80 and 81 in the switch.
			ProtoWriter.WriteFieldHeader(500, WireType.String, writer);
			SubItemToken reqGetNodeProgressToken = ProtoWriter.StartSubItem(reqGetNodeProgress, writer);
			PersistenceSerializer.Write(reqGetNodeProgress, writer);
			ProtoWriter.EndSubItem(reqGetNodeProgressToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetNodeWorld reqGetNodeWorld = request.reqGetNodeWorld;
		if (reqGetNodeWorld != null) {
			ProtoWriter.WriteFieldHeader(501, WireType.String, writer);
			SubItemToken reqGetNodeWorldToken = ProtoWriter.StartSubItem(reqGetNodeWorld, writer);
			PersistenceSerializer.Write(reqGetNodeWorld, writer);
			ProtoWriter.EndSubItem(reqGetNodeWorldToken, writer);
		}
		global::com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt = request.reqValidateReceipt;
		if (reqValidateReceipt != null) {
			// 700 and 750 are the only fields in their ranges. Both headers, 5602 and 6002, fit in
			// two varint bytes.
			ProtoWriter.WriteFieldHeader(700, WireType.String, writer);
			SubItemToken reqValidateReceiptToken = ProtoWriter.StartSubItem(reqValidateReceipt, writer);
			PersistenceSerializer.Write(reqValidateReceipt, writer);
			ProtoWriter.EndSubItem(reqValidateReceiptToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetNewsFeed reqGetNewsFeed = request.reqGetNewsFeed;
		if (reqGetNewsFeed != null) {
			ProtoWriter.WriteFieldHeader(750, WireType.String, writer);
			SubItemToken reqGetNewsFeedToken = ProtoWriter.StartSubItem(reqGetNewsFeed, writer);
			PersistenceSerializer.Write(reqGetNewsFeed, writer);
			ProtoWriter.EndSubItem(reqGetNewsFeedToken, writer);
		}
		global::com.torvinex.panda.proto.ReqAttachFacebook reqAttachFacebook = request.reqAttachFacebook;
		if (reqAttachFacebook != null) {
			ProtoWriter.WriteFieldHeader(800, WireType.String, writer);
			SubItemToken reqAttachFacebookToken = ProtoWriter.StartSubItem(reqAttachFacebook, writer);
			PersistenceSerializer.Write(reqAttachFacebook, writer);
			ProtoWriter.EndSubItem(reqAttachFacebookToken, writer);
		}
		global::com.torvinex.panda.proto.ReqAttachGameCenter reqAttachGameCenter = request.reqAttachGameCenter;
		if (reqAttachGameCenter != null) {
			ProtoWriter.WriteFieldHeader(802, WireType.String, writer);
			SubItemToken reqAttachGameCenterToken = ProtoWriter.StartSubItem(reqAttachGameCenter, writer);
			PersistenceSerializer.Write(reqAttachGameCenter, writer);
			ProtoWriter.EndSubItem(reqAttachGameCenterToken, writer);
		}
		global::com.torvinex.panda.proto.ReqGetIdentity reqGetIdentity = request.reqGetIdentity;
		if (reqGetIdentity != null) {
			ProtoWriter.WriteFieldHeader(804, WireType.String, writer);
			SubItemToken reqGetIdentityToken = ProtoWriter.StartSubItem(reqGetIdentity, writer);
			PersistenceSerializer.Write(reqGetIdentity, writer);
			ProtoWriter.EndSubItem(reqGetIdentityToken, writer);
		}
		global::com.torvinex.panda.proto.ReqAttachDeviceCintaToken reqAttachDeviceCintaToken = request.reqAttachDeviceCintaToken;
		if (reqAttachDeviceCintaToken != null) {
			// In the 800 range the field numbers are 800, 802, 804, 806 and 807. The related type
			// codes are 200, 201, 204, 205 and 210, so the two sets cannot be derived from each
			// other.
			ProtoWriter.WriteFieldHeader(806, WireType.String, writer);
			SubItemToken reqAttachDeviceCintaTokenToken = ProtoWriter.StartSubItem(reqAttachDeviceCintaToken, writer);
			PersistenceSerializer.Write(reqAttachDeviceCintaToken, writer);
			ProtoWriter.EndSubItem(reqAttachDeviceCintaTokenToken, writer);
		}
		global::com.torvinex.panda.proto.ReqAttachGooglePlay reqAttachGooglePlay = request.reqAttachGooglePlay;
		if (reqAttachGooglePlay != null) {
			ProtoWriter.WriteFieldHeader(807, WireType.String, writer);
			SubItemToken reqAttachGooglePlayToken = ProtoWriter.StartSubItem(reqAttachGooglePlay, writer);
			PersistenceSerializer.Write(reqAttachGooglePlay, writer);
			ProtoWriter.EndSubItem(reqAttachGooglePlayToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugRemoveCloak reqDebugRemoveCloak = request.reqDebugRemoveCloak;
		if (reqDebugRemoveCloak != null) {
			// From 10001 up, (field << 3) | 2 exceeds 16383, so each debug header takes three
			// bytes. For 10001 the value is 80010, encoded as 0x8A 0xF1 0x04.
			ProtoWriter.WriteFieldHeader(10001, WireType.String, writer);
			SubItemToken reqDebugRemoveCloakToken = ProtoWriter.StartSubItem(reqDebugRemoveCloak, writer);
			PersistenceSerializer.Write(reqDebugRemoveCloak, writer);
			ProtoWriter.EndSubItem(reqDebugRemoveCloakToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugGameContent reqDebugGameContent = request.reqDebugGameContent;
		if (reqDebugGameContent != null) {
			ProtoWriter.WriteFieldHeader(10002, WireType.String, writer);
			SubItemToken reqDebugGameContentToken = ProtoWriter.StartSubItem(reqDebugGameContent, writer);
			PersistenceSerializer.Write(reqDebugGameContent, writer);
			ProtoWriter.EndSubItem(reqDebugGameContentToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugGameClock reqDebugGameClock = request.reqDebugGameClock;
		if (reqDebugGameClock != null) {
			ProtoWriter.WriteFieldHeader(10003, WireType.String, writer);
			SubItemToken reqDebugGameClockToken = ProtoWriter.StartSubItem(reqDebugGameClock, writer);
			PersistenceSerializer.Write(reqDebugGameClock, writer);
			ProtoWriter.EndSubItem(reqDebugGameClockToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugDeletePlayer reqDebugDeletePlayer = request.reqDebugDeletePlayer;
		if (reqDebugDeletePlayer != null) {
			ProtoWriter.WriteFieldHeader(10004, WireType.String, writer);
			SubItemToken reqDebugDeletePlayerToken = ProtoWriter.StartSubItem(reqDebugDeletePlayer, writer);
			PersistenceSerializer.Write(reqDebugDeletePlayer, writer);
			ProtoWriter.EndSubItem(reqDebugDeletePlayerToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugAddNotification reqDebugAddNotification = request.reqDebugAddNotification;
		if (reqDebugAddNotification != null) {
			ProtoWriter.WriteFieldHeader(10005, WireType.String, writer);
			SubItemToken reqDebugAddNotificationToken = ProtoWriter.StartSubItem(reqDebugAddNotification, writer);
			PersistenceSerializer.Write(reqDebugAddNotification, writer);
			ProtoWriter.EndSubItem(reqDebugAddNotificationToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugEndClanWar reqDebugEndClanWar = request.reqDebugEndClanWar;
		if (reqDebugEndClanWar != null) {
			ProtoWriter.WriteFieldHeader(10006, WireType.String, writer);
			SubItemToken reqDebugEndClanWarToken = ProtoWriter.StartSubItem(reqDebugEndClanWar, writer);
			PersistenceSerializer.Write(reqDebugEndClanWar, writer);
			ProtoWriter.EndSubItem(reqDebugEndClanWarToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugRemoveShield reqDebugRemoveShield = request.reqDebugRemoveShield;
		if (reqDebugRemoveShield != null) {
			ProtoWriter.WriteFieldHeader(10007, WireType.String, writer);
			SubItemToken reqDebugRemoveShieldToken = ProtoWriter.StartSubItem(reqDebugRemoveShield, writer);
			PersistenceSerializer.Write(reqDebugRemoveShield, writer);
			ProtoWriter.EndSubItem(reqDebugRemoveShieldToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugTroopRequestOverride reqDebugTroopRequestOverride = request.reqDebugTroopRequestOverride;
		if (reqDebugTroopRequestOverride != null) {
			ProtoWriter.WriteFieldHeader(10008, WireType.String, writer);
			SubItemToken reqDebugTroopRequestOverrideToken = ProtoWriter.StartSubItem(reqDebugTroopRequestOverride, writer);
			PersistenceSerializer.Write(reqDebugTroopRequestOverride, writer);
			ProtoWriter.EndSubItem(reqDebugTroopRequestOverrideToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugAddCloak reqDebugAddCloak = request.reqDebugAddCloak;
		if (reqDebugAddCloak != null) {
			ProtoWriter.WriteFieldHeader(10009, WireType.String, writer);
			SubItemToken reqDebugAddCloakToken = ProtoWriter.StartSubItem(reqDebugAddCloak, writer);
			PersistenceSerializer.Write(reqDebugAddCloak, writer);
			ProtoWriter.EndSubItem(reqDebugAddCloakToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugAttackPlayer reqDebugAttackPlayer = request.reqDebugAttackPlayer;
		if (reqDebugAttackPlayer != null) {
			ProtoWriter.WriteFieldHeader(10010, WireType.String, writer);
			SubItemToken reqDebugAttackPlayerToken = ProtoWriter.StartSubItem(reqDebugAttackPlayer, writer);
			PersistenceSerializer.Write(reqDebugAttackPlayer, writer);
			ProtoWriter.EndSubItem(reqDebugAttackPlayerToken, writer);
		}
		// The debug blocks are written whenever their properties are non-null. Nothing here
		// consults simulateProductionMode or any other field before writing them.
		global::com.torvinex.panda.proto.ReqDebugGiveBonusBundle reqDebugGiveBonusBundle = request.reqDebugGiveBonusBundle;
		if (reqDebugGiveBonusBundle != null) {
			ProtoWriter.WriteFieldHeader(10011, WireType.String, writer);
			SubItemToken reqDebugGiveBonusBundleToken = ProtoWriter.StartSubItem(reqDebugGiveBonusBundle, writer);
			PersistenceSerializer.Write(reqDebugGiveBonusBundle, writer);
			ProtoWriter.EndSubItem(reqDebugGiveBonusBundleToken, writer);
		}
		global::com.torvinex.panda.proto.ReqDebugStartClanWar reqDebugStartClanWar = request.reqDebugStartClanWar;
		if (reqDebugStartClanWar != null) {
			ProtoWriter.WriteFieldHeader(10012, WireType.String, writer);
			SubItemToken reqDebugStartClanWarToken = ProtoWriter.StartSubItem(reqDebugStartClanWar, writer);
			PersistenceSerializer.Write(reqDebugStartClanWar, writer);
			// After the final EndSubItem every sub-item opened in this method is closed, so only
			// top-level data follows.
			ProtoWriter.EndSubItem(reqDebugStartClanWarToken, writer);
		}
		// Runs after every known field so that unrecognised fields kept from an earlier
		// deserialization of this request are written back out. Data this serializer does not
		// model thus survives a read-and-write round trip. If nothing is stored, it adds no bytes.
		ProtoWriter.AppendExtensionData(request, writer);
	}
}

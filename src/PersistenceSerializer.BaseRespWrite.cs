/*
 * Serializes a BaseResp response object into the protocol-buffer wire format through a
 * protobuf-net ProtoWriter. The single Write method walks the fields in ascending field-number
 * order. It writes the scalar header fields id, type, status, errorCode, errorMessage and shard,
 * two repeated lists, and then a long run of optional nested response payloads. Each nested
 * payload is framed by StartSubItem and EndSubItem around a call to another Write overload of this
 * partial class, so data flows depth-first into the sub-message writers. Enum values are checked
 * against explicit allowed-value lists, most zero or empty scalars are left off the wire, and any
 * extension data the object carries is appended last.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes only the body of one BaseResp and opens no length frame of its own, so a caller that
    /// nests a BaseResp inside another message must supply StartSubItem and EndSubItem around this
    /// call, as this method does for its own sub-messages below. Fields that have a value are
    /// emitted as a header followed by a payload, in the order of the blocks here.
    /// </summary>
    private static void Write(BaseResp obj, ProtoWriter destination)
    {
        // Only an instance whose runtime type is exactly BaseResp passes this check; a derived
        // type is handed to ThrowUnexpectedSubtype, because the code below writes only BaseResp's
        // own fields. A null obj fails earlier still, with a NullReferenceException from GetType,
        // before any byte is written.
        if (obj.GetType() != typeof(BaseResp))
            ThrowUnexpectedSubtype(typeof(BaseResp), obj.GetType());
        var real = obj;
        {   // .id
            // id has no default check, so it is written on every call, even when it is zero: an id
            // of 0 costs two bytes, the tag 0x08 and the value 0x00. A negative id is encoded by
            // WriteInt32 as a ten-byte varint, as protobuf does for negative int32 values.
            var val = real.id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, destination);
            ProtoWriter.WriteInt32(val, destination);
        }
        {   // .type
            var val = real.type;
            // The field 2 header goes out before the value is validated, so an unlisted type
            // raises ThrowEnumException after the tag byte 0x10 is already in destination. Unlike
            // status, zero is not skipped here: type 0 is accepted and written as 10 00.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, destination);
            switch ((int)val)
            {
                // The accepted values form an explicit allow-list with gaps; a value inside a gap,
                // such as 8 or 42, falls to the default branch even though its neighbours are
                // valid.
                case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7:
                case 31: case 32: case 33: case 34: case 35: case 36: case 37: case 38: case 39: case 40: case 41:
                case 43: case 46:
                case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57: case 58:
                case 60:
                case 80: case 81: case 82: case 83: case 85: case 86: case 87: case 90: case 100:
                case 200: case 201: case 204: case 205: case 210:
                case 10001: case 10002: case 10003: case 10004: case 10005: case 10006:
                case 10007: case 10008: case 10009: case 10010: case 10011: case 10012:
                case 10100:
                    // The integer is written unchanged, so the wire value equals the enum's
                    // numeric value; for example 10100 is split into the low seven bits 116, sent
                    // as F4 with the continuation bit set, and the remaining 78, sent as 4E.
                    ProtoWriter.WriteInt32((int)val, destination);
                    break;
                default:
                    // Any value outside the list lands here; ThrowEnumException raises an
                    // exception for the bad value, so nothing after this field is written for the
                    // object.
                    ProtoWriter.ThrowEnumException(destination, val); break;
            }
        }
        {   // .status (OK = 200, BadRequest = 403, NotFound = 404, ...)
            var val = real.status;
            // A status of 0 is omitted entirely, following the protobuf rule that a missing enum
            // field reads back as its zero default, so no bytes are spent on it.
            if ((int)val != 0)
            {
                // Field 3 uses the tag byte 0x18. As with type, the header is written before the
                // switch below validates the value.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, destination);
                // Each case writes a literal that matches the numeric value of its enum member, so
                // these literals have to stay in step with ReqRepStatus if its values change.
                switch (val)
                {
                    case ReqRepStatus.UnknownReqRepStatus: // case == 0
                        ProtoWriter.WriteInt32(0, destination);
                        break;
                    case ReqRepStatus.OK: // case == 200
                        ProtoWriter.WriteInt32(200, destination);
                        break;
                    case ReqRepStatus.FORBIDDEN: // case == 403
                        // For example, 403 splits into the low seven bits 19, sent as 0x93 with
                        // the continuation bit set, and the remaining 3, sent as 0x03, so the
                        // whole field is the three bytes 18 93 03.
                        ProtoWriter.WriteInt32(403, destination);
                        break;
                    case ReqRepStatus.NOT_FOUND: // case == 404
                        ProtoWriter.WriteInt32(404, destination);
                        break;
                    case ReqRepStatus.TIMEOUT: // case == 405
                        ProtoWriter.WriteInt32(405, destination);
                        break;
                    case ReqRepStatus.WRONG_LOGIN_VERSION: // case == 406
                        ProtoWriter.WriteInt32(406, destination);
                        break;
                    case ReqRepStatus.RELOAD: // case == 409
                        ProtoWriter.WriteInt32(409, destination);
                        break;
                    case ReqRepStatus.CONTENT_VERSION_RELOAD: // case == 410
                        ProtoWriter.WriteInt32(410, destination);
                        break;
                    case ReqRepStatus.UNDER_ATTACK: // case == 411
                        ProtoWriter.WriteInt32(411, destination);
                        break;
                    case ReqRepStatus.ERROR: // case == 500
                        ProtoWriter.WriteInt32(500, destination);
                        break;
                    case ReqRepStatus.OUT_OF_SYNC: // case == 501
                        ProtoWriter.WriteInt32(501, destination);
                        break;
                    case ReqRepStatus.FEATURE_UNAVAILABLE: // case == 503
                        ProtoWriter.WriteInt32(503, destination);
                        break;
                    default:
                        // A status integer absent from the cases above, such as 402 or 502, raises
                        // the enum exception with the field 3 header already in destination.
                        ProtoWriter.ThrowEnumException(destination, val); break;
                }
            }
        }
        {   // .errorCode
            var val = real.errorCode;
            // errorCode is a plain int, not an enum, so any nonzero value, including a negative
            // one, is written without further checks; zero is skipped and reads back as 0.
            if (val != (int)0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, destination);
                ProtoWriter.WriteInt32(val, destination);
            }
        }
        {   // .errorMessage
            var val = real.errorMessage;
            // Null and the empty string are both treated as absent, so a reader cannot tell them
            // apart. A non-empty message goes out as tag 0x2A, a varint byte length and the UTF-8
            // bytes.
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, destination);
                ProtoWriter.WriteString(val, destination);
            }
        }
        // Null means that no sub-message is written. A non-null object whose own fields are all
        // default still produces the field 6 header and a zero length, so its presence survives on
        // the wire.
        if (real.notifications != null)
        {   // .notifications
            var val = real.notifications;
            ProtoWriter.WriteFieldHeader(6, WireType.String, destination);
            // StartSubItem returns a token that must be handed back to EndSubItem after the nested
            // Write; together the pair produces the length-delimited framing of the nested
            // message.
            var tok = ProtoWriter.StartSubItem(val, destination);
            // Overload resolution on the static type of val picks the Write for that message type,
            // so the nested serializer is chosen at compile time, not by the object's runtime
            // type.
            Write(val, destination);
            // EndSubItem closes the frame opened just above. Frames opened by the nested Write
            // must all be closed before this one, so each Start and End pair stays balanced in
            // nesting order.
            ProtoWriter.EndSubItem(tok, destination);
        }
        // A null list writes nothing, and so does an empty one, so the two cannot be told apart on
        // the wire.
        if (real.unavailableFeatures != null)
        {   // .unavailableFeatures (TrophyChange = 1, ClanTournament = 2, ...)
            var vals = real.unavailableFeatures;
            // Entries are written one by one, each with its own field 7 header, rather than as one
            // packed block, and duplicates and order are kept. For example, PVP followed by
            // LEAGUES produces 38 01 38 0E.
            foreach (var val in vals)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, destination);
                // Only the values 0 through 15 are accepted. UNKNOWN_FEATURE, 0, is written like
                // any other entry, because elements of a repeated field have no default skipping.
                switch (val)
                {
                    case Features.UNKNOWN_FEATURE: // case == 0
                        ProtoWriter.WriteInt32(0, destination);
                        break;
                    case Features.PVP: // case == 1
                        ProtoWriter.WriteInt32(1, destination);
                        break;
                    case Features.LEADERBOARD: // case == 2
                        ProtoWriter.WriteInt32(2, destination);
                        break;
                    case Features.CLAN_LEADERBOARD: // case == 3
                        ProtoWriter.WriteInt32(3, destination);
                        break;
                    case Features.CLAN_WAR: // case == 4
                        ProtoWriter.WriteInt32(4, destination);
                        break;
                    case Features.CLAN_SEARCH: // case == 5
                        ProtoWriter.WriteInt32(5, destination);
                        break;
                    case Features.CLAN_RECOMMENDATION: // case == 6
                        ProtoWriter.WriteInt32(6, destination);
                        break;
                    case Features.CLAN_WAR_CONTRIBUTION: // case == 7
                        ProtoWriter.WriteInt32(7, destination);
                        break;
                    case Features.CONTEST_LEADERBOARD: // case == 8
                        ProtoWriter.WriteInt32(8, destination);
                        break;
                    case Features.HALL_OF_FAME: // case == 9
                        ProtoWriter.WriteInt32(9, destination);
                        break;
                    case Features.VIRAL_OFFERS: // case == 10
                        ProtoWriter.WriteInt32(10, destination);
                        break;
                    case Features.TOURNAMENT_REWARD: // case == 11
                        ProtoWriter.WriteInt32(11, destination);
                        break;
                    case Features.TOURNAMENT_ENROLL: // case == 12
                        ProtoWriter.WriteInt32(12, destination);
                        break;
                    case Features.TAPJOY: // case == 13
                        ProtoWriter.WriteInt32(13, destination);
                        break;
                    case Features.LEAGUES: // case == 14
                        ProtoWriter.WriteInt32(14, destination);
                        break;
                    case Features.SYNC_PLAYER_CASTLE_LEVEL_WITH_CLAN: // case == 15
                        ProtoWriter.WriteInt32(15, destination);
                        break;
                    default:
                        // One bad entry stops the write partway through the list: the entries
                        // before it, and the field 7 header for the bad entry itself, are already
                        // in destination.
                        ProtoWriter.ThrowEnumException(destination, val); break;
                }
            }
        }
        {   // .shard
            var val = real.shard;
            // shard follows the same zero-skipping rule as errorCode: 0 leaves no bytes, and any
            // other int becomes the tag 0x40 plus its varint.
            if (val != (int)0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, destination);
                ProtoWriter.WriteInt32(val, destination);
            }
        }
        if (real.featuresUnderMaintenance != null)
        {   // .featuresUnderMaintenance
            var vals = real.featuresUnderMaintenance;
            // Each string gets its own field 9 header, tag 0x4A. Unlike errorMessage, empty
            // strings in the list are not filtered and are written as zero-length fields.
            foreach (var val in vals)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, destination);
                ProtoWriter.WriteString(val, destination);
            }
        }
        // From here on, every payload is an optional nested message guarded only by a null check.
        // The code writes every one that is set, so nothing in this method limits a response to a
        // single payload.
        if (real.respAuditChange != null)
        {   // .respAuditChange
            var val = real.respAuditChange;
            // Field 101 with wire type 2 gives the tag value 101 * 8 + 2 = 810, which needs two
            // varint bytes, AA 06. Every field from here on has a tag of at least two bytes.
            ProtoWriter.WriteFieldHeader(101, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respLogin != null)
        {   // .respLogin
            var val = real.respLogin;
            ProtoWriter.WriteFieldHeader(102, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respSyncProfile != null)
        {   // .respSyncProfile
            var val = real.respSyncProfile;
            ProtoWriter.WriteFieldHeader(103, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetProfile != null)
        {   // .respGetProfile
            var val = real.respGetProfile;
            ProtoWriter.WriteFieldHeader(104, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetNotifications != null)
        {   // .respGetNotifications
            var val = real.respGetNotifications;
            ProtoWriter.WriteFieldHeader(105, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respSaveFullName != null)
        {   // .respSaveFullName
            var val = real.respSaveFullName;
            // Field numbers jump from 105 to 110. The blocks are kept sorted so the output stays
            // in canonical ascending order, although a protobuf reader accepts fields in any
            // order.
            ProtoWriter.WriteFieldHeader(110, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respSetLocaleConfig != null)
        {   // .respSetLocaleConfig
            var val = real.respSetLocaleConfig;
            ProtoWriter.WriteFieldHeader(111, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        // As with every nested payload, an exception from the inner Write propagates out through
        // this method, leaving destination with the fields already emitted and this sub-item frame
        // still open.
        if (real.respAllInOneLogin != null)
        {   // .respAllInOneLogin
            var val = real.respAllInOneLogin;
            ProtoWriter.WriteFieldHeader(112, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        // A new group of field numbers starts at 301 and runs to 321 without gaps, each written in
        // turn when its payload is non-null.
        if (real.respPlayersToAttack != null)
        {   // .respPlayersToAttack
            var val = real.respPlayersToAttack;
            ProtoWriter.WriteFieldHeader(301, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetLeaderboard != null)
        {   // .respGetLeaderboard
            var val = real.respGetLeaderboard;
            ProtoWriter.WriteFieldHeader(302, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetClanLeaderboard != null)
        {   // .respGetClanLeaderboard
            var val = real.respGetClanLeaderboard;
            ProtoWriter.WriteFieldHeader(303, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respAttackPlayer != null)
        {   // .respAttackPlayer
            var val = real.respAttackPlayer;
            ProtoWriter.WriteFieldHeader(304, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetFriends != null)
        {   // .respGetFriends
            var val = real.respGetFriends;
            ProtoWriter.WriteFieldHeader(305, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetClidesByFacebook != null)
        {   // .respGetClidesByFacebook
            var val = real.respGetClidesByFacebook;
            ProtoWriter.WriteFieldHeader(306, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetBattleReplay != null)
        {   // .respGetBattleReplay
            var val = real.respGetBattleReplay;
            ProtoWriter.WriteFieldHeader(307, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetContestLeaderboard != null)
        {   // .respGetContestLeaderboard
            var val = real.respGetContestLeaderboard;
            ProtoWriter.WriteFieldHeader(308, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respEnrollContest != null)
        {   // .respEnrollContest
            var val = real.respEnrollContest;
            ProtoWriter.WriteFieldHeader(309, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respEnrollTournament != null)
        {   // .respEnrollTournament
            var val = real.respEnrollTournament;
            ProtoWriter.WriteFieldHeader(310, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetTournamentRoom != null)
        {   // .respGetTournamentRoom
            var val = real.respGetTournamentRoom;
            ProtoWriter.WriteFieldHeader(311, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetTournamentLeaderboard != null)
        {   // .respGetTournamentLeaderboard
            var val = real.respGetTournamentLeaderboard;
            ProtoWriter.WriteFieldHeader(312, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetTerritoryWarLeaderboard != null)
        {   // .respGetTerritoryWarLeaderboard
            var val = real.respGetTerritoryWarLeaderboard;
            ProtoWriter.WriteFieldHeader(313, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetTerritoryWarNodes != null)
        {   // .respGetTerritoryWarNodes
            var val = real.respGetTerritoryWarNodes;
            ProtoWriter.WriteFieldHeader(314, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetLeagueRoom != null)
        {   // .respGetLeagueRoom
            var val = real.respGetLeagueRoom;
            ProtoWriter.WriteFieldHeader(315, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respEnrollLeague != null)
        {   // .respEnrollLeague
            var val = real.respEnrollLeague;
            ProtoWriter.WriteFieldHeader(316, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetClanTournamentLeaderboard != null)
        {   // .respGetClanTournamentLeaderboard
            var val = real.respGetClanTournamentLeaderboard;
            ProtoWriter.WriteFieldHeader(317, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respClaimGacha != null)
        {   // .respClaimGacha
            var val = real.respClaimGacha;
            ProtoWriter.WriteFieldHeader(318, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetClanTournamentLeaderBoardPosition != null)
        {   // .respGetClanTournamentLeaderBoardPosition
            var val = real.respGetClanTournamentLeaderBoardPosition;
            ProtoWriter.WriteFieldHeader(319, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respClearPersonalPerks != null)
        {   // .respClearPersonalPerks
            var val = real.respClearPersonalPerks;
            ProtoWriter.WriteFieldHeader(320, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respClaimVideoAdReward != null)
        {   // .respClaimVideoAdReward
            var val = real.respClaimVideoAdReward;
            ProtoWriter.WriteFieldHeader(321, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        // The 400 group is sparse: only 401, 403, 406 and 408 to 413 are written, so the numbers
        // in between never come from this method.
        if (real.respGetClan != null)
        {   // .respGetClan
            var val = real.respGetClan;
            ProtoWriter.WriteFieldHeader(401, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respLeaveClan != null)
        {   // .respLeaveClan
            var val = real.respLeaveClan;
            ProtoWriter.WriteFieldHeader(403, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respCreateClan != null)
        {   // .respCreateClan
            var val = real.respCreateClan;
            ProtoWriter.WriteFieldHeader(406, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respSearchClan != null)
        {   // .respSearchClan
            var val = real.respSearchClan;
            ProtoWriter.WriteFieldHeader(408, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetFriendClans != null)
        {   // .respGetFriendClans
            var val = real.respGetFriendClans;
            ProtoWriter.WriteFieldHeader(409, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respRecommendClan != null)
        {   // .respRecommendClan
            var val = real.respRecommendClan;
            ProtoWriter.WriteFieldHeader(410, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respDonateTroop != null)
        {   // .respDonateTroop
            var val = real.respDonateTroop;
            ProtoWriter.WriteFieldHeader(411, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respDonateWarChest != null)
        {   // .respDonateWarChest
            var val = real.respDonateWarChest;
            ProtoWriter.WriteFieldHeader(412, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respPlaceWarWeapon != null)
        {   // .respPlaceWarWeapon
            var val = real.respPlaceWarWeapon;
            ProtoWriter.WriteFieldHeader(413, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        // The field numbers 500 and 501 here are message tags and have no tie to the status values
        // of the same size written in field 3.
        if (real.respGetNodeProgress != null)
        {   // .respGetNodeProgress
            var val = real.respGetNodeProgress;
            ProtoWriter.WriteFieldHeader(500, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetNodeWorld != null)
        {   // .respGetNodeWorld
            var val = real.respGetNodeWorld;
            ProtoWriter.WriteFieldHeader(501, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respValidateReceipt != null)
        {   // .respValidateReceipt
            var val = real.respValidateReceipt;
            ProtoWriter.WriteFieldHeader(700, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetNewsFeed != null)
        {   // .respGetNewsFeed
            var val = real.respGetNewsFeed;
            ProtoWriter.WriteFieldHeader(750, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respAttachFacebook != null)
        {   // .respAttachFacebook
            var val = real.respAttachFacebook;
            ProtoWriter.WriteFieldHeader(800, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respAttachGameCenter != null)
        {   // .respAttachGameCenter
            var val = real.respAttachGameCenter;
            ProtoWriter.WriteFieldHeader(802, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respGetIdentity != null)
        {   // .respGetIdentity
            var val = real.respGetIdentity;
            ProtoWriter.WriteFieldHeader(804, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respAttachDeviceCintaToken != null)
        {   // .respAttachDeviceCintaToken
            var val = real.respAttachDeviceCintaToken;
            ProtoWriter.WriteFieldHeader(806, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respAttachGooglePlay != null)
        {   // .respAttachGooglePlay
            var val = real.respAttachGooglePlay;
            ProtoWriter.WriteFieldHeader(807, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respDebugGameContent != null)
        {   // .respDebugGameContent
            var val = real.respDebugGameContent;
            // Field 10002 needs a three-byte tag: 10002 * 8 + 2 = 80018, which is above the
            // two-byte varint limit of 16383 and encodes as 92 F1 04.
            ProtoWriter.WriteFieldHeader(10002, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        // The payload fields from 10002 up are sparse: only 10002, 10005, 10006, 10011 and 10012
        // are written.
        if (real.respDebugAddNotification != null)
        {   // .respDebugAddNotification
            var val = real.respDebugAddNotification;
            ProtoWriter.WriteFieldHeader(10005, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respDebugAttackPlayer != null)
        {   // .respDebugAttackPlayer
            var val = real.respDebugAttackPlayer;
            ProtoWriter.WriteFieldHeader(10006, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respDebugGiveBonusBundle != null)
        {   // .respDebugGiveBonusBundle
            var val = real.respDebugGiveBonusBundle;
            ProtoWriter.WriteFieldHeader(10011, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        if (real.respDebugStartClanWar != null)
        {   // .respDebugStartClanWar
            var val = real.respDebugStartClanWar;
            // 10012 is the highest field number this method writes itself; anything beyond it can
            // come only from the extension data below.
            ProtoWriter.WriteFieldHeader(10012, WireType.String, destination);
            var tok = ProtoWriter.StartSubItem(val, destination);
            Write(val, destination);
            ProtoWriter.EndSubItem(tok, destination);
        }
        // Any extension data the object carries, which in protobuf-net means the unknown fields
        // kept through IExtensible when it was read, is written after all known fields, so it
        // survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(real, destination);
    }
}

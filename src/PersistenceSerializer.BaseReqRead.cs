/*
 * Reads one BaseReq message from a protobuf-net ProtoReader, either merging into an instance
 * passed in or creating one when the first field arrives. Each field header number picks a case.
 * Scalar fields are read directly. Field 2 is checked against a fixed set of enum values. String
 * fields are assigned only when non-null. Every nested request message is read by a recursive call
 * to another Read overload, framed by StartSubItem and EndSubItem. Unrecognised field numbers go
 * to the object's extension data, and an input with no fields still yields a fresh BaseReq.
 */
using com.torvinex.panda.proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {

    /// <summary>
    /// Merge semantics: when obj is non-null, only the fields present in the input are overwritten
    /// and all others keep their current values. When obj is null, a new BaseReq is built, so the
    /// caller must use the return value rather than the argument. Because the method is private
    /// static, only code inside PersistenceSerializer can call it. Each nested case calls a sibling
    /// Read overload chosen by argument type, passing that overload the same reader.
    /// </summary>
    private static BaseReq Read(BaseReq obj, ProtoReader source) {
        // Holds the field number of the current tag; the wire type that came with it is kept by
        // the reader and used by the typed Read calls below.
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the stream or at the end of the
        // sub-item boundary the caller opened, which ends the loop. A field that appears twice is
        // simply handled twice, so for scalars and strings the last occurrence wins.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            // Creation is deferred to the first field so that an existing instance passed by the
            // caller is reused. The null check runs on every iteration but can only succeed once,
            // since obj stays non-null afterwards.
            if (obj == null) {
                obj = new BaseReq();
                // Registers the new instance with the reader immediately after construction and
                // before any field is read into it, so the reader knows about the object while its
                // fields are still being filled.
                ProtoReader.NoteObject(obj, source);
            }
            // Any field number without a case, including the numbers skipped between the listed
            // ones, falls through to the default branch and is kept as extension data instead of
            // being dropped.
            switch (fieldNumber) {
                case 1:
                    // Field 1 is read as a 32-bit integer and overwrites any earlier id without
                    // further checks.
                    obj.id = source.ReadInt32();
                    break;
                // Braces give this case its own scope so rawType does not clash with locals in
                // other cases.
                case 2: {
                    // The raw integer is read first and only cast after it passes the membership
                    // test below, so an arbitrary number cannot be stored in the type field
                    // through this path.
                    int rawType = source.ReadInt32();
                    switch (rawType) {
                        // Only the listed values are accepted and cast to ReqRepType. For example,
                        // a raw value of 43 matches a case label and is stored, while 42 or 44
                        // matches none, reaches the default branch and raises an enum exception.
                        // Ranges in the list are not contiguous, so a neighbouring number is not
                        // automatically valid.
                        case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7:
                        case 31: case 32: case 33: case 34: case 35: case 36: case 37: case 38: case 39: case 40: case 41:
                        case 43: case 46:
                        case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57: case 58:
                        case 60:
                        case 80: case 81: case 82: case 83: case 85: case 86: case 87:
                        case 90: case 100:
                        case 200: case 201: case 204: case 205: case 210:
                        case 10001: case 10002: case 10003: case 10004: case 10005: case 10006:
                        case 10007: case 10008: case 10009: case 10010: case 10011: case 10012:
                        case 10100:
                            // The cast is safe to keep as a plain numeric conversion because every
                            // value reaching it has just matched an explicit label.
                            obj.type = (ReqRepType)rawType;
                            break;
                        default:
                            // ThrowEnumException raises an exception, so an unlisted type value
                            // aborts the whole read. Any fields already assigned to obj before
                            // this point remain set on that instance.
                            source.ThrowEnumException(typeof(ReqRepType), rawType);
                            break;
                    }
                    break;
                }
                case 3: {
                    // Strings are read as length-prefixed text. The null check means
                    // obj.authenticationTicket keeps whatever value it had unless the reader
                    // actually produced a string.
                    string value = source.ReadString();
                    if (value != null) {
                        obj.authenticationTicket = value;
                    }
                    break;
                }
                case 4: {
                    // Same pattern as field 3: an existing contentVersion is kept unless a
                    // non-null string is read.
                    string value = source.ReadString();
                    if (value != null) {
                        obj.contentVersion = value;
                    }
                    break;
                }
                case 5:
                    // Read as a signed 64-bit integer and stored unchanged; no unit conversion
                    // happens here.
                    obj.lastLoginTime = source.ReadInt64();
                    break;
                case 6:
                    // A boolean field on the wire is a varint, which ReadBoolean turns into true
                    // or false.
                    obj.simulateProductionMode = source.ReadBoolean();
                    break;
                case 7: {
                    string value = source.ReadString();
                    if (value != null) {
                        // Same non-null guard as the other string fields, so appVersion is
                        // replaced only by a real value.
                        obj.appVersion = value;
                    }
                    break;
                }
                // Field numbers 8, 9 and 10 have no case, so a tag with one of those numbers lands
                // in default and becomes extension data. Field 11 is read as a signed 64-bit value
                // like field 5.
                case 11:
                    obj.timestamp = source.ReadInt64();
                    break;
                case 12: {
                    string value = source.ReadString();
                    if (value != null) {
                        // deviceUUID follows the same keep-unless-non-null rule as the other
                        // strings.
                        obj.deviceUUID = value;
                    }
                    break;
                }
                case 13:
                    // Another 64-bit integer, stored as read, with no relation enforced between it
                    // and timestamp.
                    obj.contentTimestamp = source.ReadInt64();
                    break;
                case 14: {
                    string value = source.ReadString();
                    if (value != null) {
                        // lastGlobalChatId is carried as a string, not a number, so it is guarded
                        // like the other text fields.
                        obj.lastGlobalChatId = value;
                    }
                    break;
                }
                // All nested message cases from here on follow the same four steps. StartSubItem
                // reads the length prefix and limits the reader to that many bytes. The nested
                // Read consumes fields until that limit. EndSubItem checks the position and
                // restores the outer limit. Skipping either call would let the nested reader run
                // past its own message or leave the outer loop reading from the wrong position.
                case 101: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The current obj.reqAuditChange is passed in, so a second occurrence of field
                    // 101 merges into the same nested instance instead of replacing it.
                    ReqAuditChange value = Read(obj.reqAuditChange, source);
                    ProtoReader.EndSubItem(token, source);
                    // The assignment runs only for a non-null result, so an existing nested object
                    // is never cleared to null by this case.
                    if (value != null) {
                        obj.reqAuditChange = value;
                    }
                    break;
                }
                case 102: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Login data is handled exactly like the other nested requests: merged into
                    // the existing reqLogin when one is already set.
                    ReqLogin value = Read(obj.reqLogin, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqLogin = value;
                    }
                    break;
                }
                case 103: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field numbers 106 and 107 have no case and fall to default, so they end up
                    // as extension data.
                    ReqSyncProfile value = Read(obj.reqSyncProfile, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqSyncProfile = value;
                    }
                    break;
                }
                case 104: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetProfile value = Read(obj.reqGetProfile, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetProfile = value;
                    }
                    break;
                }
                case 105: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetNotifications value = Read(obj.reqGetNotifications, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetNotifications = value;
                    }
                    break;
                }
                case 108: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetFriends value = Read(obj.reqGetFriends, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetFriends = value;
                    }
                    break;
                }
                case 109: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The overload chosen here is resolved by the static type of
                    // obj.reqGetClidesByFacebook, so the field type and the overload must stay in
                    // step.
                    ReqGetClidesByFacebook value = Read(obj.reqGetClidesByFacebook, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetClidesByFacebook = value;
                    }
                    break;
                }
                case 110: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqSaveFullName value = Read(obj.reqSaveFullName, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqSaveFullName = value;
                    }
                    break;
                }
                case 111: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqSetLocaleConfig value = Read(obj.reqSetLocaleConfig, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqSetLocaleConfig = value;
                    }
                    break;
                }
                case 112: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field 112 is the last case in the 100 range. The switch then jumps to 301,
                    // so any other field number in between becomes extension data.
                    ReqAllInOneLogin value = Read(obj.reqAllInOneLogin, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqAllInOneLogin = value;
                    }
                    break;
                }
                case 301: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Start of the 300-range cases. Numbers 306 and 307 are absent, so those tags
                    // are preserved as extension data rather than parsed.
                    ReqPlayersToAttack value = Read(obj.reqPlayersToAttack, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqPlayersToAttack = value;
                    }
                    break;
                }
                case 302: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetLeaderboard value = Read(obj.reqGetLeaderboard, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetLeaderboard = value;
                    }
                    break;
                }
                case 303: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetClanLeaderboard value = Read(obj.reqGetClanLeaderboard, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetClanLeaderboard = value;
                    }
                    break;
                }
                case 304: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqAttackPlayer value = Read(obj.reqAttackPlayer, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqAttackPlayer = value;
                    }
                    break;
                }
                case 305: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetBattleReplay value = Read(obj.reqGetBattleReplay, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetBattleReplay = value;
                    }
                    break;
                }
                case 308: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field 308 follows directly after 305 in this switch because 306 and 307 have
                    // no case.
                    ReqGetContestLeaderboard value = Read(obj.reqGetContestLeaderboard, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetContestLeaderboard = value;
                    }
                    break;
                }
                case 309: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqEnrollContest value = Read(obj.reqEnrollContest, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqEnrollContest = value;
                    }
                    break;
                }
                case 310: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqEnrollTournament value = Read(obj.reqEnrollTournament, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqEnrollTournament = value;
                    }
                    break;
                }
                case 311: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetTournamentRoom value = Read(obj.reqGetTournamentRoom, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetTournamentRoom = value;
                    }
                    break;
                }
                case 312: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetTournamentLeaderboard value = Read(obj.reqGetTournamentLeaderboard, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetTournamentLeaderboard = value;
                    }
                    break;
                }
                case 313: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetTerritoryWarLeaderboard value = Read(obj.reqGetTerritoryWarLeaderboard, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetTerritoryWarLeaderboard = value;
                    }
                    break;
                }
                case 314: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetTerritoryWarNodes value = Read(obj.reqGetTerritoryWarNodes, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetTerritoryWarNodes = value;
                    }
                    break;
                }
                case 315: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetLeagueRoom value = Read(obj.reqGetLeagueRoom, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetLeagueRoom = value;
                    }
                    break;
                }
                case 316: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqEnrollLeague value = Read(obj.reqEnrollLeague, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqEnrollLeague = value;
                    }
                    break;
                }
                case 317: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetClanTournamentLeaderboard value = Read(obj.reqGetClanTournamentLeaderboard, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetClanTournamentLeaderboard = value;
                    }
                    break;
                }
                case 318: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Same framing as every nested case: the sub-item token must be closed with
                    // EndSubItem before the result is stored.
                    ReqClaimGacha value = Read(obj.reqClaimGacha, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqClaimGacha = value;
                    }
                    break;
                }
                case 319: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetClanTournamentLeaderBoardPosition value = Read(obj.reqGetClanTournamentLeaderBoardPosition, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetClanTournamentLeaderBoardPosition = value;
                    }
                    break;
                }
                case 320: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqClearPersonalPerks value = Read(obj.reqClearPersonalPerks, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqClearPersonalPerks = value;
                    }
                    break;
                }
                case 321: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field 321 is the highest number handled in the 300 range.
                    ReqClaimVideoAdReward value = Read(obj.reqClaimVideoAdReward, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqClaimVideoAdReward = value;
                    }
                    break;
                }
                case 401: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Start of the 400-range cases. Numbers 402, 404, 405 and 407 have no case and
                    // are kept as extension data.
                    ReqGetClan value = Read(obj.reqGetClan, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetClan = value;
                    }
                    break;
                }
                case 403: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqLeaveClan value = Read(obj.reqLeaveClan, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqLeaveClan = value;
                    }
                    break;
                }
                case 406: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqCreateClan value = Read(obj.reqCreateClan, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqCreateClan = value;
                    }
                    break;
                }
                case 408: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqSearchClan value = Read(obj.reqSearchClan, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqSearchClan = value;
                    }
                    break;
                }
                case 409: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetFriendClans value = Read(obj.reqGetFriendClans, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetFriendClans = value;
                    }
                    break;
                }
                case 410: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqRecommendClan value = Read(obj.reqRecommendClan, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqRecommendClan = value;
                    }
                    break;
                }
                case 411: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Fields 411 to 413 are consecutive cases, each reading its own nested message
                    // type.
                    ReqDonateTroop value = Read(obj.reqDonateTroop, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDonateTroop = value;
                    }
                    break;
                }
                case 412: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDonateWarChest value = Read(obj.reqDonateWarChest, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDonateWarChest = value;
                    }
                    break;
                }
                case 413: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqPlaceWarWeapon value = Read(obj.reqPlaceWarWeapon, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqPlaceWarWeapon = value;
                    }
                    break;
                }
                case 500: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Fields 500 and 501 are the only cases in the 500 range.
                    ReqGetNodeProgress value = Read(obj.reqGetNodeProgress, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetNodeProgress = value;
                    }
                    break;
                }
                case 501: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetNodeWorld value = Read(obj.reqGetNodeWorld, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetNodeWorld = value;
                    }
                    break;
                }
                case 700: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field 700 stands alone in its range. Its nested message is merged into any
                    // existing reqValidateReceipt in the same way as the other cases.
                    ReqValidateReceipt value = Read(obj.reqValidateReceipt, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqValidateReceipt = value;
                    }
                    break;
                }
                case 750: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field 750 is likewise the only handled number between 700 and 800.
                    ReqGetNewsFeed value = Read(obj.reqGetNewsFeed, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetNewsFeed = value;
                    }
                    break;
                }
                case 800: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Start of the 800-range cases. Numbers 801, 803 and 805 have no case and go
                    // to default.
                    ReqAttachFacebook value = Read(obj.reqAttachFacebook, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqAttachFacebook = value;
                    }
                    break;
                }
                case 802: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqAttachGameCenter value = Read(obj.reqAttachGameCenter, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqAttachGameCenter = value;
                    }
                    break;
                }
                case 804: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqGetIdentity value = Read(obj.reqGetIdentity, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqGetIdentity = value;
                    }
                    break;
                }
                case 806: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqAttachDeviceCintaToken value = Read(obj.reqAttachDeviceCintaToken, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqAttachDeviceCintaToken = value;
                    }
                    break;
                }
                case 807: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field 807 is the last case before the jump to 10001.
                    ReqAttachGooglePlay value = Read(obj.reqAttachGooglePlay, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqAttachGooglePlay = value;
                    }
                    break;
                }
                case 10001: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Fields 10001 to 10012 are handled as nested messages. This switch on field
                    // numbers is separate from the switch on the type value inside field 2, even
                    // though some of the same numbers appear in both.
                    ReqDebugRemoveCloak value = Read(obj.reqDebugRemoveCloak, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugRemoveCloak = value;
                    }
                    break;
                }
                case 10002: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugGameContent value = Read(obj.reqDebugGameContent, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugGameContent = value;
                    }
                    break;
                }
                case 10003: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugGameClock value = Read(obj.reqDebugGameClock, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugGameClock = value;
                    }
                    break;
                }
                case 10004: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugDeletePlayer value = Read(obj.reqDebugDeletePlayer, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugDeletePlayer = value;
                    }
                    break;
                }
                case 10005: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugAddNotification value = Read(obj.reqDebugAddNotification, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugAddNotification = value;
                    }
                    break;
                }
                case 10006: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Each of these cases creates or merges only its own property. Sending several
                    // of them in one message fills several properties of the same BaseReq.
                    ReqDebugEndClanWar value = Read(obj.reqDebugEndClanWar, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugEndClanWar = value;
                    }
                    break;
                }
                case 10007: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugRemoveShield value = Read(obj.reqDebugRemoveShield, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugRemoveShield = value;
                    }
                    break;
                }
                case 10008: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugTroopRequestOverride value = Read(obj.reqDebugTroopRequestOverride, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugTroopRequestOverride = value;
                    }
                    break;
                }
                case 10009: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugAddCloak value = Read(obj.reqDebugAddCloak, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugAddCloak = value;
                    }
                    break;
                }
                case 10010: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ReqDebugAttackPlayer value = Read(obj.reqDebugAttackPlayer, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugAttackPlayer = value;
                    }
                    break;
                }
                case 10011: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Same merge rule: an existing reqDebugGiveBonusBundle receives the fields of
                    // a repeated occurrence rather than being replaced.
                    ReqDebugGiveBonusBundle value = Read(obj.reqDebugGiveBonusBundle, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugGiveBonusBundle = value;
                    }
                    break;
                }
                case 10012: {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Field 10012 is the highest field number with a case, so any larger number
                    // reaches default.
                    ReqDebugStartClanWar value = Read(obj.reqDebugStartClanWar, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null) {
                        obj.reqDebugStartClanWar = value;
                    }
                    break;
                }
                default:
                    // Unknown fields are kept as raw extension data on obj instead of being
                    // skipped. This requires BaseReq to be extensible for the call to compile.
                    // When obj was null at entry, it has already been created by the check at the
                    // top of the loop.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Runs when no field header was read at all, for example with an empty stream or a
        // zero-length sub-item. A fresh, registered BaseReq is returned in that case instead of
        // null.
        if (obj == null) {
            obj = new BaseReq();
            ProtoReader.NoteObject(obj, source);
        }
        // The returned reference is either the instance passed in or the one created here, so
        // callers can assign it back unconditionally.
        return obj;
    }
}

/*
 * Decodes a BaseResp protobuf message from a protobuf-net ProtoReader into a BaseResp object, as
 * part of a custom TypeModel. Read loops over field headers and dispatches on the field number.
 * Scalars are assigned directly, and enum fields go through ReadBaseRespEnum, which checks each
 * value against a fixed table of permitted numbers. Each nested response field goes through
 * ReadBaseRespSubMessage, which brackets the matching Read overload between StartSubItem and
 * EndSubItem. The target object is created on the first field, or after the loop if no field
 * arrived, and unknown field numbers are kept on it as extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Integers accepted for field 2. ReadBaseRespEnum rejects anything not listed here, so adding
    /// a member to ReqRepType alone does not make it decodable; it must also be added to this
    /// table. For example, 42 is refused while 41 and 43 pass.
    /// </summary>
    private static readonly int[] BaseRespTypeValues =
    {
        0, 1, 2, 3, 4, 5, 6, 7,
        31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 43, 46, 48, 49,
        50, 51, 52, 53, 54, 55, 56, 57, 58, 60,
        80, 81, 82, 83, 85, 86, 87, 90, 100,
        200, 201, 204, 205, 210,
        10001, 10002, 10003, 10004, 10005, 10006, 10007, 10008, 10009, 10010, 10011, 10012,
        10100
    };

    /// <summary>
    /// Integers accepted for field 3 by the same check. For example, 402 throws while 403 and 404
    /// pass.
    /// </summary>
    private static readonly int[] BaseRespStatusValues =
    {
        0, 200, 403, 404, 405, 406, 409, 410, 411, 500, 501, 503
    };

    /// <summary>
    /// Integers accepted for each element of repeated field 7: the contiguous range 0 to 15. A
    /// value of 16 or a negative number throws.
    /// </summary>
    private static readonly int[] BaseRespFeaturesValues =
    {
        0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15
    };

    /// <summary>
    /// Merges fields from the reader into obj, or into a new instance when obj is null, and returns
    /// that instance. The reader must be positioned at the start of this message's fields. The loop
    /// ends when ReadFieldHeader returns 0, at the end of the current sub-item or stream. A scalar
    /// field that occurs twice is overwritten, so the last occurrence wins.
    /// </summary>
    private static com.torvinex.panda.proto.BaseResp Read(com.torvinex.panda.proto.BaseResp obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Creation waits for the first field so that a non-null obj passed in is merged into
            // rather than replaced. NoteObject registers the fresh instance with the reader before
            // any nested field is read.
            if (obj == null)
            {
                com.torvinex.panda.proto.BaseResp resp = new com.torvinex.panda.proto.BaseResp();
                ProtoBuf.ProtoReader.NoteObject(resp, source);
                obj = resp;
            }

            switch (num)
            {
                case 1:
                    obj.id = source.ReadInt32();
                    break;

                case 2:
                    obj.type = (com.torvinex.panda.proto.ReqRepType)ReadBaseRespEnum(source, typeof(com.torvinex.panda.proto.ReqRepType), BaseRespTypeValues);
                    break;

                case 3:
                    obj.status = (com.torvinex.panda.proto.ReqRepStatus)ReadBaseRespEnum(source, typeof(com.torvinex.panda.proto.ReqRepStatus), BaseRespStatusValues);
                    break;

                case 4:
                    obj.errorCode = source.ReadInt32();
                    break;

                case 5:
                {
                    string str = source.ReadString();
                    // A null result leaves any earlier errorMessage unchanged rather than clearing
                    // it.
                    if (str != null)
                    {
                        obj.errorMessage = str;
                    }
                    break;
                }

                case 6:
                    // Passing the current value lets a repeated occurrence of field 6 merge into
                    // the same object instead of replacing it. The Read overload used is chosen by
                    // the type of the field.
                    obj.notifications = ReadBaseRespSubMessage(obj.notifications, source, Read);
                    break;

                case 7:
                {
                    List<com.torvinex.panda.proto.Features> list = obj.unavailableFeatures;
                    if (list == null)
                    {
                        list = new List<com.torvinex.panda.proto.Features>();
                    }
                    // Field 7 accepts both encodings of a repeated enum: separate varint entries,
                    // each with its own header, or one length-delimited packed block, which
                    // arrives as wire type String.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        // In the unpacked form, TryReadFieldHeader consumes the next header only
                        // if it carries the same field number. A run of consecutive field-7
                        // entries is therefore read in this single visit, and any other header is
                        // left for the outer loop.
                        do
                        {
                            list.Add((com.torvinex.panda.proto.Features)ReadBaseRespEnum(source, typeof(com.torvinex.panda.proto.Features), BaseRespFeaturesValues));
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // In the packed form, the block is opened as a sub-item and varints are
                        // read until its length is used up. EndSubItem must follow to restore the
                        // reader's outer limit. For example, a block holding the varints 1, 3 and
                        // 15 adds those three values in order.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add((com.torvinex.panda.proto.Features)ReadBaseRespEnum(source, typeof(com.torvinex.panda.proto.Features), BaseRespFeaturesValues));
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    break;
                }

                case 8:
                    obj.shard = source.ReadInt32();
                    break;

                case 9:
                {
                    List<string> list3 = obj.featuresUnderMaintenance;
                    if (list3 == null)
                    {
                        list3 = new List<string>();
                    }
                    // Only the unpacked form is read here. Three consecutive field-9 entries "a",
                    // "b" and "c" are all added in one pass of the do-while.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list3.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }

                // Fields 101 through 10012 each hold one nested response message, and every case
                // follows the same pattern as field 6. Each one merges into the current value and
                // relies on ReadBaseRespSubMessage to consume exactly the nested bytes.
                case 101:
                    obj.respAuditChange = ReadBaseRespSubMessage(obj.respAuditChange, source, Read);
                    break;

                case 102:
                    obj.respLogin = ReadBaseRespSubMessage(obj.respLogin, source, Read);
                    break;

                case 103:
                    obj.respSyncProfile = ReadBaseRespSubMessage(obj.respSyncProfile, source, Read);
                    break;

                case 104:
                    obj.respGetProfile = ReadBaseRespSubMessage(obj.respGetProfile, source, Read);
                    break;

                case 105:
                    obj.respGetNotifications = ReadBaseRespSubMessage(obj.respGetNotifications, source, Read);
                    break;

                case 110:
                    obj.respSaveFullName = ReadBaseRespSubMessage(obj.respSaveFullName, source, Read);
                    break;

                case 111:
                    obj.respSetLocaleConfig = ReadBaseRespSubMessage(obj.respSetLocaleConfig, source, Read);
                    break;

                case 112:
                    obj.respAllInOneLogin = ReadBaseRespSubMessage(obj.respAllInOneLogin, source, Read);
                    break;

                case 301:
                    obj.respPlayersToAttack = ReadBaseRespSubMessage(obj.respPlayersToAttack, source, Read);
                    break;

                case 302:
                    obj.respGetLeaderboard = ReadBaseRespSubMessage(obj.respGetLeaderboard, source, Read);
                    break;

                case 303:
                    obj.respGetClanLeaderboard = ReadBaseRespSubMessage(obj.respGetClanLeaderboard, source, Read);
                    break;

                case 304:
                    obj.respAttackPlayer = ReadBaseRespSubMessage(obj.respAttackPlayer, source, Read);
                    break;

                case 305:
                    obj.respGetFriends = ReadBaseRespSubMessage(obj.respGetFriends, source, Read);
                    break;

                case 306:
                    obj.respGetClidesByFacebook = ReadBaseRespSubMessage(obj.respGetClidesByFacebook, source, Read);
                    break;

                case 307:
                    obj.respGetBattleReplay = ReadBaseRespSubMessage(obj.respGetBattleReplay, source, Read);
                    break;

                case 308:
                    obj.respGetContestLeaderboard = ReadBaseRespSubMessage(obj.respGetContestLeaderboard, source, Read);
                    break;

                case 309:
                    obj.respEnrollContest = ReadBaseRespSubMessage(obj.respEnrollContest, source, Read);
                    break;

                case 310:
                    obj.respEnrollTournament = ReadBaseRespSubMessage(obj.respEnrollTournament, source, Read);
                    break;

                case 311:
                    obj.respGetTournamentRoom = ReadBaseRespSubMessage(obj.respGetTournamentRoom, source, Read);
                    break;

                case 312:
                    obj.respGetTournamentLeaderboard = ReadBaseRespSubMessage(obj.respGetTournamentLeaderboard, source, Read);
                    break;

                case 313:
                    obj.respGetTerritoryWarLeaderboard = ReadBaseRespSubMessage(obj.respGetTerritoryWarLeaderboard, source, Read);
                    break;

                case 314:
                    obj.respGetTerritoryWarNodes = ReadBaseRespSubMessage(obj.respGetTerritoryWarNodes, source, Read);
                    break;

                case 315:
                    obj.respGetLeagueRoom = ReadBaseRespSubMessage(obj.respGetLeagueRoom, source, Read);
                    break;

                case 316:
                    obj.respEnrollLeague = ReadBaseRespSubMessage(obj.respEnrollLeague, source, Read);
                    break;

                case 317:
                    obj.respGetClanTournamentLeaderboard = ReadBaseRespSubMessage(obj.respGetClanTournamentLeaderboard, source, Read);
                    break;

                case 318:
                    obj.respClaimGacha = ReadBaseRespSubMessage(obj.respClaimGacha, source, Read);
                    break;

                case 319:
                    obj.respGetClanTournamentLeaderBoardPosition = ReadBaseRespSubMessage(obj.respGetClanTournamentLeaderBoardPosition, source, Read);
                    break;

                case 320:
                    obj.respClearPersonalPerks = ReadBaseRespSubMessage(obj.respClearPersonalPerks, source, Read);
                    break;

                case 321:
                    obj.respClaimVideoAdReward = ReadBaseRespSubMessage(obj.respClaimVideoAdReward, source, Read);
                    break;

                case 401:
                    obj.respGetClan = ReadBaseRespSubMessage(obj.respGetClan, source, Read);
                    break;

                case 403:
                    obj.respLeaveClan = ReadBaseRespSubMessage(obj.respLeaveClan, source, Read);
                    break;

                case 406:
                    obj.respCreateClan = ReadBaseRespSubMessage(obj.respCreateClan, source, Read);
                    break;

                case 408:
                    obj.respSearchClan = ReadBaseRespSubMessage(obj.respSearchClan, source, Read);
                    break;

                case 409:
                    obj.respGetFriendClans = ReadBaseRespSubMessage(obj.respGetFriendClans, source, Read);
                    break;

                case 410:
                    obj.respRecommendClan = ReadBaseRespSubMessage(obj.respRecommendClan, source, Read);
                    break;

                case 411:
                    obj.respDonateTroop = ReadBaseRespSubMessage(obj.respDonateTroop, source, Read);
                    break;

                case 412:
                    obj.respDonateWarChest = ReadBaseRespSubMessage(obj.respDonateWarChest, source, Read);
                    break;

                case 413:
                    obj.respPlaceWarWeapon = ReadBaseRespSubMessage(obj.respPlaceWarWeapon, source, Read);
                    break;

                case 500:
                    obj.respGetNodeProgress = ReadBaseRespSubMessage(obj.respGetNodeProgress, source, Read);
                    break;

                case 501:
                    obj.respGetNodeWorld = ReadBaseRespSubMessage(obj.respGetNodeWorld, source, Read);
                    break;

                case 700:
                    obj.respValidateReceipt = ReadBaseRespSubMessage(obj.respValidateReceipt, source, Read);
                    break;

                case 750:
                    obj.respGetNewsFeed = ReadBaseRespSubMessage(obj.respGetNewsFeed, source, Read);
                    break;

                case 800:
                    obj.respAttachFacebook = ReadBaseRespSubMessage(obj.respAttachFacebook, source, Read);
                    break;

                case 802:
                    obj.respAttachGameCenter = ReadBaseRespSubMessage(obj.respAttachGameCenter, source, Read);
                    break;

                case 804:
                    obj.respGetIdentity = ReadBaseRespSubMessage(obj.respGetIdentity, source, Read);
                    break;

                case 806:
                    obj.respAttachDeviceCintaToken = ReadBaseRespSubMessage(obj.respAttachDeviceCintaToken, source, Read);
                    break;

                case 807:
                    obj.respAttachGooglePlay = ReadBaseRespSubMessage(obj.respAttachGooglePlay, source, Read);
                    break;

                case 10002:
                    obj.respDebugGameContent = ReadBaseRespSubMessage(obj.respDebugGameContent, source, Read);
                    break;

                case 10005:
                    obj.respDebugAddNotification = ReadBaseRespSubMessage(obj.respDebugAddNotification, source, Read);
                    break;

                case 10006:
                    obj.respDebugAttackPlayer = ReadBaseRespSubMessage(obj.respDebugAttackPlayer, source, Read);
                    break;

                case 10011:
                    obj.respDebugGiveBonusBundle = ReadBaseRespSubMessage(obj.respDebugGiveBonusBundle, source, Read);
                    break;

                case 10012:
                    obj.respDebugStartClanWar = ReadBaseRespSubMessage(obj.respDebugStartClanWar, source, Read);
                    break;

                // Unrecognised field numbers are stored on obj as extension data instead of being
                // dropped. Gaps such as 402 or 404 end up here.
                default:
                    source.AppendExtensionData(obj);
                    break;
            }
        }

        // A message with no fields at all still yields a registered instance, so Read returns a
        // non-null object whether obj was passed in or created here.
        if (obj == null)
        {
            com.torvinex.panda.proto.BaseResp resp = new com.torvinex.panda.proto.BaseResp();
            ProtoBuf.ProtoReader.NoteObject(resp, source);
            obj = resp;
        }
        return obj;
    }

    /// <summary>
    /// Reads a varint as an int and returns it only if it appears in validValues. Array.IndexOf
    /// scans linearly and returns -1 on a miss, which leads to ThrowEnumException with the enum
    /// type and the offending number. For example, a status of 404 returns 404, while 402 throws.
    /// </summary>
    private static int ReadBaseRespEnum(ProtoBuf.ProtoReader source, Type enumType, int[] validValues)
    {
        int value = source.ReadInt32();
        if (Array.IndexOf(validValues, value) < 0)
        {
            source.ThrowEnumException(enumType, value);
        }
        return value;
    }

    /// <summary>
    /// Opens the length-delimited sub-item at the current field and calls read with the existing
    /// value so that fields merge into it. It then closes the sub-item so that the reader resumes
    /// right after the nested message.
    /// </summary>
    private static T ReadBaseRespSubMessage<T>(T existing, ProtoBuf.ProtoReader source, Func<T, ProtoBuf.ProtoReader, T> read) where T : class
    {
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
        T result = read(existing, source);
        ProtoBuf.ProtoReader.EndSubItem(token, source);
        // If read returns null, the existing value is kept. An already assigned response object
        // therefore stays in place rather than being cleared.
        return result ?? existing;
    }
}

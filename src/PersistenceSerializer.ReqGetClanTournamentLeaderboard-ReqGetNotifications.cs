/*
 * Encodes request messages to protobuf wire format and decodes them back, through static Write and
 * Read overloads on a TypeModel subclass, picked by the message type. Each Write first requires
 * the runtime type to be exactly the declared type. It then emits known fields by number, mostly
 * skipping zero and empty values, and finally re-emits any stored unknown fields. Each Read loops
 * over field headers until the reader reports none left. It creates the target object on the first
 * field if none was passed in, and sends unrecognized field numbers into the object's extension
 * data. Because writers skip defaults, a reader leaves those fields at whatever the object already
 * holds.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Decodes field 1 as numOfClans, field 2 as startIndex and field 3 as clanTournamentId. When a
    /// non-null instance is passed, values are merged into it and the same reference is returned,
    /// so several payloads can fill one object.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard Read(global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard instance, ProtoReader source)
    {
        // ReadFieldHeader returns the next tag's field number, or zero at the end of the message,
        // which ends the loop.
        int fieldNumber;
        // Fields may arrive in any order and more than once; each iteration handles exactly one
        // tag and its value.
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    // The object is created only when a field actually arrives. It is registered
                    // with the reader through NoteObject before any value is set on it.
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Plain assignment means a repeated field 1 overwrites the earlier value, so
                    // the last occurrence in the stream wins.
                    instance.numOfClans = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    instance.startIndex = source.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        // The local starts as the current value and is then replaced by what the
                        // reader returns. The guard writes it back only when non-null, so a null
                        // result keeps the existing clanTournamentId.
                        global::System.String clanTournamentId = instance.clanTournamentId;
                        clanTournamentId = source.ReadString();
                        if(clanTournamentId!=null) instance.clanTournamentId = clanTournamentId;
                    }
                    continue;
                }
                // Any field number not handled above is stored as raw extension data on instance
                // rather than dropped. The Write methods re-emit it through AppendExtensionData,
                // so such fields survive a read-write round trip.
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty payload never enters the switch, so a default object is created here; together
        // with the branches above, the method never returns null.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes the position request, whose only known field is clanTournamentId as field 1.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition instance, ProtoWriter dest)
    {
        // The exact type check rejects subclass instances through ThrowUnexpectedSubtype instead
        // of writing them with only the fields listed here.
        if(instance.GetType()!=typeof(ReqGetClanTournamentLeaderBoardPosition)) ThrowUnexpectedSubtype(typeof(ReqGetClanTournamentLeaderBoardPosition), instance.GetType());
        {
            global::System.String clanTournamentId = instance.clanTournamentId;
            // Null and empty both count as absent, so an empty id writes no field 1 bytes and a
            // reader keeps its own value for clanTournamentId.
            if(clanTournamentId!=null && clanTournamentId!="")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(clanTournamentId, dest);
            }
        }
        // Unknown fields captured by an earlier Read are appended after the known ones, so they
        // pass through unchanged.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Counterpart of the position Write: field 1 is the string, every other number becomes
    /// extension data, and an empty stream with a null instance yields a new default object.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition Read(global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        // Same null guard as the other string reads: the field is replaced only by
                        // a non-null result.
                        global::System.String clanTournamentId = instance.clanTournamentId;
                        clanTournamentId = source.ReadString();
                        if(clanTournamentId!=null) instance.clanTournamentId = clanTournamentId;
                    }
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    // Unrecognized fields land here exactly as in the other readers.
                    continue;
                }
            }
        }
        // Reached with instance still null only when the stream held no fields at all.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition newInstance = new global::com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes facebookIds as a repeated field 1. Strings cannot be packed in protobuf, so three ids
    /// produce three separate tag-and-string records.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetClidesByFacebook instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetClidesByFacebook)) ThrowUnexpectedSubtype(typeof(ReqGetClidesByFacebook), instance.GetType());
        {
            global::System.Collections.Generic.List<global::System.String> list = instance.facebookIds;
            // A null list writes nothing, the same bytes as an empty list.
            if(list!=null)
            {
                foreach(var item in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(item, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes repeated field 1 strings; all other field numbers go to extension data.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetClidesByFacebook Read(global::com.torvinex.panda.proto.ReqGetClidesByFacebook instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClidesByFacebook newInstance = new global::com.torvinex.panda.proto.ReqGetClidesByFacebook();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        // tmp starts from the list already on instance, so a merge appends to
                        // earlier entries instead of replacing them.
                        var tmp = instance.facebookIds;
                        if(tmp==null) tmp = new global::System.Collections.Generic.List<global::System.String>();
                        // The field number is copied so TryReadFieldHeader can compare the
                        // following tag against it.
                        int __fieldNumber=fieldNumber;
                        // The outer header read already consumed the first tag, so the loop reads
                        // one string and then keeps going only while the next tag is again field
                        // 1. For tags 1,1,1,4 this adds three strings, and TryReadFieldHeader
                        // leaves tag 4 for the outer loop, which stores it as extension data.
                        do { tmp.Add(source.ReadString()); } while(source.TryReadFieldHeader(__fieldNumber));
                    }
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetClidesByFacebook newInstance = new global::com.torvinex.panda.proto.ReqGetClidesByFacebook();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // A message with no entries at all still returns a non-null object.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetClidesByFacebook newInstance = new global::com.torvinex.panda.proto.ReqGetClidesByFacebook();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes contest leaderboard paging values: numOfClans as field 1, startIndex as field 2 and
    /// contestId as field 3.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetContestLeaderboard instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetContestLeaderboard)) ThrowUnexpectedSubtype(typeof(ReqGetContestLeaderboard), instance.GetType());
        {
            global::System.Int32 val = instance.numOfClans;
            // Zero is treated as the default and left out. With numOfClans 0 and startIndex 20,
            // only field 2 is written, and a reader keeps its own numOfClans.
            if(val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = instance.startIndex;
            if(val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.String contestId = instance.contestId;
            // contestId is skipped when null or empty, like the other optional strings.
            if(contestId!=null && contestId!="")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(contestId, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reader matching the contest Write. A field the writer omitted keeps the value instance
    /// already had, or the constructor's value for a new object.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetContestLeaderboard Read(global::com.torvinex.panda.proto.ReqGetContestLeaderboard instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetContestLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetContestLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Last occurrence wins if field 1 is repeated.
                    instance.numOfClans = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetContestLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetContestLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    instance.startIndex = source.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetContestLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetContestLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        // The non-null guard keeps the existing contestId when the reader returns
                        // null.
                        global::System.String contestId = instance.contestId;
                        contestId = source.ReadString();
                        if(contestId!=null) instance.contestId = contestId;
                    }
                    continue;
                }
                // Field numbers other than 1 to 3 are preserved as extension data.
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetContestLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetContestLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty payload returns a new default object.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetContestLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetContestLeaderboard();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes the clides list as repeated field 1 strings, the same layout as the facebook id list.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetFriendClans instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetFriendClans)) ThrowUnexpectedSubtype(typeof(ReqGetFriendClans), instance.GetType());
        {
            global::System.Collections.Generic.List<global::System.String> list = instance.clides;
            // A null list and an empty list both produce no field 1 records.
            if(list!=null)
            {
                foreach(var item in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(item, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes repeated field 1 into the clides list using the same run-reading pattern as the
    /// facebook id reader.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetFriendClans Read(global::com.torvinex.panda.proto.ReqGetFriendClans instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetFriendClans newInstance = new global::com.torvinex.panda.proto.ReqGetFriendClans();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        // Reading appends to any list already present on instance.
                        var tmp = instance.clides;
                        if(tmp==null) tmp = new global::System.Collections.Generic.List<global::System.String>();
                        int __fieldNumber=fieldNumber;
                        // Consumes a whole run of consecutive field 1 strings before returning to
                        // the outer header loop.
                        do { tmp.Add(source.ReadString()); } while(source.TryReadFieldHeader(__fieldNumber));
                    }
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetFriendClans newInstance = new global::com.torvinex.panda.proto.ReqGetFriendClans();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // The result is never null, even for zero bytes of input.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetFriendClans newInstance = new global::com.torvinex.panda.proto.ReqGetFriendClans();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Same wire layout as ReqGetFriendClans: each clide is its own field 1 string record.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetFriends instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetFriends)) ThrowUnexpectedSubtype(typeof(ReqGetFriends), instance.GetType());
        {
            global::System.Collections.Generic.List<global::System.String> list = instance.clides;
            if(list!=null)
            {
                foreach(var item in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(item, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes repeated field 1 strings into clides; the same run handling applies as in the other
    /// list readers.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetFriends Read(global::com.torvinex.panda.proto.ReqGetFriends instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetFriends newInstance = new global::com.torvinex.panda.proto.ReqGetFriends();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        var tmp = instance.clides;
                        if(tmp==null) tmp = new global::System.Collections.Generic.List<global::System.String>();
                        int __fieldNumber=fieldNumber;
                        // The do-while reads one string per tag while the next tag keeps the same
                        // number.
                        do { tmp.Add(source.ReadString()); } while(source.TryReadFieldHeader(__fieldNumber));
                    }
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetFriends newInstance = new global::com.torvinex.panda.proto.ReqGetFriends();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // A default object is returned when no field was read.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetFriends newInstance = new global::com.torvinex.panda.proto.ReqGetFriends();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes a lookup request: the key type as field 1, the key as field 2 and cinta as field 3.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetIdentity instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetIdentity)) ThrowUnexpectedSubtype(typeof(ReqGetIdentity), instance.GetType());
        {
            // The type is written unconditionally, so UnknownLookupKey still goes out as an
            // explicit 0, unlike the zero integers that other writers omit.
            global::com.torvinex.panda.proto.LookupKeyType val = instance.type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Members are mapped to wire numbers case by case rather than by cast, so the numbers
            // do not follow the case order: Username is 3 and GameCenter is 2. A value outside
            // these seven, such as an arbitrary int cast to LookupKeyType, fails through
            // ThrowEnumException.
            switch(val)
            {
                case global::com.torvinex.panda.proto.LookupKeyType.UnknownLookupKey: ProtoWriter.WriteInt32(0, dest); break;
                case global::com.torvinex.panda.proto.LookupKeyType.Facebook: ProtoWriter.WriteInt32(1, dest); break;
                case global::com.torvinex.panda.proto.LookupKeyType.Username: ProtoWriter.WriteInt32(3, dest); break;
                case global::com.torvinex.panda.proto.LookupKeyType.GameCenter: ProtoWriter.WriteInt32(2, dest); break;
                case global::com.torvinex.panda.proto.LookupKeyType.DeviceToken: ProtoWriter.WriteInt32(4, dest); break;
                case global::com.torvinex.panda.proto.LookupKeyType.DeviceCintaToken: ProtoWriter.WriteInt32(5, dest); break;
                case global::com.torvinex.panda.proto.LookupKeyType.GooglePlay: ProtoWriter.WriteInt32(6, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, val); break;
            }
        }
        // key is written whenever it is non-null, so an empty key still produces a field 2 record
        // of length zero.
        if(instance.key!=null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(instance.key, dest);
        }
        {
            // cinta, by contrast, is skipped when null or empty.
            global::System.String cinta = instance.cinta;
            if(cinta!=null && cinta!="")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(cinta, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reader for the lookup request. Its number-to-member table has to match the Write table
    /// above, or a round trip would change the key type.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetIdentity Read(global::com.torvinex.panda.proto.ReqGetIdentity instance, ProtoReader source)
    {
        // Holds the decoded enum between the inner switch and the assignment. It is declared
        // outside the loop, but each field 1 sets it before it is used.
        global::com.torvinex.panda.proto.LookupKeyType valDefault = default(global::com.torvinex.panda.proto.LookupKeyType);
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetIdentity newInstance = new global::com.torvinex.panda.proto.ReqGetIdentity();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Accepts wire numbers 0 to 6; for example, 2 becomes GameCenter and 3 becomes
                    // Username. Any other number raises through ThrowEnumException, so the
                    // assignment below runs only with a listed member.
                    int enumValue = source.ReadInt32();
                    switch(enumValue)
                    {
                        case 0: valDefault = global::com.torvinex.panda.proto.LookupKeyType.UnknownLookupKey; break;
                        case 1: valDefault = global::com.torvinex.panda.proto.LookupKeyType.Facebook; break;
                        case 3: valDefault = global::com.torvinex.panda.proto.LookupKeyType.Username; break;
                        case 2: valDefault = global::com.torvinex.panda.proto.LookupKeyType.GameCenter; break;
                        case 4: valDefault = global::com.torvinex.panda.proto.LookupKeyType.DeviceToken; break;
                        case 5: valDefault = global::com.torvinex.panda.proto.LookupKeyType.DeviceCintaToken; break;
                        case 6: valDefault = global::com.torvinex.panda.proto.LookupKeyType.GooglePlay; break;
                        default: source.ThrowEnumException(typeof(global::com.torvinex.panda.proto.LookupKeyType), enumValue); break;
                    }
                    instance.type = valDefault;
                    continue;
                }
                case 2:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetIdentity newInstance = new global::com.torvinex.panda.proto.ReqGetIdentity();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        // The non-null guard keeps the current key if the reader returns null.
                        global::System.String key = instance.key;
                        key = source.ReadString();
                        if(key!=null) instance.key = key;
                    }
                    continue;
                }
                case 3:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetIdentity newInstance = new global::com.torvinex.panda.proto.ReqGetIdentity();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        // Same guard for cinta.
                        global::System.String cinta = instance.cinta;
                        cinta = source.ReadString();
                        if(cinta!=null) instance.cinta = cinta;
                    }
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetIdentity newInstance = new global::com.torvinex.panda.proto.ReqGetIdentity();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // Fields other than 1 to 3 are kept as extension data.
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty payload yields a new object.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetIdentity newInstance = new global::com.torvinex.panda.proto.ReqGetIdentity();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes numOfPlayers as field 1 and startIndex as field 2, each omitted when zero.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetLeaderboard instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetLeaderboard)) ThrowUnexpectedSubtype(typeof(ReqGetLeaderboard), instance.GetType());
        {
            global::System.Int32 val = instance.numOfPlayers;
            if(val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            global::System.Int32 val = instance.startIndex;
            if(val != default(global::System.Int32))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the two paging integers; with no string fields, every case is a plain assignment
    /// where the last occurrence wins.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetLeaderboard Read(global::com.torvinex.panda.proto.ReqGetLeaderboard instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    instance.numOfPlayers = source.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    instance.startIndex = source.ReadInt32();
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetLeaderboard();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // Returns a new default object when the stream had no fields.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetLeaderboard newInstance = new global::com.torvinex.panda.proto.ReqGetLeaderboard();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// No known fields: after the exact type check, only stored extension data is written, so an
    /// object read from an empty payload serializes to zero bytes.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetLeagueRoom instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetLeagueRoom)) ThrowUnexpectedSubtype(typeof(ReqGetLeagueRoom), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// With no numbered cases, every field read is kept as extension data on the object.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetLeagueRoom Read(global::com.torvinex.panda.proto.ReqGetLeagueRoom instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetLeagueRoom newInstance = new global::com.torvinex.panda.proto.ReqGetLeagueRoom();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // Zero fields means a new object here rather than null.
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetLeagueRoom newInstance = new global::com.torvinex.panda.proto.ReqGetLeagueRoom();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// currentVersion is written as field 1 every time, including 0, so a reader always receives an
    /// explicit value, unlike the paging integers elsewhere.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetNewsFeed instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetNewsFeed)) ThrowUnexpectedSubtype(typeof(ReqGetNewsFeed), instance.GetType());
        {
            global::System.Int32 val = instance.currentVersion;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes field 1 into currentVersion and keeps every other number as extension data.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetNewsFeed Read(global::com.torvinex.panda.proto.ReqGetNewsFeed instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetNewsFeed newInstance = new global::com.torvinex.panda.proto.ReqGetNewsFeed();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    // A repeated field 1 leaves the last value read.
                    instance.currentVersion = source.ReadInt32();
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetNewsFeed newInstance = new global::com.torvinex.panda.proto.ReqGetNewsFeed();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetNewsFeed newInstance = new global::com.torvinex.panda.proto.ReqGetNewsFeed();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// Like the league room request, this message has no known fields and only passes extension
    /// data through.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetNodeProgress instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetNodeProgress)) ThrowUnexpectedSubtype(typeof(ReqGetNodeProgress), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field read goes to extension data; an empty stream yields a new object.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetNodeProgress Read(global::com.torvinex.panda.proto.ReqGetNodeProgress instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetNodeProgress newInstance = new global::com.torvinex.panda.proto.ReqGetNodeProgress();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetNodeProgress newInstance = new global::com.torvinex.panda.proto.ReqGetNodeProgress();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// nodeName goes to field 1 whenever it is non-null, so an empty name is still written as a
    /// zero-length string.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetNodeWorld instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetNodeWorld)) ThrowUnexpectedSubtype(typeof(ReqGetNodeWorld), instance.GetType());
        if(instance.nodeName!=null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(instance.nodeName, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes field 1 into nodeName; other numbers become extension data.
    /// </summary>
    private static global::com.torvinex.panda.proto.ReqGetNodeWorld Read(global::com.torvinex.panda.proto.ReqGetNodeWorld instance, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetNodeWorld newInstance = new global::com.torvinex.panda.proto.ReqGetNodeWorld();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    {
                        global::System.String nodeName = instance.nodeName;
                        nodeName = source.ReadString();
                        // The existing nodeName is kept if the reader returns null.
                        if(nodeName!=null) instance.nodeName = nodeName;
                    }
                    continue;
                }
                default:
                {
                    if(instance==null)
                    {
                        global::com.torvinex.panda.proto.ReqGetNodeWorld newInstance = new global::com.torvinex.panda.proto.ReqGetNodeWorld();
                        ProtoReader.NoteObject(newInstance, source);
                        instance = newInstance;
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if(instance==null)
        {
            global::com.torvinex.panda.proto.ReqGetNodeWorld newInstance = new global::com.torvinex.panda.proto.ReqGetNodeWorld();
            ProtoReader.NoteObject(newInstance, source);
            instance = newInstance;
        }
        return instance;
    }
    /// <summary>
    /// endTime is the only known field written here, under field number 2 as a 64-bit varint.
    /// </summary>
    private static void Write(global::com.torvinex.panda.proto.ReqGetNotifications instance, ProtoWriter dest)
    {
        if(instance.GetType()!=typeof(ReqGetNotifications)) ThrowUnexpectedSubtype(typeof(ReqGetNotifications), instance.GetType());
        {
            global::System.Int64 val = instance.endTime;
            // Zero counts as unset, so endTime 0 writes nothing before the extension data.
            if(val != default(global::System.Int64))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val, dest);
            }
        }
        // Any stored unknown fields follow endTime on the wire.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}

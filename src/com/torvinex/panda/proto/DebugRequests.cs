/*
 * Message contracts for debug requests, serialized with protobuf-net. They are named for removing
 * a cloak and deleting a player, each keyed by a required clide string, for sending and receiving
 * content as JSON text, and for setting the game clock through three long values. The classes only
 * carry data. The serializer maps each property to its tag and keeps unrecognized tags in each
 * class's extension object.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"ReqDebugRemoveCloak")]
    public class ReqDebugRemoveCloak : IExtensible
    {
        /// <summary>
        /// clide has no initializer and stays null until set. Because tag 1 is required, it is
        /// written every time the message is serialized.
        /// </summary>
        private string _clide;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name = @"clide", DataFormat = DataFormat.Default)]
        public string clide
        {
            get { return _clide; }
            set { _clide = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract(Name=@"ReqDebugGameContent")]
    public class ReqDebugGameContent : IExtensible
    {
        /// <summary>
        /// contentJson is carried as an opaque string, and nothing here parses it or checks that it
        /// is JSON.
        /// </summary>
        private string _contentJson = "";
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"contentJson", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string contentJson
        {
            get { return _contentJson; }
            set { _contentJson = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name=@"RespDebugGameContent")]
    public class RespDebugGameContent : IExtensible
    {
        /// <summary>
        /// Same layout as ReqDebugGameContent, with tag 1 holding a string that defaults to empty,
        /// so bytes from either message decode into the other.
        /// </summary>
        private string _contentJson = "";
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"contentJson", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string contentJson
        {
            get { return _contentJson; }
            set { _contentJson = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name=@"ReqDebugGameClock")]
    public class ReqDebugGameClock : IExtensible
    {
        /// <summary>
        /// All three longs default to zero, and a zero value is not written, so a receiver cannot
        /// tell an explicit zero from an unset field.
        /// </summary>
        private long _incrementalTime = 0L;
        private long _timestamp = 0L;
        private long _offset = 0L;
        private IExtension extensionObject;
        /// <summary>
        /// TwosComplement writes the signed value as a plain varint. A small positive value such as
        /// 5 takes one byte, while any negative value such as -1 takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"incrementalTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long incrementalTime
        {
            get { return _incrementalTime; }
            set { _incrementalTime = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"offset", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name=@"ReqDebugDeletePlayer")]
    public class ReqDebugDeletePlayer : IExtensible
    {
        /// <summary>
        /// Same required clide string at tag 1 as ReqDebugRemoveCloak, so the two requests share a
        /// wire layout and differ only in message type.
        /// </summary>
        private string _clide;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name = @"clide", DataFormat = DataFormat.Default)]
        public string clide
        {
            get { return _clide; }
            set { _clide = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Holds one record that protobuf-net reads from and writes to a Protocol Buffers stream: a
 * required string id, plus optional strings and integers, each tied to a fixed field number. The
 * serializer gets and sets the properties through their attributes. Fields read from the stream
 * whose numbers the class does not declare are kept in the extension store, so they are written
 * back out unchanged. Each optional member starts at the value its DefaultValue attribute names,
 * so a member still at that value is left off the wire and reads back the same.
 */
namespace com.torvinex.panda.proto
{
    /// <summary>
    /// The contract Name only labels the message; the bytes on the wire carry field numbers, so
    /// renumbering a member breaks data already written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AchievementTemplate")]
    public class AchievementTemplate : global::ProtoBuf.IExtensible
    {
        public AchievementTemplate() { }
        
        /// <summary>
        /// No initializer, so _id is null until it is set or read from the stream; because field 1
        /// is required, it is written even when it holds the empty string.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _gameCenterId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gameCenterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gameCenterId
        {
            get { return _gameCenterId; }
            set { _gameCenterId = value; }
        }
        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName
        {
            get { return _eventName; }
            set { _eventName = value; }
        }
        private string _parameter = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative quantity takes ten bytes; zero
        /// equals the default and is not written.
        /// </summary>
        private int _quantity = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        /// <summary>
        /// isCumulative is an int, not a bool, so any integer round-trips; only zero is skipped on
        /// the wire.
        /// </summary>
        private int _isCumulative = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"isCumulative", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isCumulative
        {
            get { return _isCumulative; }
            set { _isCumulative = value; }
        }
        private string _playId = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"playId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playId
        {
            get { return _playId; }
            set { _playId = value; }
        }
        /// <summary>
        /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true,
        /// which creates the store in place through the ref argument.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

/*
 * Holds one protobuf-net message of nineteen fields: a required id, seventeen optional strings or
 * ints, and one float. Each optional member starts at the value its DefaultValue attribute gives,
 * so only members changed from that value are written, and absent ones read back as the empty
 * string or zero. Fields 1 through 6 match TriggerTemplate in number, name and type. Unknown
 * fields met while reading are kept in the extension store and written back out.
 */
namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"PromptTemplate")]
    public class PromptTemplate : global::ProtoBuf.IExtensible
    {
        public PromptTemplate() { }

        /// <summary>
        /// Starts as null; field 1 is required, so it is written whenever it holds a value, even
        /// the empty string.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Like each optional string after it, the empty string is both the initializer and the
        /// DefaultValue, so an empty value is never serialized. A reader cannot tell "sent empty"
        /// from "left out". If the initializer and the attribute ever differ, a value equal to the
        /// attribute would be skipped on write and come back as the initializer on read.
        /// </summary>
        private string _setflags = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"setflags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string setflags
        {
            get { return _setflags; }
            set { _setflags = value; }
        }
        /// <summary>
        /// Field numbers 1 to 6 line up with TriggerTemplate, so data holding only those fields
        /// parses as either class. Field 7 is a string here but an int there, so fuller data would
        /// not cross over; nothing here keeps the two aligned.
        /// </summary>
        private string _showprompt = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"showprompt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string showprompt
        {
            get { return _showprompt; }
            set { _showprompt = value; }
        }
        private string _macro = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"macro", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string macro
        {
            get { return _macro; }
            set { _macro = value; }
        }
        private string _trigger = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"trigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string trigger
        {
            get { return _trigger; }
            set { _trigger = value; }
        }
        private string _highlight = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"highlight", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string highlight
        {
            get { return _highlight; }
            set { _highlight = value; }
        }
        /// <summary>
        /// title and title2, like text and text2 and image and image2, are independent fields;
        /// nothing in this class links one of a pair to the other.
        /// </summary>
        private string _title = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _title2 = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"title2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title2
        {
            get { return _title2; }
            set { _title2 = value; }
        }
        private string _text = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private string _text2 = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"text2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string text2
        {
            get { return _text2; }
            set { _text2 = value; }
        }
        private string _image = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string image
        {
            get { return _image; }
            set { _image = value; }
        }
        private string _image2 = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"image2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string image2
        {
            get { return _image2; }
            set { _image2 = value; }
        }
        private string _template = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"template", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string template
        {
            get { return _template; }
            set { _template = value; }
        }
        /// <summary>
        /// An int rather than a bool, encoded as a varint; only zero matches the default and is
        /// left out.
        /// </summary>
        private int _hideOnTap = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"hideOnTap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hideOnTap
        {
            get { return _hideOnTap; }
            set { _hideOnTap = value; }
        }
        private string _sound = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"sound", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sound
        {
            get { return _sound; }
            set { _sound = value; }
        }
        private string _music = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"music", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string music
        {
            get { return _music; }
            set { _music = value; }
        }
        /// <summary>
        /// FixedSize writes the float as four bytes plus its tag whenever it differs from 0, the
        /// declared default.
        /// </summary>
        private float _autodismiss = default(float);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"autodismiss", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float autodismiss
        {
            get { return _autodismiss; }
            set { _autodismiss = value; }
        }
        private string _event = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string @event
        {
            get { return _event; }
            set { _event = value; }
        }
        /// <summary>
        /// Field 19 is the highest number in this class; a new member needs a number not already in
        /// use here.
        /// </summary>
        private string _backdrop = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"backdrop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string backdrop
        {
            get { return _backdrop; }
            set { _backdrop = value; }
        }
        /// <summary>
        /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true,
        /// which assigns the new store through the ref argument.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

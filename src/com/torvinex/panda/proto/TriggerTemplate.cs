/*
 * Holds one protobuf-net message: a required id, seventeen optional scalar fields numbered 1 to
 * 17, and four repeated list fields numbered 25 to 28. Optional scalars start at their declared
 * defaults, so only changed values are written. The lists are created empty, have no setters, and
 * collect elements as they are read. Fields 1 through 6 share numbers, names and types with
 * PromptTemplate. Unknown fields met while reading are kept in the extension store so they survive
 * re-serialization.
 */
using System.Collections.Generic;

namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"TriggerTemplate")]
    public class TriggerTemplate : global::ProtoBuf.IExtensible
    {
        public TriggerTemplate() { }

        /// <summary>
        /// Null until set or read; field 1 is required and is written whenever it holds a value.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _setflags = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"setflags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string setflags
        {
            get { return _setflags; }
            set { _setflags = value; }
        }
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
        /// A varint int; zero is the default and not written, and negative values cost ten bytes.
        /// </summary>
        private int _ordering = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"ordering", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ordering
        {
            get { return _ordering; }
            set { _ordering = value; }
        }
        /// <summary>
        /// abGroups is a single string, while cachedAbGroups at field 28 is a list of ints; the two
        /// are separate fields, and nothing in this class fills one from the other.
        /// </summary>
        private string _abGroups = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"abGroups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string abGroups
        {
            get { return _abGroups; }
            set { _abGroups = value; }
        }
        private string _contexts = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"contexts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string contexts
        {
            get { return _contexts; }
            set { _contexts = value; }
        }
        private string _contextValue = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"contextValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string contextValue
        {
            get { return _contextValue; }
            set { _contextValue = value; }
        }
        /// <summary>
        /// requiredFlags and notFlags are single strings with their own field numbers, apart from
        /// the list fields 26 and 27; each pair is serialized independently.
        /// </summary>
        private string _requiredFlags = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"requiredFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string requiredFlags
        {
            get { return _requiredFlags; }
            set { _requiredFlags = value; }
        }
        private string _notFlags = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"notFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notFlags
        {
            get { return _notFlags; }
            set { _notFlags = value; }
        }
        private string _userLevel = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"userLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userLevel
        {
            get { return _userLevel; }
            set { _userLevel = value; }
        }
        private string _buildingLevel = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"buildingLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buildingLevel
        {
            get { return _buildingLevel; }
            set { _buildingLevel = value; }
        }
        private string _macroCondition = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"macroCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string macroCondition
        {
            get { return _macroCondition; }
            set { _macroCondition = value; }
        }
        private string _event = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string @event
        {
            get { return _event; }
            set { _event = value; }
        }
        /// <summary>
        /// Field 17 is the last scalar; numbers 18 through 24 are unused in this class before the
        /// lists begin at 25.
        /// </summary>
        private string _battleNode = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"battleNode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string battleNode
        {
            get { return _battleNode; }
            set { _battleNode = value; }
        }
        /// <summary>
        /// Readonly and without a setter, so the serializer appends each element it reads under
        /// field 25. Reading into an instance that already holds entries adds to them rather than
        /// replacing them.
        /// </summary>
        private readonly List<StateContext> _cachedContexts = new List<StateContext>();
        [global::ProtoBuf.ProtoMember(25, Name = @"cachedContexts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<StateContext> cachedContexts { get { return _cachedContexts; } }

        /// <summary>
        /// Unpacked, so each string is written with its own field-26 tag; an empty list writes
        /// nothing, so it reads back as an empty list rather than null.
        /// </summary>
        private readonly List<string> _cachedRequiredFlags = new List<string>();
        [global::ProtoBuf.ProtoMember(26, Name = @"cachedRequiredFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> cachedRequiredFlags { get { return _cachedRequiredFlags; } }

        private readonly List<string> _cachedNotFlags = new List<string>();
        [global::ProtoBuf.ProtoMember(27, Name = @"cachedNotFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> cachedNotFlags { get { return _cachedNotFlags; } }

        /// <summary>
        /// Each int is written as a separate varint under field 28, not packed, and is appended in
        /// stream order when read.
        /// </summary>
        private readonly List<int> _cachedAbGroups = new List<int>();
        [global::ProtoBuf.ProtoMember(28, Name = @"cachedAbGroups", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> cachedAbGroups { get { return _cachedAbGroups; } }

        /// <summary>
        /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true,
        /// which assigns the store through the ref argument.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

/*
 * Defines protobuf-net contracts for news feed stories. A story holds scheduling times, display
 * flags and a list of items. Each item holds texts, image URLs and a list of macros, and each
 * macro holds a list of string arguments. The nesting runs story items (field 20), then
 * callToActionMacro (field 12), then macroArguments (field 1), each written as repeated
 * length-prefixed entries. The lists are created with their owner and exposed through getters
 * only, so deserializing adds into them rather than replacing them. Optional strings default to ""
 * and optional numbers and flags to zero or false, and those defaults are left off the wire.
 */
namespace com.torvinex.panda.proto {
  
  [global::ProtoBuf.ProtoContract(Name=@"NewsFeedStoryTO")]
  public class NewsFeedStoryTO : global::ProtoBuf.IExtensible {
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The enum goes on the wire as the varint of its numeric value. Renumbering members of
    /// NewsFeedStoryStatus changes what already stored data decodes to.
    /// </summary>
    private com.torvinex.panda.proto.NewsFeedStoryStatus _status;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.panda.proto.NewsFeedStoryStatus status {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// publishTime is required and always written. startTime and endTime below are optional.
    /// </summary>
    private long _publishTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"publishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long publishTime {
      get { return _publishTime; }
      set { _publishTime = value; }
    }
    /// <summary>
    /// startTime and endTime are skipped when 0. A reader sees 0 both for a window that was never
    /// set and for an explicit 0.
    /// </summary>
    private long _startTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private string _templateId;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"templateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string templateId {
      get { return _templateId; }
      set { _templateId = value; }
    }
    /// <summary>
    /// A required bool is written even when false, as a varint 0 or 1. popup below is optional and
    /// is omitted when false.
    /// </summary>
    private bool _pinned;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"pinned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool pinned {
      get { return _pinned; }
      set { _pinned = value; }
    }
    private bool _popup = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"popup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool popup {
      get { return _popup; }
      set { _popup = value; }
    }
    /// <summary>
    /// Optional and "" by default; it is written only when it holds at least one character.
    /// </summary>
    private string _macroConditions = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"macroConditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string macroConditions {
      get { return _macroConditions; }
      set { _macroConditions = value; }
    }
    private long _createdAt = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"createdAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long createdAt {
      get { return _createdAt; }
      set { _createdAt = value; }
    }
    private long _lastEditedAt = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lastEditedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastEditedAt {
      get { return _lastEditedAt; }
      set { _lastEditedAt = value; }
    }
    private string _storyRef = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"storyRef", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string storyRef {
      get { return _storyRef; }
      set { _storyRef = value; }
    }
    private string _notes = "";
    /// <summary>
    /// DefaultValue and ProtoMember appear in swapped order here, which has no effect: attribute
    /// order does not matter, and notes behaves like the other optional strings.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"notes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string notes {
      get { return _notes; }
      set { _notes = value; }
    }
    /// <summary>
    /// Read-only and created once: the getter always hands out this same list. protobuf-net adds
    /// each decoded item to it, and an empty list writes nothing. Tag 20 leaves tags 14 to 19
    /// unused in this message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO> _items = new global::System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO>();
    [global::ProtoBuf.ProtoMember(20, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.panda.proto.NewsFeedStoryItemTO> items {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"NewsFeedStoryItemTO")]
  public class NewsFeedStoryItemTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required on every item. Nothing here rejects two items in one story with the same code; the
    /// list keeps both, in order.
    /// </summary>
    private string _languageCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"languageCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string languageCode {
      get { return _languageCode; }
      set { _languageCode = value; }
    }
    /// <summary>
    /// Optional string that defaults to "" and is omitted when empty, like the text fields that
    /// follow.
    /// </summary>
    private string _inheritLanguageCode = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inheritLanguageCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string inheritLanguageCode {
      get { return _inheritLanguageCode; }
      set { _inheritLanguageCode = value; }
    }
    private string _headerText = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headerText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string headerText {
      get { return _headerText; }
      set { _headerText = value; }
    }
    private string _bodyText = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bodyText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bodyText {
      get { return _bodyText; }
      set { _bodyText = value; }
    }
    private string _thumbnailText = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thumbnailText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string thumbnailText {
      get { return _thumbnailText; }
      set { _thumbnailText = value; }
    }
    private string _callToActionButtonText = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"callToActionButtonText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string callToActionButtonText {
      get { return _callToActionButtonText; }
      set { _callToActionButtonText = value; }
    }
    /// <summary>
    /// Tag 12 follows tag 6, leaving tags 7 to 11 unused. Each GameMacroTO is written as its own
    /// field-12 entry, in list order, and read back appended in the same order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.panda.proto.GameMacroTO> _callToActionMacro = new global::System.Collections.Generic.List<com.torvinex.panda.proto.GameMacroTO>();
    [global::ProtoBuf.ProtoMember(12, Name=@"callToActionMacro", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.panda.proto.GameMacroTO> callToActionMacro {
      get { return _callToActionMacro; }
    }
  
    /// <summary>
    /// The three image URLs use tags 20 to 22, default to "", and are written only when non-empty.
    /// </summary>
    private string _storyImageUrl = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"storyImageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string storyImageUrl {
      get { return _storyImageUrl; }
      set { _storyImageUrl = value; }
    }
    private string _thumbnailImageUrl = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"thumbnailImageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string thumbnailImageUrl {
      get { return _thumbnailImageUrl; }
      set { _thumbnailImageUrl = value; }
    }
    private string _buttonImageUrl = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"buttonImageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buttonImageUrl {
      get { return _buttonImageUrl; }
      set { _buttonImageUrl = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GameMacroTO")]
  public class GameMacroTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The arguments are not packed: each string is its own field-1 entry. Order is kept, and an
    /// empty string survives as a zero-length entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _macroArguments = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"macroArguments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> macroArguments {
      get { return _macroArguments; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

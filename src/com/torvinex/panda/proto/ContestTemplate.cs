/*
 * Defines a contest as a protobuf-net message: seven required scheduling and type fields, a
 * repeated list of ContestRewardTemplate entries, and a long run of optional strings naming text
 * keys, graphics, icons, map-node settings and push text, plus one optional int. The serializer
 * walks the properties by tag number. Scalar properties are plain get/set pairs, while rewards is
 * a getter over a list that deserialization fills in place. Nothing in the class checks ranges or
 * relations between fields, so any rule such as start before end must be kept by calling code.
 * Unknown tags survive a round trip through the extension object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.panda.proto{[global::ProtoBuf.ProtoContractAttribute(Name=@"ContestTemplate")]
  public class ContestTemplate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Deserialization creates instances here by default. As a result, the rewards list already
    /// exists and every optional string is already empty before any field is read.
    /// </summary>
    public ContestTemplate() {}
    
    private string _id;
    /// <summary>
    /// The first seven members are all required. Each is written on every serialize even when it
    /// holds its type's default, so a zero or empty value still costs bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private long _registrationStart;
    /// <summary>
    /// registrationStart is a long varint with no DefaultValue. A value of 0 is written as key byte
    /// 0x10 followed by 0x00, and a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"registrationStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long registrationStart
    {
      get { return _registrationStart; }
      set { _registrationStart = value; }
    }
    private long _registrationEnd;
    /// <summary>
    /// Nothing compares registrationEnd with registrationStart. An end before the start is stored
    /// and serialized exactly as given.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"registrationEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long registrationEnd
    {
      get { return _registrationEnd; }
      set { _registrationEnd = value; }
    }
    private int _durationMinutes;
    /// <summary>
    /// The name says minutes, but the class neither converts nor bounds the value. For field 4, a
    /// value of 90 is written as key byte 0x20 and then the single byte 0x5A.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"durationMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int durationMinutes
    {
      get { return _durationMinutes; }
      set { _durationMinutes = value; }
    }
    private int _preContestMinutes;
    /// <summary>
    /// preContestMinutes and postContestMinutes follow the same required int encoding. Negative
    /// values are accepted and sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"preContestMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int preContestMinutes
    {
      get { return _preContestMinutes; }
      set { _preContestMinutes = value; }
    }
    private int _postContestMinutes;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"postContestMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int postContestMinutes
    {
      get { return _postContestMinutes; }
      set { _postContestMinutes = value; }
    }
    private string _contestType;
    /// <summary>
    /// contestType is a required string with no initializer. It stays null until assigned or read,
    /// unlike the optional strings below, which start empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"contestType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestType
    {
      get { return _contestType; }
      set { _contestType = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so it is created once per instance and is never
    /// null. Deserialization appends each incoming reward to it, so merging a second message into
    /// the same object adds that message's rewards after those already present rather than
    /// replacing them.
    /// </summary>
    private readonly List<ContestRewardTemplate> _rewards = new List<ContestRewardTemplate>();
    /// <summary>
    /// There is no IsRequired or DefaultValue here. An empty list writes nothing. Each element is
    /// written as its own field 8 entry, key byte 0x42, holding a length-prefixed
    /// ContestRewardTemplate message.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ContestRewardTemplate> rewards
    {
      get { return _rewards; }
    }
  
    private string _contestIconTxt = "";
    /// <summary>
    /// From here on, the strings are optional, with initializer and DefaultValue both empty. The
    /// two must stay equal: an empty value is skipped on write and an absent one reads back as the
    /// initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"contestIconTxt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string contestIconTxt
    {
      get { return _contestIconTxt; }
      set { _contestIconTxt = value; }
    }
    private string _contestIconPoints = "";
    /// <summary>
    /// Strings are written as UTF-8 bytes after a length prefix. A five-character ASCII value in
    /// field 10 costs one key byte, one length byte and five data bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"contestIconPoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string contestIconPoints
    {
      get { return _contestIconPoints; }
      set { _contestIconPoints = value; }
    }
    private string _contestIconTab = "";
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"contestIconTab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string contestIconTab
    {
      get { return _contestIconTab; }
      set { _contestIconTab = value; }
    }
    private string _comingSoonHeader = "";
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"comingSoonHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string comingSoonHeader
    {
      get { return _comingSoonHeader; }
      set { _comingSoonHeader = value; }
    }
    private string _comingSoonBody = "";
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"comingSoonBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string comingSoonBody
    {
      get { return _comingSoonBody; }
      set { _comingSoonBody = value; }
    }
    private string _ComingSoonGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"ComingSoonGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string ComingSoonGraphic
    {
      get { return _ComingSoonGraphic; }
      set { _ComingSoonGraphic = value; }
    }
    private string _infoHeader = "";
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"infoHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string infoHeader
    {
      get { return _infoHeader; }
      set { _infoHeader = value; }
    }
    private string _infoBody = "";
    /// <summary>
    /// From tag 16 on, each field key needs two bytes instead of one. For example, infoBody's key
    /// is (16 &lt;&lt; 3) | 2 = 130, which is written as 0x82 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"infoBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string infoBody
    {
      get { return _infoBody; }
      set { _infoBody = value; }
    }
    private string _infoGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"infoGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string infoGraphic
    {
      get { return _infoGraphic; }
      set { _infoGraphic = value; }
    }
    private string _declareHeader = "";
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"declareHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string declareHeader
    {
      get { return _declareHeader; }
      set { _declareHeader = value; }
    }
    private string _declareBody = "";
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"declareBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string declareBody
    {
      get { return _declareBody; }
      set { _declareBody = value; }
    }
    private string _declareGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"declareGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string declareGraphic
    {
      get { return _declareGraphic; }
      set { _declareGraphic = value; }
    }
    private string _mapNodePosition = "";
    /// <summary>
    /// mapNodePosition is held as opaque text. Nothing in this class parses it, so its format is
    /// set entirely by the code that writes and reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"mapNodePosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string mapNodePosition
    {
      get { return _mapNodePosition; }
      set { _mapNodePosition = value; }
    }
    private string _mapNodeIcon = "";
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"mapNodeIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string mapNodeIcon
    {
      get { return _mapNodeIcon; }
      set { _mapNodeIcon = value; }
    }
    private string _mapNodeDisplayCondition = "";
    /// <summary>
    /// mapNodeDisplayCondition is stored and written as text only. No evaluation of it happens in
    /// this class.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"mapNodeDisplayCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string mapNodeDisplayCondition
    {
      get { return _mapNodeDisplayCondition; }
      set { _mapNodeDisplayCondition = value; }
    }
    private string _name = "";
    /// <summary>
    /// name and shortName are independent fields. Neither is derived from the other, so setting one
    /// leaves the other as it was.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _leaderboardText = "";
    /// <summary>
    /// leaderboardText, leaderboardGraphic, roomLeaderboardGraphic and leaderboardSuffix are stored
    /// separately. The class never combines them into one value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"leaderboardText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string leaderboardText
    {
      get { return _leaderboardText; }
      set { _leaderboardText = value; }
    }
    private string _leaderboardGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"leaderboardGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string leaderboardGraphic
    {
      get { return _leaderboardGraphic; }
      set { _leaderboardGraphic = value; }
    }
    private string _pushPrefixContestStarted = "";
    /// <summary>
    /// Like the other optional text fields, pushPrefixContestStarted is written only when
    /// non-empty. A blank value set by the caller looks the same on the wire as one that was never
    /// set.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"pushPrefixContestStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string pushPrefixContestStarted
    {
      get { return _pushPrefixContestStarted; }
      set { _pushPrefixContestStarted = value; }
    }
    private string _overHeader = "";
    [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"overHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string overHeader
    {
      get { return _overHeader; }
      set { _overHeader = value; }
    }
    private string _overBody = "";
    [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"overBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string overBody
    {
      get { return _overBody; }
      set { _overBody = value; }
    }
    private string _postPopupGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"postPopupGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string postPopupGraphic
    {
      get { return _postPopupGraphic; }
      set { _postPopupGraphic = value; }
    }
    private string _sideBarTabIcon = "";
    [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"sideBarTabIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string sideBarTabIcon
    {
      get { return _sideBarTabIcon; }
      set { _sideBarTabIcon = value; }
    }
    private string _victoryHeader = "";
    [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"victoryHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string victoryHeader
    {
      get { return _victoryHeader; }
      set { _victoryHeader = value; }
    }
    private string _victoryBody = "";
    [global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name=@"victoryBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string victoryBody
    {
      get { return _victoryBody; }
      set { _victoryBody = value; }
    }
    private string _victorySubHeader = "";
    [global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name=@"victorySubHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string victorySubHeader
    {
      get { return _victorySubHeader; }
      set { _victorySubHeader = value; }
    }
    private string _postSideGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(36, IsRequired = false, Name=@"postSideGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string postSideGraphic
    {
      get { return _postSideGraphic; }
      set { _postSideGraphic = value; }
    }
    private string _inContestGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(37, IsRequired = false, Name=@"inContestGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string inContestGraphic
    {
      get { return _inContestGraphic; }
      set { _inContestGraphic = value; }
    }
    private string _enrolledGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(38, IsRequired = false, Name=@"enrolledGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string enrolledGraphic
    {
      get { return _enrolledGraphic; }
      set { _enrolledGraphic = value; }
    }
    private string _contestRewardRequired = "";
    /// <summary>
    /// contestRewardRequired is held as text. Nothing in this class uses it to filter or require
    /// entries in the rewards list.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(39, IsRequired = false, Name=@"contestRewardRequired", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string contestRewardRequired
    {
      get { return _contestRewardRequired; }
      set { _contestRewardRequired = value; }
    }
    private string _newsFeedRef = "";
    [global::ProtoBuf.ProtoMemberAttribute(40, IsRequired = false, Name=@"newsFeedRef", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string newsFeedRef
    {
      get { return _newsFeedRef; }
      set { _newsFeedRef = value; }
    }
    private string _loseTextKey = "";
    [global::ProtoBuf.ProtoMemberAttribute(41, IsRequired = false, Name=@"loseTextKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string loseTextKey
    {
      get { return _loseTextKey; }
      set { _loseTextKey = value; }
    }
    private string _welcomeTitle = "";
    [global::ProtoBuf.ProtoMemberAttribute(42, IsRequired = false, Name=@"welcomeTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string welcomeTitle
    {
      get { return _welcomeTitle; }
      set { _welcomeTitle = value; }
    }
    private string _welcomeSubtitle = "";
    [global::ProtoBuf.ProtoMemberAttribute(43, IsRequired = false, Name=@"welcomeSubtitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string welcomeSubtitle
    {
      get { return _welcomeSubtitle; }
      set { _welcomeSubtitle = value; }
    }
    private string _rewardsToShow = "";
    /// <summary>
    /// rewardsToShow is a separate string and is not linked to the rewards list. Changing one never
    /// updates the other.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(44, IsRequired = false, Name=@"rewardsToShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string rewardsToShow
    {
      get { return _rewardsToShow; }
      set { _rewardsToShow = value; }
    }
    private string _leaderboardSuffix = "";
    [global::ProtoBuf.ProtoMemberAttribute(45, IsRequired = false, Name=@"leaderboardSuffix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string leaderboardSuffix
    {
      get { return _leaderboardSuffix; }
      set { _leaderboardSuffix = value; }
    }
    private string _showGlobalLeaderboard = "";
    /// <summary>
    /// showGlobalLeaderboard is a string, not a bool. Any text, including "false", counts as
    /// present and is written; only the empty string is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(46, IsRequired = false, Name=@"showGlobalLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string showGlobalLeaderboard
    {
      get { return _showGlobalLeaderboard; }
      set { _showGlobalLeaderboard = value; }
    }
    private string _shortName = "";
    [global::ProtoBuf.ProtoMemberAttribute(47, IsRequired = false, Name=@"shortName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string shortName
    {
      get { return _shortName; }
      set { _shortName = value; }
    }
    private string _explainKey = "";
    [global::ProtoBuf.ProtoMemberAttribute(48, IsRequired = false, Name=@"explainKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string explainKey
    {
      get { return _explainKey; }
      set { _explainKey = value; }
    }
    private string _roomLeaderboardGraphic = "";
    [global::ProtoBuf.ProtoMemberAttribute(49, IsRequired = false, Name=@"roomLeaderboardGraphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string roomLeaderboardGraphic
    {
      get { return _roomLeaderboardGraphic; }
      set { _roomLeaderboardGraphic = value; }
    }
    private string _preContestHudCountdownText = "";
    [global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false, Name=@"preContestHudCountdownText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string preContestHudCountdownText
    {
      get { return _preContestHudCountdownText; }
      set { _preContestHudCountdownText = value; }
    }
    private string _protectionControlName = "";
    [global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false, Name=@"protectionControlName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string protectionControlName
    {
      get { return _protectionControlName; }
      set { _protectionControlName = value; }
    }
    private int _rewardDurationMinutes = default(int);
    /// <summary>
    /// rewardDurationMinutes is the only optional int in this class. A value of 0 matches its
    /// DefaultValue and is skipped, so 0 and an absent field read back alike, whereas the required
    /// durationMinutes is always sent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(52, IsRequired = false, Name=@"rewardDurationMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rewardDurationMinutes
    {
      get { return _rewardDurationMinutes; }
      set { _rewardDurationMinutes = value; }
    }
    private string _enrollContestHudCountdownText = "";
    [global::ProtoBuf.ProtoMemberAttribute(53, IsRequired = false, Name=@"enrollContestHudCountdownText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string enrollContestHudCountdownText
    {
      get { return _enrollContestHudCountdownText; }
      set { _enrollContestHudCountdownText = value; }
    }
    private string _territoryId = "";
    /// <summary>
    /// territoryId carries the highest tag, 54. Its key, (54 &lt;&lt; 3) | 2 = 434, is written as
    /// the two bytes 0xB2 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false, Name=@"territoryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string territoryId
    {
      get { return _territoryId; }
      set { _territoryId = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, reachable only through IExtensible. The
    /// extension object is created on first request with createIfMissing set to true and is reused
    /// by later calls.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

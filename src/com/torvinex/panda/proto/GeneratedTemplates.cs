/*
 * Defines protobuf-net message classes, each a plain holder of typed values read from or written
 * to the wire. Every class has a public parameterless constructor, one backing field per property,
 * and attributes that fix the field number, wire format and whether the field is always written.
 * Optional fields carry a DefaultValue equal to their field initializer, so an unwritten field
 * reads back as that same value. No class refers to another or checks its values, and each keeps
 * any unknown fields it reads so they survive a later write.
 */
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
    /// <summary>
    /// Fields 1 to 4 are required and are written even when they hold 0. Fields 5 to 9 are
    /// optional: they are omitted when equal to their DefaultValue, and read back from the
    /// initializer when absent.
    /// </summary>
    [ProtoContract(Name=@"InAppPurchaseScheduleTemplate")]
    public class InAppPurchaseScheduleTemplate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates an instance through this constructor and then sets properties from
        /// the data it reads. Any field absent from the input keeps the initial value given below.
        /// </summary>
        public InAppPurchaseScheduleTemplate() {}
        
        /// <summary>
        /// This required string has no initializer, so it stays null until it is set or read.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _IAP;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IAP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string IAP
        {
            get { return _IAP; }
            set { _IAP = value; }
        }
        private long _startTimeMs;
        /// <summary>
        /// ZigZag maps signed values to unsigned before varint coding, so small negatives stay
        /// short: -1 is written as 1, 1 as 2 and -2 as 3. A large long can take up to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startTimeMs", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long startTimeMs
        {
            get { return _startTimeMs; }
            set { _startTimeMs = value; }
        }
        private long _endTimeMs;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"endTimeMs", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long endTimeMs
        {
            get { return _endTimeMs; }
            set { _endTimeMs = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue attribute must agree. protobuf-net drops a value
        /// equal to DefaultValue when writing, and a missing field leaves whatever the initializer
        /// set, so a mismatch would change the value across a round trip.
        /// </summary>
        private int _starterPackAvailableMinutes = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"starterPackAvailableMinutes", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int starterPackAvailableMinutes
        {
            get { return _starterPackAvailableMinutes; }
            set { _starterPackAvailableMinutes = value; }
        }
        private int _cooldownTimeInMins = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cooldownTimeInMins", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int cooldownTimeInMins
        {
            get { return _cooldownTimeInMins; }
            set { _cooldownTimeInMins = value; }
        }
        private int _expiryPopUpMinutes = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"expiryPopUpMinutes", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int expiryPopUpMinutes
        {
            get { return _expiryPopUpMinutes; }
            set { _expiryPopUpMinutes = value; }
        }
        /// <summary>
        /// Holds input fields whose numbers this class does not declare. It sits between
        /// properties, but its position has no effect on the wire, which follows the ProtoMember
        /// numbers.
        /// </summary>
        IExtension extensionObject;
        int _multiPurchaseCompensationAmount = default(int);
        /// <summary>
        /// This field is written with separate attributes but follows the same rule as the optional
        /// ints above: a value of 0 is not written and reads back as 0.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name="multiPurchaseCompensationAmount", DataFormat=DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int multiPurchaseCompensationAmount
        {
            get { return _multiPurchaseCompensationAmount; }
            set { _multiPurchaseCompensationAmount = value; }
        }
        /// <summary>
        /// This field starts as the empty string rather than null, matching DefaultValue(""). A
        /// reader that gets no field 9 therefore sees "", and an empty value is never written.
        /// </summary>
        private string _multiPurchaseCompensationType = "";
        [ProtoMember(9, IsRequired = false, Name="multiPurchaseCompensationType", DataFormat=DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string multiPurchaseCompensationType
        {
            get { return _multiPurchaseCompensationType; }
            set { _multiPurchaseCompensationType = value; }
        }
        
        /// <summary>
        /// protobuf-net calls this explicit interface method to reach the store for unknown fields.
        /// Extensible.GetExtensionObject returns the existing store, or creates one and saves it
        /// into extensionObject through the ref when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Only id is required. A record holding nothing but an id reads back with empty strings, level
    /// 0, multiplier 1 and constant 0.
    /// </summary>
    [ProtoContract(Name=@"PersonalPerkDiffTemplate")]
    public class PersonalPerkDiffTemplate : global::ProtoBuf.IExtensible
    {
        public PersonalPerkDiffTemplate() {}
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _type = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private string _group = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string group
        {
            get { return _group; }
            set { _group = value; }
        }
        private string _refType = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refType", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string refType
        {
            get { return _refType; }
            set { _refType = value; }
        }
        private string _refId = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"refId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string refId
        {
            get { return _refId; }
            set { _refId = value; }
        }
        private string _refProperty = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"refProperty", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string refProperty
        {
            get { return _refProperty; }
            set { _refProperty = value; }
        }
        /// <summary>
        /// Unlike the other numeric defaults in this file, this one is 1. A multiplier of exactly 1
        /// is never written, and a missing field 8 reads as 1, not 0. If the initializer and
        /// DefaultValue(1f) ever differed, a set value of 1 would be dropped on write and read back
        /// as the initializer's value instead.
        /// </summary>
        private float _multiplier = 1f;
        /// <summary>
        /// FixedSize stores the float as four bytes whatever its value, which is the standard
        /// protocol buffer encoding for a 32-bit float.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"multiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(1f)]
        public float multiplier
        {
            get { return _multiplier; }
            set { _multiplier = value; }
        }
        private float _constant = 0f;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"constant", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
        public float constant
        {
            get { return _constant; }
            set { _constant = value; }
        }
        /// <summary>
        /// Inside this setter, value is the C# implicit parameter and hides the property of the
        /// same name. The assignment therefore stores the incoming value and does not read the
        /// property.
        /// </summary>
        private string _value = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// perkTypes and perkIcons are each held as a single string; this class does not split or parse
    /// them.
    /// </summary>
    [ProtoContract(Name=@"PersonalPerkTierTemplate")]
    public class PersonalPerkTierTemplate : global::ProtoBuf.IExtensible
    {
        public PersonalPerkTierTemplate() {}
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _perkTypes = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"perkTypes", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string perkTypes
        {
            get { return _perkTypes; }
            set { _perkTypes = value; }
        }
        /// <summary>
        /// pointsRequired and costPerLevel both default to 0, so a zero in either is left out of
        /// the output and read back as 0.
        /// </summary>
        private int _pointsRequired = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pointsRequired", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int pointsRequired
        {
            get { return _pointsRequired; }
            set { _pointsRequired = value; }
        }
        private int _costPerLevel = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"costPerLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int costPerLevel
        {
            get { return _costPerLevel; }
            set { _costPerLevel = value; }
        }
        private string _perkIcons = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"perkIcons", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string perkIcons
        {
            get { return _perkIcons; }
            set { _perkIcons = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// This class holds no reference to PersonalPerkTierTemplate objects; tiers is only a string.
    /// </summary>
    [ProtoContract(Name=@"PersonalPerkBranchTemplate")]
    public class PersonalPerkBranchTemplate : global::ProtoBuf.IExtensible
    {
        public PersonalPerkBranchTemplate() {}
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _tiers = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tiers", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string tiers
        {
            get { return _tiers; }
            set { _tiers = value; }
        }
        private string _highlightColor = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"highlightColor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string highlightColor
        {
            get { return _highlightColor; }
            set { _highlightColor = value; }
        }
        private string _largeImage = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"largeImage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string largeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; }
        }
        private string _smallImage = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"smallImage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string smallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Both fields are required and have no DefaultValue, so both are written even when 0. ZigZag
    /// keeps negative values short, and nothing here restricts either field to positive numbers.
    /// </summary>
    [ProtoContract(Name=@"SkillPointCost")]
    public class SkillPointCost : global::ProtoBuf.IExtensible
    {
        public SkillPointCost() {}
        
        private int _skillPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillPoint", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int skillPoint
        {
            get { return _skillPoint; }
            set { _skillPoint = value; }
        }
        private int _skillXpRequired;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillXpRequired", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int skillXpRequired
        {
            get { return _skillXpRequired; }
            set { _skillXpRequired = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Every field is required and there is no id field; field 1 is gachaRewardGroupId. With no
    /// initializers, the strings start as null and the numbers as 0 until they are set or read.
    /// </summary>
    [ProtoContract(Name=@"VideoGachaTemplate")]
    public class VideoGachaTemplate : global::ProtoBuf.IExtensible
    {
        public VideoGachaTemplate() {}
        
        private string _gachaRewardGroupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gachaRewardGroupId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gachaRewardGroupId
        {
            get { return _gachaRewardGroupId; }
            set { _gachaRewardGroupId = value; }
        }
        private int _amountOfVideos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"amountOfVideos", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int amountOfVideos
        {
            get { return _amountOfVideos; }
            set { _amountOfVideos = value; }
        }
        private float _overPeriodOfHours;
        /// <summary>
        /// This required float is always written as four bytes, including when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"overPeriodOfHours", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float overPeriodOfHours
        {
            get { return _overPeriodOfHours; }
            set { _overPeriodOfHours = value; }
        }
        private string _nameKey;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nameKey
        {
            get { return _nameKey; }
            set { _nameKey = value; }
        }
        private string _descKey;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"descKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string descKey
        {
            get { return _descKey; }
            set { _descKey = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The offsets default to 0 and debugInEditor to false. A record with none of these set encodes
    /// as just its id, plus devices when that string is not empty, plus any unknown fields kept
    /// from an earlier read.
    /// </summary>
    [ProtoContract(Name=@"DeviceSafeRegionsTemplate")]
    public class DeviceSafeRegionsTemplate : global::ProtoBuf.IExtensible
    {
        public DeviceSafeRegionsTemplate() {}
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _devices = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"devices", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
        private float _leftOffset = 0f;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftOffset", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
        public float leftOffset
        {
            get { return _leftOffset; }
            set { _leftOffset = value; }
        }
        private float _rightOffset = 0f;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rightOffset", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
        public float rightOffset
        {
            get { return _rightOffset; }
            set { _rightOffset = value; }
        }
        private float _topOffset = 0f;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"topOffset", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
        public float topOffset
        {
            get { return _topOffset; }
            set { _topOffset = value; }
        }
        private float _bottomOffset = 0f;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bottomOffset", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
        public float bottomOffset
        {
            get { return _bottomOffset; }
            set { _bottomOffset = value; }
        }
        private float _sideBarOffset = 0f;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sideBarOffset", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
        public float sideBarOffset
        {
            get { return _sideBarOffset; }
            set { _sideBarOffset = value; }
        }
        /// <summary>
        /// The default format writes a bool as a varint of 0 or 1. Because false is the
        /// DefaultValue, only true ever appears in the output, and an absent field 8 reads as
        /// false.
        /// </summary>
        private bool _debugInEditor = default(bool);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"debugInEditor", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
        public bool debugInEditor
        {
            get { return _debugInEditor; }
            set { _debugInEditor = value; }
        }
        /// <summary>
        /// This store is the same per-instance holder of unknown fields that the other classes
        /// keep, filled only when protobuf-net asks for it.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

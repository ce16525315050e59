/*
 * Protocol Buffers message contracts, serialized with protobuf-net, for attach requests and their
 * responses, keyed by gcid, googlePlayUserId or deviceCintaToken. Each class only holds values.
 * The attributes on its properties give each value a wire tag, and the serializer reads and writes
 * the class through those attributes. Each class also implements IExtensible, so fields whose tags
 * it does not declare are kept in a private extension object and written back out when the object
 * is serialized again. Optional strings start as empty text and are left off the wire while they
 * still equal it.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    /// <summary>
    /// Declares no data fields, so a serialized instance is empty unless unknown fields were kept
    /// in its extension object.
    /// </summary>
    [ProtoContract(Name=@"RespAttachFacebook")]
    public class RespAttachFacebook : IExtensible
    {
        /// <summary>
        /// Holds fields with unrecognized tags read off the wire, and stays null until someone asks
        /// for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        public RespAttachFacebook() {}

        /// <summary>
        /// Hands protobuf-net the store for unrecognized fields and creates it on first use only
        /// when createIfMissing is true, so an instance that never met unknown data carries no
        /// extension object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"ReqAttachGameCenter")]
    public class ReqAttachGameCenter : IExtensible
    {
        /// <summary>
        /// Has no initializer, so gcid is null until a caller or the deserializer sets it.
        /// </summary>
        private string _gcid;
        private IExtension extensionObject;
        /// <summary>
        /// Tag 1 is marked required, so the serializer writes it every time, even when its value
        /// would otherwise count as a default. Tags 2 and 3 are not declared in this class.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"gcid", DataFormat = DataFormat.Default)]
        public string gcid
        {
            get { return _gcid; }
            set { _gcid = value; }
        }

        private string _fullname = "";
        /// <summary>
        /// The initializer and the DefaultValue attribute must agree. protobuf-net skips writing a
        /// value equal to the default and leaves the initializer in place when the tag is absent,
        /// so if the two differed, a value set to the default would come back as the initializer
        /// after a round trip.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"fullname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string fullname
        {
            get { return _fullname; }
            set { _fullname = value; }
        }
        private string _deviceToken = "";
        [ProtoMember(5, IsRequired = false, Name = @"deviceToken", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceToken
        {
            get { return _deviceToken; }
            set { _deviceToken = value; }
        }
        private string _deviceCinta = "";
        /// <summary>
        /// deviceCinta sits at tag 6 here but at tag 4 in ReqAttachGooglePlay, so the two request
        /// layouts cannot be decoded as each other.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"deviceCinta", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceCinta
        {
            get { return _deviceCinta; }
            set { _deviceCinta = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespAttachGameCenter")]
    public class RespAttachGameCenter : IExtensible
    {
        private IExtension extensionObject;
        private string _attachedName = "";
        /// <summary>
        /// An empty attachedName is never written, so a reader cannot tell an empty name from an
        /// absent one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"attachedName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string attachedName
        {
            get { return _attachedName; }
            set { _attachedName = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

    [ProtoContract(Name = @"ReqAttachGooglePlay")]
    public class ReqAttachGooglePlay : IExtensible
    {
        private string _googlePlayUserId;
        private IExtension extensionObject;
        /// <summary>
        /// Required tag 1. The optional fields follow at consecutive tags 2 to 4, unlike the gapped
        /// numbering of ReqAttachGameCenter.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"googlePlayUserId", DataFormat = DataFormat.Default)]
        public string googlePlayUserId
        {
            get { return _googlePlayUserId; }
            set { _googlePlayUserId = value; }
        }

        private string _fullname = "";
        [ProtoMember(2, IsRequired = false, Name = @"fullname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string fullname
        {
            get { return _fullname; }
            set { _fullname = value; }
        }
        private string _deviceToken = "";
        [ProtoMember(3, IsRequired = false, Name = @"deviceToken", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceToken
        {
            get { return _deviceToken; }
            set { _deviceToken = value; }
        }
        private string _deviceCinta = "";
        [ProtoMember(4, IsRequired = false, Name = @"deviceCinta", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceCinta
        {
            get { return _deviceCinta; }
            set { _deviceCinta = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespAttachGooglePlay")]
    public class RespAttachGooglePlay : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Same single-field layout as RespAttachGameCenter, with tag 1 holding attachedName and
        /// defaulting to empty text.
        /// </summary>
        private string _attachedName = "";
        [ProtoMember(1, IsRequired = false, Name = @"attachedName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string attachedName
        {
            get { return _attachedName; }
            set { _attachedName = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"ReqAttachDeviceCintaToken")]
    public class ReqAttachDeviceCintaToken : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only required field of this message. The six optional strings at tags 2 to 7 all
        /// default to empty text and are written only when they hold something else.
        /// </summary>
        private string _deviceCintaToken;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name = @"deviceCintaToken", DataFormat = DataFormat.Default)]
        public string deviceCintaToken
        {
            get { return _deviceCintaToken; }
            set { _deviceCintaToken = value; }
        }

        private string _deviceModel = "";
        [ProtoMember(2, IsRequired = false, Name = @"deviceModel", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceModel
        {
            get { return _deviceModel; }
            set { _deviceModel = value; }
        }
        private string _deviceName = "";
        [ProtoMember(3, IsRequired = false, Name = @"deviceName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
        private string _os = "";
        [ProtoMember(4, IsRequired = false, Name = @"os", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string os
        {
            get { return _os; }
            set { _os = value; }
        }
        private string _gcid = "";
        /// <summary>
        /// gcid and googlePlayId are optional here at tags 5 and 7, whereas each attach request
        /// above makes its own identifier required at tag 1.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"gcid", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gcid
        {
            get { return _gcid; }
            set { _gcid = value; }
        }
        private string _deviceToken = "";
        [ProtoMember(6, IsRequired = false, Name = @"deviceToken", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceToken
        {
            get { return _deviceToken; }
            set { _deviceToken = value; }
        }
        private string _googlePlayId = "";
        [ProtoMember(7, IsRequired = false, Name = @"googlePlayId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string googlePlayId
        {
            get { return _googlePlayId; }
            set { _googlePlayId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespAttachDeviceCintaToken")]
    public class RespAttachDeviceCintaToken : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Only the extension store, so an instance serializes to no bytes unless it kept unknown
        /// fields.
        /// </summary>
        public RespAttachDeviceCintaToken() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

/*
 * Maps the version notice carried in a reply header for protobuf-net: a latest version string, a
 * forced-upgrade flag and an Android upgrade link. Each is optional and omitted when it matches
 * its declared default, and unknown fields are kept through the extension hook.
 */
namespace com.torvinex.network.proto
{
    /// <summary>
    /// The app version the server announces. Field numbers (chosen here, shared with the server
    /// stand-in; never change one): 1 latestVersion, 2 forcedUpgrade, 3 androidUpgradeUrl.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VersionInfoTO")]
    public class VersionInfoTO : global::ProtoBuf.IExtensible
    {
        public VersionInfoTO() { }

        /// <summary>
        /// Null is both the initializer and the declared default, so a missing field 1 reads back
        /// as null rather than as an empty string, unlike androidUpgradeUrl.
        /// </summary>
        private string _latestVersion = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"latestVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string latestVersion
        {
            get { return _latestVersion; }
            set { _latestVersion = value; }
        }

        private bool _forcedUpgrade = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"forcedUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool forcedUpgrade
        {
            get { return _forcedUpgrade; }
            set { _forcedUpgrade = value; }
        }

        /// <summary>
        /// Empty string is the default here, so an empty link is not written and a missing field 3
        /// reads back as empty, never null.
        /// </summary>
        private string _androidUpgradeUrl = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"androidUpgradeUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string androidUpgradeUrl
        {
            get { return _androidUpgradeUrl; }
            set { _androidUpgradeUrl = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Holds one reward as a protobuf-net message of three optional strings tagged 1 to 3. Fields read
 * from the wire that match no tag are kept in an extension buffer and written out again on the
 * next serialization.
 */
namespace com.torvinex.panda.proto
{
    using global::System;
    using global::System.Collections.Generic;

    [global::ProtoBuf.ProtoContract()]
    public partial class EventRewardTO : object, global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire, so renumbering one breaks
        /// reading older data. Clide declares no default, so only null marks it absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clide
        {
            get
            {
                return this._clide;
            }

            set
            {
                this._clide = value;
            }
        }

        /// <summary>
        /// An empty string equals the declared default and is not written; a new instance holds
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timeSequenceId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string timeSequenceId
        {
            get
            {
                return this._timeSequenceId;
            }

            set
            {
                this._timeSequenceId = value;
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rewardId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string rewardId
        {
            get
            {
                return this._rewardId;
            }

            set
            {
                this._rewardId = value;
            }
        }
        private string _clide;
        private string _timeSequenceId;
        private string _rewardId;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

/*
 * Wraps a repeated field of EventRewardTO messages under tag 1, encoded as one length-prefixed
 * entry per reward.
 */
using System.Collections.Generic;

namespace com.torvinex.panda.proto
{
    using global::System;
    using global::System.Collections.Generic;

    [global::ProtoBuf.ProtoContract()]
    public partial class EventRewardsTO : object, global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list has no setter: the deserializer and callers add to the instance created with
        /// the object, so decoding into an already filled object appends rather than replaces, and
        /// an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<com.torvinex.panda.proto.EventRewardTO> rewards
        {
            get
            {
                return this._rewards;
            }
        }
        private readonly List<com.torvinex.panda.proto.EventRewardTO> _rewards = new List<com.torvinex.panda.proto.EventRewardTO>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

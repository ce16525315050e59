/*
 * Protobuf-net message whose only field, tag 1, is a repeated list of reward entries; unknown
 * fields go to an extension object.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
	[ProtoContract(Name = "EventRewardsTO")]
	public class EventRewardsTO : IExtensible
	{
		private IExtension extensionObject;

		private readonly List<EventRewardTO> _rewards = new List<EventRewardTO>();

		public EventRewardsTO()
		{
		}

		[ProtoMember(1, Name = "rewards", DataFormat = DataFormat.Default)]
		public List<EventRewardTO> rewards
		{
			// With no setter, deserialization adds items into this pre-created list, so it is
			// never null.
			get { return _rewards; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

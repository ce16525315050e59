/*
 * Protobuf-net message carrying one repeated field, tag 1, of hero damage entries, plus an
 * extension slot for unrecognized fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.panda.proto
{
	[ProtoContract(Name = "HeroDamagesTO")]
	public class HeroDamagesTO : IExtensible
	{
		private IExtension extensionObject;

		/// <summary>
		/// Readonly and created up front, so deserialized entries are appended here rather than
		/// replacing the list.
		/// </summary>
		private readonly List<HeroDamageTO> _damages = new List<HeroDamageTO>();

		public HeroDamagesTO()
		{
		}

		[ProtoMember(1, Name = "damages", DataFormat = DataFormat.Default)]
		public List<HeroDamageTO> damages
		{
			get { return _damages; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

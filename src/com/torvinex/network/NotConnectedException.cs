/*
 * IOException subtype with no extra state; all four constructors, including the serialization one,
 * forward directly to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace com.torvinex.network {
	class NotConnectedException : System.IO.IOException
	{
		public NotConnectedException() { }
		public NotConnectedException(string message) : base(message) { }
		public NotConnectedException(string message, Exception innerException) : base(message, innerException) { }
		protected NotConnectedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}

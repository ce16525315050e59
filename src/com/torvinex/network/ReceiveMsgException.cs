/*
 * IOException subtype with no extra state; all four constructors, including the serialization one,
 * forward directly to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace com.torvinex.network {
	class ReceiveMsgException : System.IO.IOException
	{
		public ReceiveMsgException() { }
		public ReceiveMsgException(string message) : base(message) { }
		public ReceiveMsgException(string message, Exception innerException) : base(message, innerException) { }
        protected ReceiveMsgException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}

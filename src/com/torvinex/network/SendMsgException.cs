/*
 * IOException subtype with no extra state; its four constructors, including the serialization one,
 * simply forward to the base.
 */
using System;
using System.Runtime.Serialization;

namespace com.torvinex.network {
	class SendMsgException : System.IO.IOException
	{
		public SendMsgException() { }
		public SendMsgException(string message) : base(message) { }
		public SendMsgException(string message, Exception innerException) : base(message, innerException) { }
        protected SendMsgException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}

using System;
using com.torvinex.network.models;
using ServerClientMessageHeader = com.torvinex.network.proto.ServerClientMessageHeader;

namespace com.torvinex.network
{

    /// <summary>
    ///  Listens for service responses for a corresponding service request. This relationship
    ///  is tied together by the request ID. At this moment we are using a callback interface to
    ///  support a response, in the future the request object should convey an handle to the listener.
    /// </summary>
    public abstract class CommandResponseListener
    {
        /// <summary>
        /// calculate the time (in future) in which socket should expire, going past this deadline, we expect a response
        /// or the callback will be handled as fail due to timeout.
        /// </summary>
        public abstract DateTime calculateExpiryAt();

        /// <summary>
        /// Override this webservice, if not default will be used named "gameservice".
        /// </summary>
        public virtual string getToService()
        {
            // The default target service name, used unless a subclass overrides it.
            return "gameservice";
        }

        /// <summary>
        /// one must invoke this to notify the listeners about the response message.
        /// </summary>
        public abstract void onMessage(ServerClientMessage message, Externalizer externalizer);
    }
}

using UnityEngine;

namespace Swrve {
    /// <summary>
    /// Any implementer that accepts triggered messages must also be able to dismiss the current
    /// one.
    /// </summary>
    public interface ISwrveTriggeredMessageListener {

        /// <summary>
        /// Invoked when a message is triggered.
        /// </summary>
        /// <param name="message"> The SwrveMessage which was triggered. </param>
        void OnMessageTriggered (SwrveMessage message);

        /// <summary>
        /// Invoked to dismiss the currently presented message.
        /// </summary>
        void DismissCurrentMessage ();
    }
}

/*
 * Callbacks that receive a SwrveMessageFormat when a message is shown, showing and dismissed.
 */
using UnityEngine;

namespace Swrve {
    public interface ISwrveMessageListener {

        void OnShow (SwrveMessageFormat format);
        void OnShowing (SwrveMessageFormat format);
        void OnDismiss (SwrveMessageFormat format);
    }
}

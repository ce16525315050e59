/*
 * Registers the device for Firebase push messages when the GoogleCloudMessaging feature is on. The
 * first token received is sent to the server through RegisterForPushCommand.
 */
using UnityEngine;
using Firebase.Messaging;
public class RemoteNotificationsComponent : MonoBehaviour
{
    public static void ClearNotifications()
    {
        Logger.DebugCh("push", "clear notifications");
    }

    void Start()
    {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.GoogleCloudMessaging))
        {
            Analytics.TrackEvent(Analytics.PUSH_NOTIFICATION_PERMISSIONS, true);
            FirebaseMessaging.TokenReceived += OnRegistrationSucceeded;

            Logger.InfoCh("comms", "Registering device for notifications with firebase ");
        }
        else
        {
            Logger.InfoCh("comms", "Registering for google cloud messaging is disabled.");
        }
    }

    private void OnRegistrationSucceeded(object sender, TokenReceivedEventArgs token)
    {
        // Unsubscribes before checking the token, so this handler runs at most once. A null token
        // leaves the component in place but no longer listening.
        FirebaseMessaging.TokenReceived -= OnRegistrationSucceeded;

        if (token != null)
        {
            Logger.InfoCh("comms", "GoogleCloudMessaging Registration Success!");
            new RegisterForPushCommand(token.Token).execute();
            // Removes only this component; its GameObject stays.
            Object.Destroy(this);
        }
     }
}

/*
 * Declares three enumerations in the Swrve namespace: action types, orientations (portrait,
 * landscape or both) and app stores.
 */
using UnityEngine;


namespace Swrve
{
    public enum SwrveActionType
    {
        Install,
        Dismiss,
        Custom
    }

    public enum SwrveOrientation
    {
        Portrait,
        Landscape,
        Both
    }

    public enum SwrveAppStore
    {
        AppleAppStore,
        GooglePlay,
        AmazonAppStore,
        SelectYourAppStore
    }

}

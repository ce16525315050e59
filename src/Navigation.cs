/*
 * Tracks the current UI state context and value, plus the last primary context that was entered.
 * SetContext updates both and raises OnContextChanged only when something changed.
 * PopToPrimaryContext returns to the stored primary context.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class Navigation
{
    /// <summary>
    /// Only these contexts update PrimaryContext when set; any other context changes Context alone.
    /// </summary>
    private static com.torvinex.panda.proto.StateContext[] _primaryContexts = { StateContext.Home, StateContext.Raid, StateContext.NEST, StateContext.Shop, StateContext.Quest, StateContext.LEADERBOARD, StateContext.NOTIFICATIONS, StateContext.Tournament };

    public StateContext PrimaryContext { get; private set; }

    public StateContext Context { get; private set; }

    /// <summary>
    /// Use these values to additionally store context information
    /// </summary>
    public string ContextValue;

    private string primaryContextValue;

    public void SetContext(StateContext context, string value = null)
    {
        // While PrimaryContext is RaidActive, every request other than Raid is dropped without
        // raising the event.
        if (PrimaryContext == StateContext.RaidActive && context != StateContext.Raid)
            return;

        // Setting the same context with the same value does nothing, so listeners are not notified
        // twice.
        if (Context == context && ContextValue == value)
            return;

        Context = context;
        ContextValue = value;

        if (System.Array.IndexOf(_primaryContexts, context) >= 0)
        {
            PrimaryContext = context;
            primaryContextValue = value;
        }

        if (OnContextChanged != null)
            OnContextChanged();
    }

    /// <summary>
    /// Restores the primary context with its stored value; no event is raised if that is already
    /// current.
    /// </summary>
    public void PopToPrimaryContext()
    {
        SetContext(PrimaryContext, primaryContextValue);
    }

    public event System.Action OnContextChanged;
}

/*
 * Plays a full-screen transition prefab that survives level loads and blocks UI input while it
 * runs. ToTransitionType or ToBamboo loads the prefab, and the UI stays disabled every frame.
 * TransitionOut plays the out animation, and Update destroys the prefab and re-enables the UI once
 * that animation stops. A new request is ignored while a transition is still active.
 */
using System.Collections;
using UnityEngine;

public class TransitionManager : MonoBehaviour
{
    GameObject transitionGO;

    string outAnimationName;

    bool removeAnimationWhenFinished;

    /// <summary>
    /// While true, Update disables UI interaction every frame, overriding anything that re-enables
    /// it.
    /// </summary>
    bool blockUI = false;

    public float MapViewTransitionZoomFactor = 0.5f;
    public float WorldViewTransitionZoomFactor = 1.4f;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (blockUI)
        {
            DisableUiCamera();
        }

        // Cleans up only after TransitionOut has flagged the prefab and its animation has stopped.
        if (removeAnimationWhenFinished && !transitionGO.GetComponent<Animation>().isPlaying)
        {
            Logger.LogCh("UI", "Transition: Finished");
            Destroy(transitionGO);
            transitionGO = null;

            removeAnimationWhenFinished = false;
            EnableUiCamera();
        }
    }

    public IEnumerator WaitForTransition()
    {
        while (transitionGO != null && transitionGO.GetComponent<Animation>().isPlaying)
        {
            yield return null;
        }
    }

    public bool IsPlaying()
    {
        return transitionGO != null && transitionGO.GetComponent<Animation>().isPlaying;
    }

    public bool HasTransition()
    {
        return transitionGO != null;
    }

    public void ToTransitionType(TransitionType transitionType)
    {
        if (transitionType == TransitionType.Bamboo)
        {
            ToBamboo();
        }
        else
        {
            // Every type other than Bamboo goes to ToClouds, which plays the same door transition
            // as ToBamboo.
            ToClouds();
        }
    }

    public void ToBamboo()
    {
        if (PrepareForNextTransition())
        {
            return;
        }

        DisableUiCamera();

        outAnimationName = "DoorOut";

        LoadTransition("Transitions/DoorTransition");
    }

    public void ToClouds()
    {
        ToBamboo();
    }

    /// <summary>
    /// Returns true to make the caller ignore the request while a transition is still active. A
    /// finished one still awaiting cleanup is destroyed first so a new one can load.
    /// </summary>
    bool PrepareForNextTransition()
    {
        if (transitionGO != null)
        {
            if (removeAnimationWhenFinished)    // done playing, but not cleaned up. Chance of this happening if many transitions at once.
            {
                Destroy(transitionGO);
                removeAnimationWhenFinished = false;
                transitionGO = null;
                return false;
            }

            // only one transition at a time from now on...
            return true;
        }
        return false;
    }

    void LoadTransition(string path)
    {
        Logger.LogCh("UI", "Transition Load: " + path);

        Object prefab = ResourcesCache.Load(path);
        transitionGO = Instantiate(prefab) as GameObject;

        // Keeps the prefab alive through the level load it covers.
        DontDestroyOnLoad(transitionGO);
    }

    public void TransitionOut()
    {
        if (transitionGO != null)
        {
            Logger.LogCh("UI", "Transition: Out");
            transitionGO.GetComponent<Animation>().Play(outAnimationName);
            removeAnimationWhenFinished = true;
        }
    }

    void DisableUiCamera()
    {
        blockUI = true;
        RootUI.DisableUIInteraction();
    }
    void EnableUiCamera()
    {
        blockUI = false;
        RootUI.EnableUIInteraction();
    }

}

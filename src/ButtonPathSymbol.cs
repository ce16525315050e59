/*
 * Ties a GameObject to a highlight key kept by GameManager's trigger system. The key is registered
 * on Start or SetHighlightKey and deregistered on destroy. Trigger callbacks set the object's
 * active state, inverted by Negate or forced on by a passing OverrideMacro, and add or remove a
 * UIPointer on it. Disabling removes the pointer and sets wasDiabled, so OnEnable re-reads the
 * flag and restores a pointer for a key that is still highlighted.
 */
using System;

using UnityEngine;
using com.torvinex.panda.proto;

[System.Serializable]
public class ButtonPathSymbol : SymbolDefinition
{
    #region Inspector fields for Non-Artist config
    public string OverrideMacro;
    public string HighlightKey;
    public bool Negate;
    public Camera WorldCamera;
    public UIPointerType pointerType = UIPointerType.Undefined;

    private UIPointer pointer;
    private bool highlighted = false;
    /// <summary>
    /// Set by OnDisable so that the next OnEnable re-reads the current flag state before anything
    /// else.
    /// </summary>
    private bool wasDiabled = false;
    #endregion

    private void Start()
    {
        if (!string.IsNullOrEmpty(HighlightKey))
        {
            SetHighlightKey(HighlightKey);
        }
    }

    public void OnDestroy()
    {
        if (!string.IsNullOrEmpty(HighlightKey))
        {
            GameManager.instance.Triggers.DeRegisterHighlightKey(this.gameObject);
        }
        RemovePointer();
    }

    public void OnEnable()
    {
        if (wasDiabled)
        {
            wasDiabled = false;
            if (!string.IsNullOrEmpty(HighlightKey))
            {
                OnTriggerFlagChanged(GameManager.instance.Triggers.IsButtonKeyFlagged(HighlightKey));
            }
        }

        // highlighted survives OnDisable but the pointer does not, so a pointer is recreated only
        // if the trigger system still reports the key as highlighted.
        if (highlighted)
        {
            if (GameManager.instance.Triggers.IsButtonKeyHighlighted(HighlightKey))
            {
                OnTriggerHighlight();
            }
            else
            {
                highlighted = false;
            }
        }
    }

    public void OnDisable()
    {
        RemovePointer();
        wasDiabled = true;
    }

    #region Public Functions
    public void SetHighlightKey(string key)
    {
        HighlightKey = key;
        // With Negate set, a key that is already flagged deactivates the object at once, because
        // true XOR true is false, unless OverrideMacro passes.
        if (Negate)
        {
            if (GameManager.instance.Triggers.IsButtonKeyFlagged(key))
            {
                OnTriggerFlagChanged(true);
            }
        }
        if (!string.IsNullOrEmpty(HighlightKey))
        {
            GameManager.instance.Triggers.RegisterHighlightKey(this.gameObject, HighlightKey);
        }
    }
    
    public void OnTriggerFlagChanged(bool enabled)
    {
        // A passing override macro forces the object on, whatever the flag or Negate say.
        if (IsOverrideMacroMet())
        {
            gameObject.SetActive(true);
            return;
        }
        //Is it on and we wanted to be on? or off and we wanted to be off
        gameObject.SetActive(enabled ^ Negate);
    }
    private bool IsOverrideMacroMet()
    {
        if (!string.IsNullOrEmpty(OverrideMacro))
        {
            if (MacroCondition.Shared.TestMultiLineMacro(GameManager.instance.profile, OverrideMacro))
            {
                return true;
            }
        }
        return false;
    }
    public void OnTriggerHighlight()
    {
        // check if this WASN'T previously highlighted
        if (!pointer)
        {
            // A pointer is created only when none exists, so repeated highlight calls keep a
            // single pointer.
            pointer = UIPointer.CreateAndAddToUI(pointerType, this.gameObject, WorldCamera);
        }

        highlighted = true;
    }

    public void OnTriggerUnhighlight()
    {
        highlighted = false;
        RemovePointer();
    }

    private void RemovePointer()
    {
        if (pointer)
        {
            pointer.Remove();
            pointer = null;
        }
    }

    /// <summary>
    /// Only ever activates: an inactive object is turned on once its macro passes, and an active
    /// one is never turned off here.
    /// </summary>
    public void RefreshMacro()
    {
        if (!gameObject.activeSelf && IsOverrideMacroMet())
        {
            gameObject.SetActive(true);
        }
    }
    #endregion

}

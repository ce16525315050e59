/*
 * Prompt panels driven by a PromptTemplate. CreateForTemplate loads a prefab under UI/prompts/,
 * falling back to DefaultPrompt, and PopulateFromTemplate fills localized titles, text and images,
 * adds an optional tap catcher and auto-dismiss timer, and plays the intro once. Close sets a flag
 * and plays the outro. Update waits for the child Animation to stop, runs the closing callbacks
 * once, then destroys the panel or keeps it as the static dangling prompt. The next prompt to
 * finish its intro destroys that dangling prompt.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using com.torvinex.panda.proto;
using UnityEngine;

public class BasicPrompt : GameUiPanel {

    public bool IsOverlay = true;

    public UILabel TitleLabel;
    public UILabel TitleLabel2;
    public UILabel TextLabel;
    public UILabel TextLabel2;
    public UIImageWithPathSymbol Image1;
    public UIImageWithPathSymbol Image2;
    public PromptTemplate template;
    public bool DontDestroyOnClose = false;

    private bool animatingIn = false;
    private bool closing = false;

    public Action onPreClose = null;
    public Action onClose = null;
    public AnimationClip transitionIn = null;
    public AnimationClip transitionOut = null;
    public Color EmphasisColor;

    private bool animatedIn = false;
    private GameObject tabCollider = null;
    
    /// <summary>
    /// Holds at most one kept-alive prompt; a later one overwrites it.
    /// </summary>
    private static BasicPrompt nonDestroyedPrompt = null;

    public bool doesntNeedTemplate = false;
    public bool animateFullyOut = false;
    private bool havePocessedClosing = false;

    public virtual void PopulateFromTemplate(PromptTemplate template) {
        this.template = template;
        // Reset so a reused prompt can run its closing callbacks again.
        havePocessedClosing = false;
        if (TitleLabel) {
            TitleLabel.text = Lang.GetString(template.title);
        }
        if (TitleLabel2) {
            TitleLabel2.text = Lang.GetString(template.title2);
        }
        ProcessText(TextLabel, template.text);
        ProcessText(TextLabel2, template.text2);
        UpdateImageIfExists(Image1, template.image);
        UpdateImageIfExists(Image2, template.image2);

        // With hideOnTap set, a child collider stretched to twice the relative size on both axes
        // catches presses and sends TappedToClose. It is created once and reused, and destroyed
        // when a later template does not ask for it.
        if (template.hideOnTap > 0) {
            if (!tabCollider) {
                tabCollider = new GameObject("collider");
                tabCollider.layer = gameObject.layer;
                tabCollider.transform.parent = transform;
                tabCollider.transform.localPosition = Vector3.zero;
                tabCollider.transform.localScale = Vector3.one;
                tabCollider.AddComponent<BoxCollider>();
                UIStretch stretch = tabCollider.AddComponent<UIStretch>();
                stretch.relativeSize = Vector2.one * 2;
                stretch.style = UIStretch.Style.Both;
                UIButtonMessage buttonm = tabCollider.AddComponent<UIButtonMessage>();
                buttonm.target = gameObject;
                buttonm.trigger = UIButtonMessage.Trigger.OnPress;
                buttonm.functionName = "TappedToClose";
            }
        } else if (tabCollider) {
            Destroy(tabCollider);
            tabCollider = null;
        }

        if (template.autodismiss > 0) {
            // autodismiss is in seconds. Each populate starts a new timer, but Close ignores
            // repeat calls.
            StartCoroutine(AutoClose(template.autodismiss));
        }
        // The intro plays only on the first populate, not when the prompt is refilled.
        if (!animatedIn) {
            animatedIn = true;
            AnimateIn();
        }
    }

    private void ProcessText(UILabel label, string text) {
        if (label) {
            // Whitespace-only text blanks the label instead of being looked up in Lang.
            if (string.IsNullOrEmpty(text) || text.Trim() == string.Empty) {
                label.text = string.Empty;
            } else {
                label.text = ReplaceEmphasis(Lang.GetString(text), EmphasisColor, label.color);
            }
        }
    }

    private static string ReplaceEmphasis(string text, Color emphasis, Color normal) {
        if (text == null) {
            return null;
        }
        string e = "[" + UIUtils.ConvertColorToHex(emphasis) + "]";
        string n = "[" + UIUtils.ConvertColorToHex(normal) + "]";
        // With hex strings E and N, "Tap *here* now" becomes "Tap [E]here[N] now". "**" is left
        // alone, because the pattern needs at least one character between the asterisks.
        string r = Regex.Replace(text, @"\*([^*]+)\*", e + "$1" + n);
        return r;
    }


    private static void UpdateImageIfExists(UIImageWithPathSymbol sprite, string imagePath) {
        if (sprite) {
            // A null path hides the image object, while an empty string is still passed to
            // SetPath.
            if (imagePath != null) {
                sprite.SetPath(imagePath);
            } else {
                sprite.gameObject.SetActive(false);
            }
        }
    }

    public void Start() {
        if (IsOverlay) {
            UIUtils.SetLocalZPosition(transform.transform, -50);
        } else {
            UIUtils.SetLocalZPosition(transform.transform, 50);
        }

        // CreateForTemplate substitutes DefaultPrompt only for loading and leaves
        // template.template empty. Such prompts therefore close right away here unless
        // doesntNeedTemplate is set.
        if (template != null && string.IsNullOrEmpty(template.template) && !doesntNeedTemplate) {
            Close();
            return;
        }
    }

    IEnumerator AutoClose(float timeToWait) {
		yield return new WaitForSeconds(timeToWait);
        if (!closing) {
            Close();
        }
	}

    public void AnimateIn() {
        if (transitionIn != null) {
            animatingIn = true;
            UIUtils.FindAndPlayAnimation(gameObject, transitionIn);
        }
    }

    public void AnimateOut() {
        if (transitionOut != null) {
            Logger.DebugCh("transition", "Transitioning out");
            UIUtils.FindAndPlayAnimation(gameObject, transitionOut);
        }
    }

    public void TappedToClose() {
        // Taps are ignored while the intro plays.
        if (animatingIn) {
            return;
        }
        if(!closing) {
            // When a trigger is pending and animateFullyOut is off, the callbacks run now and the
            // prompt stays on screen; the queued trigger receives onClose.
            if (animateFullyOut || string.IsNullOrEmpty(template.trigger)) {
                Close();
            } 
            else {
                ProcessClosingCallbacks();
            }
        }
    }

    public void Close() {
        // Repeat calls do nothing; the real teardown happens in Update once the outro has stopped.
        if (closing) {
            return;
        }
        closing = true;
        AnimateOut();
    }

	public void Update() {
        // When the intro ends, or there is no animation, any prompt kept from an earlier close is
        // destroyed, so the new one replaces it without a gap.
        if (animatingIn) {
            Animation animation = GetComponentInChildren<Animation>();
            if (animation == null || !animation.isPlaying) {
                animatingIn = false;
                if (nonDestroyedPrompt != null) {
                    Logger.DebugCh("transition", "Destroying dangling prompt " + nonDestroyedPrompt.name);
                    nonDestroyedPrompt.DontDestroyOnClose = false;
                    Destroy(nonDestroyedPrompt.gameObject);
                    nonDestroyedPrompt = null;
                }
            }
        }
        // This runs every frame after closing. For a kept prompt it keeps reassigning
        // nonDestroyedPrompt, and havePocessedClosing stops the callbacks from repeating.
        if (closing) {
            Animation animation = GetComponentInChildren<Animation>();
            if (animation == null || !animation.isPlaying) {
                Logger.DebugCh("transition", "Done animating out " + (animation == null ? "(no anim)" : animation.name));
                ProcessClosingCallbacks();
                if (!DontDestroyOnClose) {
                    Destroy(gameObject);
                } else {
                    nonDestroyedPrompt = this;
                }
            }
        }
	}

    public bool IsClosingOrClosed() {
        return closing;
    }

    public void ProcessClosingCallbacks() {
        // The order is onPreClose, then onboarding flags, then the trigger, then the macro, then
        // onClose. When a trigger is queued it takes onClose, so onClose is not called directly.
        if (!havePocessedClosing) {
            havePocessedClosing = true;
            if (onPreClose != null) {
                onPreClose();
            }
            bool callClose = true;
            if (template != null) {
                if (!String.IsNullOrEmpty(template.setflags)) {
                    GameManager.instance.profile.AddOnboardingFlags(StringUtils.SplitByComma(template.setflags));
                }
                if (!String.IsNullOrEmpty(template.trigger)) {
                    callClose = false;
                    GameManager.instance.Triggers.QueueTrigger(template.trigger, onClose);
                }
                if (!String.IsNullOrEmpty(template.macro)) {
                    GameManager.instance.Triggers.RunMacro(template.macro);
                }
            }
            if (onClose != null && callClose) {
                onClose();
            }
        }
    }

    /// <summary>
    /// Returns null when the prefab fails to load or has no BasicPrompt component.
    /// </summary>
    public static BasicPrompt CreateForTemplate(PromptTemplate template) {
        string templatePath = template.template;
        if (string.IsNullOrEmpty(templatePath)) {
            templatePath = "DefaultPrompt";
        }
        GameObject go = RootUI.AddGameObjectToRoot("UI/prompts/" + templatePath);
        if (go) {
            BasicPrompt prompt = go.GetComponent<BasicPrompt>();
            if (prompt != null) {
                prompt.PopulateFromTemplate(template);
            } else {
                Logger.WarnCh("trigger", "Prompt " + templatePath + " doesn't have a BasicPrompt compatible component!");
            }
            return prompt;
        }
        return null;
    }

    public bool IsSameType(PromptTemplate promptt) {
        // Matches on prefab name and both image paths; this prompt's own template must be
        // non-null.
        return promptt != null && (template.template == promptt.template &&
            template.image == promptt.image &&
            template.image2 == promptt.image2);
    }
}

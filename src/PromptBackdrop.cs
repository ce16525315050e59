/*
 * Runs a full-screen backdrop behind a prompt. CreateForTemplate parses the template's backdrop
 * string, loads the named prefab from UI/prompts onto the root and calls PopulateFromTemplate.
 * That stores the template, sets an optional image and plays the in-transition. Close plays the
 * out-transition once, stops particle emission and starts particle fades. Update then waits for
 * the child animation to stop, plus a grace period, before destroying the object. IsSameType
 * reports whether another template names the same backdrop string.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class PromptBackdrop : MonoBehaviour
{
    /// <summary>
    /// Stored by PopulateFromTemplate and read by IsSameType.
    /// </summary>
    private com.torvinex.panda.proto.PromptTemplate template;
    
	/// <summary>
	/// A backdrop string starting with this prefix is rewritten to use the DefaultBackdrop prefab,
	/// with the rest of the string as the image.
	/// </summary>
	private static string imgPrefix = "img:";
    public UIImageWithPathSymbol Image1;

	/// <summary>
	/// Set once by Close. It stops a second out-transition, and from then on Update watches for the
	/// animation to end.
	/// </summary>
	private bool closing;

	public TweenAlpha fader;

    public AnimationClip transitionIn;
    public AnimationClip transitionOut;

    /// <summary>
    /// Zero means the stop time has not been recorded yet.
    /// </summary>
    private float timeWhenAnimationStopped;

    //What it says: This is the grace period for all particles to finish after the animation is stopped
    public float GracePeriodForParticles = 1f; 

    public void PopulateFromTemplate(com.torvinex.panda.proto.PromptTemplate template, string[] arguments)
    {
        this.template = template;

        // arguments[0] is the prefab name, so an image path is present only from index 1.
        if (arguments.Length > 1)
        {
            string imgname = arguments[1];
            Image1.SetPath(imgname);
        }

        AnimateIn();
    }
    
    void Start ()
    {
    }

	void Update()
	{
		if(closing) {
			Animation anim = GetComponentInChildren<Animation>();
			// A missing Animation counts as stopped, so the destroy countdown still starts.
			if(anim == null || !anim.isPlaying)
			{
                if (timeWhenAnimationStopped == 0)
                {
                    timeWhenAnimationStopped = Time.time;//Record the time when animation stoped.
                }
                else if (Time.time >= timeWhenAnimationStopped + GracePeriodForParticles)
                {
                    //Destroy once the animation is stopped, after a grace period for the particles to finish
                    Destroy(gameObject);
                }                
			}
		}
	}

    public void Close()
    {
        // The check on this skips destroyed components, and the closing flag makes a repeated
        // Close do nothing.
        if (this && !closing)
        {
			closing = true;
            AnimateOut();            
        }
    }

    private void AnimateIn()
    {
        if (transitionIn != null){
            // Each transition is optional. A missing clip leaves only the fader to play.
            UIUtils.FindAndPlayAnimation(gameObject, transitionIn);
        }
		if(fader != null){
			fader.Play(true);
		}
    }

    private void AnimateOut()
    {
        if (transitionOut != null)
        {
            UIUtils.FindAndPlayAnimation(gameObject, transitionOut);
        }
		if(fader != null){
			fader.Play(false);
		}

        // Emission stops as soon as the out-transition starts, so particles already emitted can
        // play out during the grace period.
        StopEmittingParticles();
    }

    private void StopEmittingParticles()
    {
        // Passing false leaves emitters on inactive children out.
        ParticleEmitter[] particleEmitters = gameObject.GetComponentsInChildren<ParticleEmitter>(false);
        foreach (ParticleEmitter emitter in particleEmitters)
        {
            emitter.emit = false;
        }

        // Particle colours are faded only when a fader exists, and they use its duration.
        if (fader != null)
        {
            ParticleAnimator[] particleAnimators = GetComponentsInChildren<ParticleAnimator>();

            foreach (ParticleAnimator animator in particleAnimators)
            {
                // The coroutine runs on the GameManager's helper, not on this component. The loop
                // in ParticleFader checks the animator and gameObject each frame.
                GameManager.instance.GetCoroutineHelper().StartCoroutine(ParticleFader(fader.duration, animator));
            }
        }
            
    }

    private System.Collections.IEnumerator ParticleFader(float duration, ParticleAnimator animator)
    {
        if (animator)
        {
            float begin = Time.time;
            float end = begin + duration;

            // The starting alpha of each colour key is captured once, before the loop.
            float[] startAlphas = new float[animator.colorAnimation.Length];
            for (int i = 0; i < animator.colorAnimation.Length; i++)
            {
                startAlphas[i] = animator.colorAnimation[i].a;
            }

            float durationScale = 1f / duration;

            // The loop ends after the duration, or as soon as the animator or this object is gone.
            while (Time.time < end && animator != null && gameObject != null)
            {
                float reverseProgress = (begin - Time.time) * durationScale;//Going from 0 to -duration. So we need to scale it back to 0 .. -1

                Color[] colorAnimation = animator.colorAnimation;
                for (int i = 0; i < colorAnimation.Length; i++)
                {
                    colorAnimation[i].a = startAlphas[i] * reverseProgress;
                }
                animator.colorAnimation = colorAnimation;

                yield return new WaitForEndOfFrame();
            }
        }
    }

    public bool IsSameType(com.torvinex.panda.proto.PromptTemplate template)
    {
        // A null template gives false. Otherwise the raw backdrop strings are compared exactly.
        return template != null && this.template.backdrop == template.backdrop;
    }

    public void PlayAnimation(string name)
    {
        Animation anim = GetComponentInChildren<Animation>();
        // A clip with the given name is played when present. Otherwise the aspect tween is started
        // instead.
        if (anim && anim.GetClip(name))
        {
            anim.Play(name);
        }
        else
        {
            PlayTween();
        }
    }

    private void PlayTween()
    {
        AnimationAspectFixer tween = GetComponentInChildren<AnimationAspectFixer>();
        if (tween)
        {
            tween.StartTween(); 
        }
    }
    private static string[] GetParts(string str)
    {
        return System.Text.RegularExpressions.Regex.Split(str, "\\s*,\\s*");
    }

    public static PromptBackdrop CreateForTemplate(com.torvinex.panda.proto.PromptTemplate template)
    {
        // After trimming, an empty backdrop string means no backdrop is created and null is
        // returned.
        string backdropTemplate = template.backdrop.Trim();
        if(string.IsNullOrEmpty(backdropTemplate)){
            return null;
        }
        // For example, "img:foo.png" becomes "DefaultBackdrop:foo.png". That splits into the
        // prefab name DefaultBackdrop and the image path foo.png.
        if(backdropTemplate.IndexOf(imgPrefix) == 0){
            backdropTemplate = "DefaultBackdrop:"+ backdropTemplate.Substring(imgPrefix.Length);
        }
        // Splits on colons and removes spaces around each one.
        string[] backdropTemplateParts = System.Text.RegularExpressions.Regex.Split(backdropTemplate,"\\s*:\\s*");

        GameObject backdrop = RootUI.AddGameObjectToRoot("UI/prompts/" + backdropTemplateParts[0]);
        if (backdrop)
        {
            PromptBackdrop backdropComponent = backdrop.GetComponent<PromptBackdrop>();
            if (backdropComponent != null)
            {
                backdropComponent.PopulateFromTemplate(template, backdropTemplateParts);
            }
            else
            {
                Logger.WarnCh("trigger", "PromptBackdrop " + backdropTemplate + " doesn't have a PromptBackdrop compatible component!");
            }
            // When the prefab has no PromptBackdrop, a warning is logged and null is returned.
            return backdropComponent;
        }
        else
        {
            Logger.WarnCh("trigger", "PromptBackdrop " + backdropTemplate + " couldn't be found!");

            return null;
        }
    }
}

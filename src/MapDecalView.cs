/*
 * Shows or hides its game object from the profile's onboarding flags and the active seasons, and
 * re-checks whenever the profile raises OnFlagsChanged. Start applies the state without animation
 * and subscribes; OnDestroy unsubscribes. In an animated change, the animator runs first, and the
 * object is activated or deactivated only when it calls back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Script to dynamically show / hide UI elements based on tutorial flags.
/// </summary>
public class MapDecalView : MonoBehaviour
{
	public MapDecalAnimator animator;

	public List<string> notFlags;
	public List<string> reqFlags;
	public List<string> overrideFlags;
	
	public string RequiredSeason;
	public string NotInSeason;

	private bool isEnabled;
	private UserProfile profile;
	
	// Use this for initialization
	void Start ()
	{
		profile = GameManager.instance.profile;
		if (profile != null)
		{
			SetFlags(profile, false);
			profile.OnFlagsChanged += OnFlagsChanged;
		}
	}

	void OnFlagsChanged()
	{
		if (profile != null)
		{
			SetFlags(profile, true);
		}
	}
	
	public void SetFlags(UserProfile profile, bool animated)
	{
		bool shouldEnable = IsEnabledForFlags(profile.GetOnboardingFlags());

		// The season checks can only turn an enabled result off, never turn a disabled one on.
		if (shouldEnable)
		{
			if (!string.IsNullOrEmpty(RequiredSeason) && !GameManager.instance.gameConfig.isSeasonActive(RequiredSeason))
			{
				shouldEnable = false;
			}

			if (!string.IsNullOrEmpty(NotInSeason) && GameManager.instance.gameConfig.isSeasonActive(NotInSeason))
			{
				shouldEnable = false;
			}
		}

		// Animation is used only when the visible state actually flips; otherwise the object is
		// simply set to match.
		bool stateChange = shouldEnable != isEnabled;
		isEnabled = shouldEnable;
		SetState(stateChange && animated);
	}

	private void SetState(bool animated)
	{
		if (animated)
		{
			if (animator != null)
			{
				animator.DoAnimation(isEnabled, OnAnimationEnded);
			}
			else
			{
				OnAnimationEnded();
			}
		}
		else
		{
			gameObject.SetActive(isEnabled);
		}
	}

	private void OnAnimationEnded()
	{
		SetState(false);
	}

	/// <summary>
	/// Precedence: any override flag enables; otherwise any not-flag disables; otherwise every
	/// required flag must be present. For example, reqFlags {A, B} with flags {A} gives false, but
	/// adding a present override flag gives true.
	/// </summary>
	private bool IsEnabledForFlags(List<string> flags)
	{
		bool foundOverrideFlag = false;
		if (overrideFlags != null)
		{
			foreach (string flag in overrideFlags)
			{
				if (flags.Contains(flag))
				{
					foundOverrideFlag = true;
					break;
				}
			}
		}
		
		if (foundOverrideFlag)
		{
			return true;
		}

		bool foundNotRequiredFlag = false;
		if (notFlags != null)
		{
			foreach (string flag in notFlags)
			{
				if (flags.Contains(flag))
				{
					foundNotRequiredFlag = true;
					break;
				}
			}
		}
		
		if (foundNotRequiredFlag)
		{
			return false;
		}
		
		bool foundRequiredFlagMissing = false;
		if (reqFlags != null)
		{
			foreach (string flag in reqFlags)
			{
				if (!flags.Contains(flag))
				{
					foundRequiredFlagMissing = true;
					break;
				}
			}
		}
		
		if (foundRequiredFlagMissing)
		{
			return false;
		}
		
		return true;
	}

	private void OnDestroy()
	{
		if (profile != null)
		{
			profile.OnFlagsChanged -= OnFlagsChanged;
		}
	}
}

/*
 * Provides one shared loading overlay on the UI root. The static Show creates it on first use,
 * resets it once through Populate, then sets its caption and optional description. Hide destroys
 * it and clears the shared reference, so the next Show builds a fresh panel. The static
 * SetProgress, AddProgress and ShowRandomTip do nothing when no panel exists. Populate also clears
 * the resource loader cache and JPG textures, and picks the localized subtitle object from the
 * device language.
 */
using System;
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween;

public class LoadingPanel : GameUiPanel
{
	public static string RESOURCE_NAME = "UI/LoadingPanel";

	public UILabel label;
	public UILabel desc;
	public GameObject Holder;
	public UISlider progress;
	public GameObject spinner;

	public UIImageWithPathSymbol Background;
	public GameObject SubJp;
	public GameObject SubCh;
	public GameObject SubKo;
	public GameObject SubChSimp;

	public GameObject titleHolder;

	public Texture BackgroundImage;
	public string BackgroundImageResName;


	private float progressValue;
	private bool isPreloader;
	private bool populated;

	/// <summary>
	/// The panel the static methods act on; Show creates it when null and Hide destroys it and
	/// resets it to null.
	/// </summary>
	private static LoadingPanel shared;

	/// <summary>
	/// The body runs once per panel instance, guarded by populated, so repeated Show calls don't
	/// hide the holder or reset the slider again; the slider is set to the stored value directly,
	/// without a tween.
	/// </summary>
	private void Populate()
	{
		if (!populated)
		{
			populated = true;
			UIUtils.SetActiveIfExists(Holder, false);
			if (progress)
			{
				progress.gameObject.SetActive(false);
				progress.sliderValue = progressValue;
			}

			if (desc)
			{
				desc.text = string.Empty;
			}

			AssetBundleManager.Instance.GetResourceLoader().ClearCache();
			SpritesLibrary.ClearJPGTextures();

			if (Background)
			{
				// Both branches leave the background hidden; Show turns it back on after Populate,
				// and ShowInvisible hides it again.
				if (!isPreloader)
				{
					Background.gameObject.SetActive(false);
					if (this.BackgroundImage != null)
					{
						Debug.LogWarning("Attempting to load background image '" + this.BackgroundImage + "'.");
						Background.SetTexture(this.BackgroundImage);
					}
					else if (!string.IsNullOrEmpty(this.BackgroundImageResName))
					{
						Debug.LogWarning("Attempting to load background image res name '" + this.BackgroundImageResName + "'.");
						Background.SetPath(this.BackgroundImageResName);
					}
				}
				else
				{
					Background.gameObject.SetActive(false);
				}
			}

			DoLanguages();
		}
	}

	/// <summary>
	/// Only "zh-hk" and "zh-tw" show the traditional Chinese subtitle, and any other key containing
	/// "zh" shows the simplified one; if SubCh is unassigned, shouldCheckSimpForChinese stays
	/// false, so those two keys show simplified too.
	/// </summary>
	private void DoLanguages()
	{
		bool shouldCheckSimpForChinese = false;
		string device_lang = Lang.GetDeviceLangKey();
		if (SubJp)
		{
			SubJp.SetActive(device_lang == "ja");
		}

		if (SubCh)
		{
			shouldCheckSimpForChinese = (device_lang == "zh-hk" || device_lang == "zh-tw");
			SubCh.SetActive(shouldCheckSimpForChinese);
		}

		if (SubKo)
		{
			SubKo.SetActive(device_lang == "ko");
		}

		if (SubChSimp)
		{
			SubChSimp.SetActive(!shouldCheckSimpForChinese && device_lang.Contains("zh"));
		}
	}

	// Use this for initialization
	public void Start()
	{

	}

	public void OnDestroy()
	{

	}

	/// <summary>
	/// A non-empty caption reveals the holder that Populate hid; an empty one leaves the holder as
	/// it is but still clears the label.
	/// </summary>
	public void SetText(string text)
	{
		if(!string.IsNullOrEmpty(text))
		{
			UIUtils.SetActiveIfExists(Holder, true);
		}
		label.text = text;
	}

	public void SetDesc(string text)
	{
		if(!string.IsNullOrEmpty(text))
		{
			UIUtils.SetActiveIfExists(Holder, true);
		}
		if(desc)
		{
			desc.text = text;
		}
	}

	/// <summary>
	/// Tweens the slider over 0.2 seconds but stores the target at once, so AddProgress builds on
	/// the target rather than the on-screen value; without a slider nothing is stored.
	/// </summary>
	public void DoSetProgress(float value)
	{
		if(progress)
		{
			progress.gameObject.SetActive(true);
			HOTween.To(progress, 0.2f, "sliderValue", value);
			progressValue = value;
		}
	}

	/// <summary>
	/// Goes through the static SetProgress, which acts on the shared panel; for example, a stored
	/// 0.3 plus 0.2 tweens to 0.5.
	/// </summary>
	public void DoAddProgress(float value)
	{
		progressValue += value;
		SetProgress(progressValue);
	}

	/// <summary>
	/// The int Range excludes its upper bound, so keys run from loadingtip_0 to
	/// loadingtip_(maxTips-1); with no tips configured, the description is cleared instead.
	/// </summary>
	public void DoShowRandomTip()
	{
		if (GameManager.HasInstance())
		{
			int maxTips = GameManager.instance.gameConfig.globalSettings.numberOfLoadingTips;
			string tip = string.Empty;
			if (maxTips > 0)
			{
				tip = Lang.GetString("loadingtip_" + UnityEngine.Random.Range(0, maxTips), string.Empty, false);
			}
			
			SetDesc(tip);
		}
	}

	public void Remove()
	{
		GameObject.Destroy(this.gameObject);
	}

	/// <summary>
	/// Pushes the new object to local z -200; returns null if the prefab has no LoadingPanel.
	/// </summary>
	public static LoadingPanel CreateAndAddToRoot()
	{
		GameObject obj = RootUI.AddGameObjectToRoot(LoadingPanel.RESOURCE_NAME).gameObject;
		Vector3 newzMove = obj.transform.localPosition;
		newzMove.z = -200.0f;
		obj.transform.localPosition = newzMove;
		LoadingPanel panel = obj.GetComponent<LoadingPanel>();
		return panel;
	}

	/// <summary>
	/// A null desc keeps the current description, while an empty text still clears the caption.
	/// </summary>
	public static LoadingPanel Show(string text = "", string desc = null, bool preloader = false)
	{
		if (shared == null)
		{
			shared = CreateAndAddToRoot();
		}
		shared.isPreloader = preloader;
		shared.Populate();
		shared.SetText(text);
		if(desc != null)
		{
			shared.SetDesc(desc);
		}

		if (shared != null && shared.Background)
		{
			shared.Background.gameObject.SetActive(true);
		}

		if (shared != null && shared.titleHolder)
		{
			shared.titleHolder.gameObject.SetActive(true);
		}

		return shared;
	}
	public static void Hide()
	{
		if(shared)
		{
			GameObject.Destroy(shared.gameObject);
			shared = null;
		}
	}

	public static void SetProgress(float value)
	{
		if(shared)
		{
			shared.DoSetProgress(value);
		}
	}

	public static void AddProgress(float value)
	{
		if (shared)
		{
			shared.DoAddProgress(value);
		}
	}

	public static void ShowRandomTip()
	{
		if (shared)
		{
			shared.DoShowRandomTip();
		}

	}

	public void StopAnimation ()
	{
		if (spinner)
		{
			Animation anim = spinner.GetComponent<Animation>();
			if (anim)
			{
				anim.Stop();
			}
		}
	}

	/// <summary>
	/// Reuses Show with an empty caption, then hides the background and title.
	/// </summary>
	public static void ShowInvisible ()
	{
		LoadingPanel loading = LoadingPanel.Show(string.Empty, preloader: false);
		if (loading != null && loading.Background)
		{
			loading.Background.gameObject.SetActive(false);
		}

		if (loading != null && loading.titleHolder)
		{
			loading.titleHolder.gameObject.SetActive(false);
		}
	}
}

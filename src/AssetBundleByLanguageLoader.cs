

/*
 * Loads an asset bundle only when its manifest entry lists the current language key.
 */
using UnityEngine;
using System.Collections.Generic;


public class AssetBundleByLanguageLoader: AssetBundleLoader
{
	protected override bool ShouldLoadAssetBundle(BundleManifestEntry manifestEntry, string langKey, Dictionary<string,AssetBundle> existingAssetBundles)
	{
		return manifestEntry.shouldLoadOnLanguage.Contains (langKey);
	}
}

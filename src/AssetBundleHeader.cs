/*
 * Holds per-bundle settings: a main asset, a startup-load flag and language keys.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleHeader : MonoBehaviour
{
	public GameObject MainAsset;
	public bool ShouldLoadOnStartup;
	public List<string> ShouldLoadOnLanguage = new List<string>();
}

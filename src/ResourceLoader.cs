/*
 * Loads Unity assets by name, trying the asset bundle manager first and then falling back to
 * Resources. A bundle miss, or having no bundle manager, makes Resources.Load the fallback.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceLoader
{
    private AssetBundleManager bundleManager;

    private Dictionary<string, Object> assetList = new Dictionary<string, Object>();


    public ResourceLoader(AssetBundleManager bundleManager)
    {
        this.bundleManager = bundleManager;
    }

    public T Load<T>(string name) where T : Object
    {
        T obj = null;
        if (bundleManager != null)
        {
            obj = bundleManager.LoadResource<T>(name);
        }

        if (obj == null)
        {
            obj = Resources.Load<T>(name);
        }

        return obj;
    }

    private void CacheAsset(string name, Object asset)
    {
        assetList[name] = asset;
    }

    public Object Load(string name)
    {
        return this.Load<Object>(name);
    }

    public void ClearCache()
    {
        assetList.Clear();
    }
}

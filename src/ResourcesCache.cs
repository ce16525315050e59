/*
 * Caches Resources.Load results per path for the life of the process, since nothing here removes
 * entries. Low-performance and low-memory devices bypass the cache entirely, so these assets are
 * not held in memory.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourcesCache
{
    static readonly Dictionary<string, Object> _cache = new Dictionary<string, Object>();

    public static Object Load(string path)
    {
        if (PandaDevice.IsLowPerformance || PandaDevice.IsLowMemory)
        {
            return  Resources.Load(path);
        }
        // A path that loads as null is stored as null and is not retried.
        if (!_cache.ContainsKey(path))
        {
            try
            {
                _cache[path] = Resources.Load(path);
            }
            catch (System.Exception)
            {

            }
        }
        return _cache[path];
    }
}

/*
 * Pools RenderTextures by exact size so that released textures can be handed out again. Get takes
 * the most recently pooled texture for that size or creates one, and records it as used. Release
 * frees the texture's GPU contents, removes it from the used list and files it under its size key.
 * Report logs both groups and estimates their memory.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RenderTexturePool
{
	/// <summary>
	/// Values are List&lt;RenderTexture&gt; stored as object and cast back on each read. A size's
	/// list exists only once a texture of that size has been released.
	/// </summary>
	private static readonly Dictionary<string, object> SizeToTextureMap = new Dictionary<string, object>();

	private static readonly List<RenderTexture> UsedTextures = new List<RenderTexture>();

	public static RenderTexture Get(int width, int height, string debugName = "")
	{
		string key = RenderTexturePool.GetKey(width, height);
		RenderTexture renderTexture = null;
		if (RenderTexturePool.SizeToTextureMap.ContainsKey(key))
		{
			List<RenderTexture> list = RenderTexturePool.SizeToTextureMap[key] as List<RenderTexture>;
			int count = list.Count;
			if (count > 0)
			{
				// Takes from the end, so the most recently released texture is reused first and
				// removal costs no shifting.
				renderTexture = list[count - 1];
				list.RemoveAt(count - 1);
				Logger.LogCh("asset", new object[]
				{
					"Reused RenderTexture " + width + "x" + height + ": " + debugName
				});
			}
		}
		if (renderTexture == null)
		{
			// Depth buffer bits are 0, so new textures have no depth buffer.
			renderTexture = new RenderTexture(width, height, 0);
			Logger.LogCh("asset", new object[]
			{
				"Created RenderTexture " + width + "x" + height + ": " + debugName
			});
		}
		RenderTexturePool.UsedTextures.Add(renderTexture);
		// A null debugName becomes an empty name, as RenderTexture names are set to a string
		// either way.
		renderTexture.name = ((debugName == null) ? string.Empty : debugName);
		return renderTexture;
	}

	public static void Release(RenderTexture rt)
	{
		// Unity's object bool conversion treats both null and destroyed textures as false, and
		// those are ignored.
		if (!rt)
		{
			return;
		}
		int width = rt.width;
		int height = rt.height;
		string key = RenderTexturePool.GetKey(width, height);
		// Contents are discarded and the texture released, but the object is kept; Unity recreates
		// its storage when it is next used.
		rt.DiscardContents();
		rt.Release();
		RenderTexturePool.UsedTextures.Remove(rt);
		if (!RenderTexturePool.SizeToTextureMap.ContainsKey(key))
		{
			RenderTexturePool.SizeToTextureMap[key] = new List<RenderTexture>();
		}
		List<RenderTexture> list = RenderTexturePool.SizeToTextureMap[key] as List<RenderTexture>;
		// This guard keeps a texture released twice from sitting twice in the pool and being
		// handed out to two callers.
		if (!list.Contains(rt))
		{
			Logger.LogCh("asset", new object[]
			{
				string.Concat(new object[]
				{
					"Released RenderTexture ",
					width,
					"x",
					height,
					": ",
					rt.name
				})
			});
			list.Add(rt);
		}
	}

	public static void Report()
	{
		Logger.InfoCh("asset", new object[]
		{
			"RenderTexturePool Report:"
		});
		Logger.InfoCh("asset", new object[]
		{
			"Used"
		});
		int totalPixels = 0;
		using (List<RenderTexture>.Enumerator enumerator = RenderTexturePool.UsedTextures.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				RenderTexture current = enumerator.Current;
				Logger.LogCh("asset", new object[]
				{
					string.Concat(new object[]
					{
						current.width,
						"x",
						current.height,
						"  ",
						current.name
					})
				});
				totalPixels += current.width * current.height;
			}
		}
		Logger.InfoCh("asset", new object[]
		{
			"Pooled:"
		});
		int pooledCount = 0;
		using (Dictionary<string, object>.ValueCollection.Enumerator pooledEnumerator = RenderTexturePool.SizeToTextureMap.Values.GetEnumerator())
		{
			while (pooledEnumerator.MoveNext())
			{
				object entry = pooledEnumerator.Current;
				List<RenderTexture> list = entry as List<RenderTexture>;
				foreach (RenderTexture texture in list)
				{
					pooledCount++;
					Logger.LogCh("asset", new object[]
					{
						string.Concat(new object[]
						{
							texture.width,
							"x",
							texture.height,
							"  ",
							texture.name
						})
					});
					// Pooled textures count toward the total too, so the figure covers all memory
					// the pool holds.
					totalPixels += texture.width * texture.height;
				}
			}
		}
		Logger.InfoCh("asset", new object[]
		{
			string.Concat(new object[]
			{
				"Used: ",
				RenderTexturePool.UsedTextures.Count,
				" Pooled: ",
				pooledCount,
				" Total pixels = ",
				totalPixels.ToString("#,##0"),
				" Total bytes = ",
				(totalPixels * 4).ToString("#,##0")
			})
		});
	}

	private static string GetKey(int width, int height)
	{
		// For example, 64 by 32 gives "64,32", so only exact sizes share a pool list.
		return width + "," + height;
	}

	/// <summary>
	/// Rounds a requested size to a power-of-two tier, capped on weak devices. For example, 100
	/// gives 128; 200 gives 256, or 128 on a low-performance device; 400 gives 512, or 256 on a
	/// low-memory device.
	/// </summary>
	public static int GetPreferedSize(int size)
	{
		if (size <= 48)
		{
			return 32;
		}
		if (size <= 96)
		{
			return 64;
		}
		if (size <= 160 || PandaDevice.IsLowPerformance)
		{
			return 128;
		}
		if (size <= 320 || PandaDevice.IsLowMemory)
		{
			return 256;
		}
		return 512;
	}
}

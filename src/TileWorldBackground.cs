/*
 * Dresses the world backdrop from a homeland template. Setup resolves border and floor texture
 * paths, effect shader names, an optional prefab and a tint, falling back to defaults, and then
 * Load fetches the textures, optionally bakes shader effects into them, assigns them to the Border
 * and Grid renderers, sets the camera shader and instantiates the prefab. A loaded flag keeps Load
 * and Unload paired: Load does nothing while loaded, and Unload destroys the textures, the baked
 * copies and, unless told to keep it, the prefab. OnEnable and OnDisable reload and release with
 * the component.
 */
using UnityEngine;

using System;

using com.torvinex.panda.proto;

public class TileWorldBackground : MonoBehaviour
{
	/// <summary>
	/// Not constant: SetDefaultByNames replaces both default paths, which changes every later
	/// fallback.
	/// </summary>
	private string DefaultBorder = "res/bg/BorderGrass";
	private string DefaultGrid = "res/bg/FloorGrass";
	private readonly Color DefaultColor = new Color(0.11f, 0.82f, 0.11f);
	const string DefaultEffect = null;

	const string DefaultPrefab = null;
	const string DefaultCamEffect = null;

	public Renderer Border = null;
	public Renderer Grid = null;

	public GameObject HomeCanvasEffect = null;

	public event System.Action OnChanged;

	string bgBorder;
	string bgGrid;

	public bool IsSnowGrid { get; private set; }

	string floorEffect;
	string borderEffect;
	string bgPrefab;
	string camEffect;

	Color color;

	JPGAlphaTexture borderTexture = new JPGAlphaTexture();
	JPGAlphaTexture gridTexture = new JPGAlphaTexture();


	public void Setup(HomelandTemplate template)
	{
		// Unloading first clears the loaded flag, so Load below is not skipped because of an
		// earlier theme.
		Unload();

		if (template == null)
			template = GameManager.instance.gameConfig.FindHomelandById("default");

		// Override the theme if it's a streamed homeland - we don't have that asset!
		if (template == null ||
		    (PandaDevice.IsLowPerformance &&
		     ((!string.IsNullOrEmpty(template.border) && !SpritesLibrary.IsResPath(template.border))
		      || (!string.IsNullOrEmpty(template.floor) && !SpritesLibrary.IsResPath(template.floor)))))
		{
			// Defaults are used when no template is found. On low-performance devices they are
			// also used when the border or floor names a path that SpritesLibrary does not treat
			// as a res path.
			LoadDefault();
		}
		else
		{
			// Each empty template field falls back to its default. The effect, prefab and camera
			// defaults are null, which the later steps treat as "none".
			bgBorder = string.IsNullOrEmpty(template.border) ? DefaultBorder : template.border;
			bgGrid = string.IsNullOrEmpty(template.floor) ? DefaultGrid : template.floor;
			floorEffect = string.IsNullOrEmpty(template.floorEffect) ? DefaultEffect : template.floorEffect;
			borderEffect = string.IsNullOrEmpty(template.borderEffect) ? DefaultEffect : template.borderEffect;
			bgPrefab = string.IsNullOrEmpty(template.prefab) ? DefaultPrefab : template.prefab;
			camEffect = string.IsNullOrEmpty(template.camEffect) ? DefaultCamEffect : template.camEffect;
			color = string.IsNullOrEmpty(template.color) ? DefaultColor : HexToColor(template.color);


			//in case of bg - always use alpha texture shader, in case of usual island - use usual grid shader
			Grid.material.shader = Shader.Find(template.tags.Contains("sametype") ? "tk2d/SolidVertexColor" : "AlphaShader");
			// The grid shader is chosen before Load so that Load's texture assignments land on the
			// material using that shader.
			Load();
		}

		// The "growsize" tag scales the whole background by 1.08. Otherwise the scale is reset to
		// 1, so an earlier theme's scale does not carry over.
		bool growSize = template != null && template.tags.Contains("growsize");
		if (growSize)
		{
			transform.localScale = new Vector3(1.08f, 1.08f, 1.08f);
		}
		else
		{
			transform.localScale = new Vector3(1, 1, 1);
		}

		// Fires after every Setup, whether the defaults or the template were used.
		if (OnChanged != null) OnChanged();
	}

	private void LoadDefault()
	{
		bgBorder = DefaultBorder;
		bgGrid = DefaultGrid;
		floorEffect = DefaultEffect;
		borderEffect = DefaultEffect;
		bgPrefab = DefaultPrefab;
		camEffect = DefaultCamEffect;
		color = DefaultColor;
		Load();
		// The default theme always uses the solid vertex colour shader, set here after Load.
		Grid.material.shader = Shader.Find("tk2d/SolidVertexColor");
	}

	/// <summary>
	/// The tint resolved by Setup; nothing in this class applies it.
	/// </summary>
	public Color Color { get { return color; } }

	public void SetDefaultByNames(string bgBorder, string bgGrid)
	{
		DefaultBorder = bgBorder;
		DefaultGrid = bgGrid;
		// Unloads and clears the loaded flag so LoadDefault actually reloads, even if textures are
		// already in place.
		Unload();

		LoadDefault();
	}


	public void Load()
	{
		// With both paths empty nothing loads and the flag stays false, so a later call can still
		// load.
		if (loaded) return;
		if (string.IsNullOrEmpty(bgBorder) && string.IsNullOrEmpty(bgGrid)) return;

		loaded = true;

		if (HomeCanvasEffect && PandaDevice.IsLowPerformance)
			HomeCanvasEffect.SetActive(false);

		if (string.IsNullOrEmpty(bgBorder))
			bgBorder = DefaultBorder;
		if (string.IsNullOrEmpty(bgGrid))
			bgGrid = DefaultGrid;


		// True for any floor path containing "Snow" or "Xmas".
		IsSnowGrid = bgGrid.Contains("Snow") || bgGrid.Contains("Xmas");

		borderTexture = SpritesLibrary.LoadJPGTextureWithAlpha(bgBorder, false);
		// When the border has no main texture, it falls back to DefaultBorder.
		if (borderTexture.MainTexture == null)
		{
			if (!string.IsNullOrEmpty(bgBorder))
				borderTexture = SpritesLibrary.LoadJPGTextureWithAlpha(bgBorder, false);
			if (borderTexture.MainTexture == null)
				borderTexture = SpritesLibrary.LoadJPGTextureWithAlpha(DefaultBorder, false);
		}


		gridTexture = SpritesLibrary.LoadJPGTextureWithAlpha(bgGrid, false);
		if (gridTexture.MainTexture == null)
		{
			if (!string.IsNullOrEmpty(bgGrid))
				gridTexture = SpritesLibrary.LoadJPGTextureWithAlpha(bgGrid, false);
			if (gridTexture.MainTexture == null)
				gridTexture = SpritesLibrary.LoadJPGTextureWithAlpha(DefaultGrid, false);
		}

		// Effect baking, and the camera shader further down, run only on devices that are neither
		// low-performance nor low-memory.
		bool beBusyWithFullscreenShaders = !PandaDevice.IsLowPerformance && !PandaDevice.IsLowMemory;

		Texture tmp = borderTexture.MainTexture;
		if (tmp)
		{
			if (!string.IsNullOrEmpty(borderEffect) && beBusyWithFullscreenShaders)
			{
				var borderShader = Shader.Find(borderEffect);
				if (borderShader)
				{
					tmp = BakeEffect(borderTexture, new Material(borderShader));
				}
			}
			Border.material.mainTexture = tmp;
		}
		tmp = gridTexture.MainTexture;
		if (tmp)
		{
			if (!string.IsNullOrEmpty(floorEffect) && beBusyWithFullscreenShaders)
			{
				var gridShader = Shader.Find(floorEffect);
				if (gridShader)
				{
					tmp = BakeEffect(gridTexture, new Material(gridShader));
				}
			}

			//apply separately cause this is bg (maybe watercolor) shader effect
			if (borderTexture.AlphaTexture)
				Grid.material.SetTexture("_AlphaTex", borderTexture.AlphaTexture);
			// The grid takes its _AlphaTex from the border texture's alpha, not from its own.
			Grid.material.mainTexture = tmp;
		}

		// Apply the camera effect shader to the world!
		if (!PandaDevice.IsLowPerformance && !PandaDevice.IsLowMemory)
		{
			// Passes null to SetCameraShader when the theme has no camera effect.
			Shader camShader = null;
			if (!string.IsNullOrEmpty(camEffect))
				camShader = Shader.Find(camEffect);

			if (WorldView.current)
				WorldView.current.SetCameraShader(camShader);
		}

		// Load the bg prefab...
		LoadBGPrefab();
	}

	private void LoadBGPrefab()
	{
		// A "s3/" prefix means a streamed asset bundle looked up by the rest of the name, so
		// "s3/winter" asks for "winter"; any other path goes through Resources.Load.
		if (!string.IsNullOrEmpty(bgPrefab))
		{
			GameObject prefab = null;
			if (bgPrefab.StartsWith("s3/"))
			{
				string assetName = bgPrefab.Substring("s3/".Length);
				Logger.InfoCh("asset", "Loading streamed bg prefab " + assetName);
				var ab = StreamingContentLoader.Instance.GetAssetBundle(assetName);
				if (ab)
				{
					ab.LoadAllAssets();
					prefab = ab.mainAsset as GameObject;
				}
			}
			else
			{
				prefab = Resources.Load(bgPrefab) as GameObject;
			}

			if (prefab)
			{
				// The instance is parented under this object and kept in loadedPefab so Unload can
				// destroy it.
				loadedPefab = (GameObject)Instantiate(prefab);
				loadedPefab.transform.parent = transform;
			}
		}
	}

	/// <summary>
	/// Blits the texture through the effect material into a temporary render texture and reads the
	/// pixels back. If group.CanDestroy is set, the source texture is overwritten in place.
	/// Otherwise a new RGB24 texture is made and tracked in bakedTextures so that Unload destroys
	/// it.
	/// </summary>
	private Texture BakeEffect(JPGAlphaTexture group, Material mat)
	{
		Texture2D tex2d = group.MainTexture as Texture2D;
		if (tex2d == null)
			return null;

		// ReadPixels reads from the active render target, so the previous target is saved here and
		// restored after the read.
		RenderTexture prev = RenderTexture.active;
		RenderTexture rt = RenderTexture.GetTemporary(tex2d.width, tex2d.height);
		RenderTexture.active = rt;

		Graphics.Blit(tex2d, rt, mat);

		if (group.CanDestroy)
		{
			tex2d.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
			tex2d.Apply();
		}
		else
		{
			// Need to make a new texture...
			Texture2D tex2dNew = new Texture2D(tex2d.width, tex2d.height, TextureFormat.RGB24, false);
			tex2dNew.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
			tex2dNew.Apply();
			bakedTextures.Add(tex2dNew);
			tex2d = tex2dNew;
		}

		RenderTexture.active = prev;

		RenderTexture.ReleaseTemporary(rt);

		return tex2d;
	}

	/// <summary>
	/// OnDestroy passes true because the prefab instance is a child and is destroyed along with
	/// this object anyway.
	/// </summary>
	public void Unload(bool maintainPrfab = false)
	{
		if (!loaded) return;
		// The flag is cleared first, so a later Load rebuilds everything from the resolved paths.
		loaded = false;
		borderTexture.Destroy();
		gridTexture.Destroy();
		foreach (Texture2D baked in bakedTextures)
			if (baked)
				Destroy(baked);
		bakedTextures.Clear();
		if (!maintainPrfab && loadedPefab)
			Destroy(loadedPefab);
	}

	public void OnEnable()
	{
		// Reloads with the paths already resolved when the component is enabled again after
		// OnDisable unloaded them.
		if (!loaded)
		{
			Load();
		}
	}

	Color HexToColor(string hex)
	{
		// Reads the first six characters as RR, GG and BB pairs with alpha fixed at 255; for
		// example, "1CD11C" gives 28, 209, 28. Extra characters are ignored.
		byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
		return new Color32(r, g, b, 255);
	}


	public void OnDisable()
	{
		Unload();
	}

	public void OnDestroy()
	{
		Unload(true);
	}

	/// <summary>
	/// True between a Load that got past its early returns and the next Unload.
	/// </summary>
	bool loaded;

	GameObject loadedPefab;

	/// <summary>
	/// Textures created by BakeEffect that this component owns and must destroy.
	/// </summary>
	System.Collections.Generic.List<Texture2D> bakedTextures = new System.Collections.Generic.List<Texture2D>();
}

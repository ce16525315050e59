/*
 * Shows an entity template's portrait, either as a texture or as a sprite, inside a Width by
 * Height box. SetTemplate stores the template; Start does the same from TemplateId, but only in
 * play mode. DrawPortait then picks the source: a building uses its uiImage sprite path or a
 * rendered texture, and a troop uses its large or small image, either as a loaded JPG-with-alpha
 * texture or as a sprite path. The drawn flag limits DrawPortait to one draw per template. The
 * shader methods restyle the portrait afterwards, and render textures go back to RenderTexturePool
 * on destroy or are redrawn after a resume if they were lost.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Also runs in edit mode, which is why Start checks Application.isPlaying before looking up a
/// template.
/// </summary>
[ExecuteInEditMode]
public class ItemPortraitSymbol : SymbolDefinition
{
	public enum PortraitType
	{
		Texture = 0,
		Sprite = 1
	}

	public UITexture InternalTexture2d;

	public ScaleToFitUISprite InternalUISprite;

	public EntityTemplate activeTemplate;

	public EntityVariationTemplateWrapper activeVariation;

	private bool drawn;

	public string TemplateId;

	public bool UseSmallTroopIcon;

	private JPGAlphaTexture loadedJpgTexture;

	public int Width = 240;

	public int Height = 240;

	/// <summary>
	/// Both children start hidden; the draw methods activate whichever one shows the portrait.
	/// </summary>
	private void Awake()
	{
		if ((bool)InternalTexture2d)
		{
			InternalTexture2d.gameObject.SetActive(false);
		}
		if ((bool)InternalUISprite)
		{
			InternalUISprite.gameObject.SetActive(false);
		}
	}

	public void Start()
	{
		if (Application.isPlaying)
		{
			SpawnByTemplateId();
		}
	}

	private void SpawnByTemplateId()
	{
		// The lookup is skipped when TemplateId is empty or the current template already has that
		// id.
		if (!string.IsNullOrEmpty(TemplateId) && (activeTemplate == null || activeTemplate.id != TemplateId))
		{
			EntityTemplate entityTemplate = GameManager.instance.gameConfig.FindEntityTemplateForId(TemplateId);
			if (entityTemplate != null)
			{
				SetTemplate(entityTemplate);
			}
			else
			{
				Logger.Warn(ErrorCode.ASSET_ERROR, "Could not find TemplateId:" + TemplateId + " for ItemPortraitSymbol.");
			}
		}
	}

	public void SetTemplate(EntityTemplate template, EntityVariationTemplateWrapper variation = null, bool drawImmediately = true)
	{
		// Clearing drawn allows a redraw. With drawImmediately false, the caller must call
		// DrawPortait itself.
		drawn = false;
		activeTemplate = template;
		activeVariation = variation;
		// Keeps TemplateId matched to the template; a null template gives an empty id, which
		// SpawnByTemplateId ignores.
		TemplateId = ((template != null) ? template.id : string.Empty);
		if (drawImmediately)
		{
			DrawPortait();
		}
	}

	public bool DrawPortait()
	{
		// Returns false when already drawn or when there is no template. Otherwise it returns
		// true, including for other template types, where both children are hidden.
		if (drawn || activeTemplate == null)
		{
			return false;
		}
		drawn = true;
		if (activeTemplate is BuildingTemplate)
		{
			BuildingTemplate buildingTemplate = activeTemplate as BuildingTemplate;
			if (!string.IsNullOrEmpty(buildingTemplate.uiImage))
			{
				DrawUIImagePath(buildingTemplate.uiImage);
			}
			else
			{
				// On low-performance devices the render width shrinks; for example, Width 240 with
				// lowPerformanceSpriteScale 0.5 gives 120. SetTexture still scales the result to
				// fit Width by Height.
				int w = ((!PandaDevice.IsLowPerformance) ? Width : Mathf.FloorToInt((float)Width * GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale));
				RenderTexture texture = EntityPrefabTextureMaker.GenerateFor(activeTemplate as BuildingTemplate, activeVariation, w);
				SetTexture(texture);
			}
		}
		else if (activeTemplate is TroopTemplate)
		{
			TroopTemplate troopTemplate = activeTemplate as TroopTemplate;
			string path = (UseSmallTroopIcon ? troopTemplate.uiImageSmall : troopTemplate.uiImage);
			// Dynamically loaded paths become a texture, and the previously loaded JPG texture is
			// destroyed before the next one loads.
			if (SpritesLibrary.IsDynamicLoadedPath(path))
			{
				if (loadedJpgTexture.MainTexture)
				{
					loadedJpgTexture.Destroy();
				}
				loadedJpgTexture = SpritesLibrary.LoadJPGTextureWithAlpha(path);
				if (loadedJpgTexture.MainTexture)
				{
					// The sprite is hidden so that only the texture child shows the troop.
					InternalUISprite.gameObject.SetActive(false);
					SetTexture(loadedJpgTexture.MainTexture);
				}
			}
			else
			{
				DrawUIImagePath(path);
			}
		}
		else
		{
			InternalUISprite.gameObject.SetActive(false);
			InternalTexture2d.gameObject.SetActive(false);
		}
		return true;
	}

	private void SetTexture(Texture texture)
	{
		InternalTexture2d.gameObject.SetActive(true);
		InternalTexture2d.mainTexture = texture;
		// Fits the texture's aspect into Width by Height. This method does not hide the sprite
		// child; callers do that.
		InternalTexture2d.transform.localScale = UIUtils.GetScaledToFit(texture.width, texture.height, Width, Height);
	}

	public void DrawUIImagePath(string path)
	{
		// An empty path hides the sprite and leaves the texture child as it was.
		if (!string.IsNullOrEmpty(path))
		{
			InternalUISprite.gameObject.SetActive(true);
			InternalUISprite.Width = Width;
			InternalUISprite.Height = Height;
			InternalUISprite.ChangeSpriteUsingPath(path);
		}
		else
		{
			InternalUISprite.gameObject.SetActive(false);
		}
	}

	public void ApplyAlphaClipShader()
	{
		// When the texture child is showing, only its shader changes. Otherwise the sprite is
		// copied into the texture child with the hero alpha-clip shader.
		if (InternalTexture2d != null && InternalTexture2d.gameObject.activeSelf)
		{
			InternalTexture2d.shader = Shader.Find("Unlit/Premultiplied Colored (AlphaClip)");
		}
		else
		{
			ConvertUISpriteToTexture2D("Unlit/Hero Premultiplied Colored (AlphaClip)");
		}
	}

	public void ApplyBlackAndWhite(PortraitType type)
	{
		UIPanel uIPanel = UIPanel.Find(base.transform);
		// Uses the AlphaClip shader variant unless a parent panel is found with no clipping; when
		// no panel is found, the clip variant is used as well.
		string shaderSuffix = (((bool)uIPanel && uIPanel.clipping == UIDrawCall.Clipping.None) ? string.Empty : " (AlphaClip)");
		if (InternalTexture2d != null && InternalTexture2d.gameObject.activeSelf)
		{
			string shaderName;
			switch (type)
			{
			default:
				shaderName = null;
				break;
			case PortraitType.Texture:
				shaderName = "BWShader";
				break;
			case PortraitType.Sprite:
				shaderName = "BWUISpriteShader";
				break;
			}
			InternalTexture2d.shader = Shader.Find(shaderName + shaderSuffix);
		}
		else if ((bool)InternalUISprite && (bool)InternalTexture2d)
		{
			UISprite sprite = InternalUISprite.GetSprite();
			if (sprite == null)
			{
				return;
			}
			if (sprite != null && sprite.atlas != null)
			{
				UIAtlas atlas = sprite.atlas;
				UIAtlas.Sprite atlasSprite = sprite.GetAtlasSprite();
				Texture2D mainTexture = atlas.texture;
				if (mainTexture == null)
				{
					return;
				}
				SetTexture(mainTexture);
				if (atlasSprite != null && InternalTexture2d != null)
				{
					Rect inner = atlasSprite.inner;
					float width = mainTexture.width;
					float height = mainTexture.height;
					// Turns the sprite's pixel rect into fractions of the atlas, with y counted
					// from the bottom. For example, inner (100, 50, 64, 64) in a 512x256 atlas
					// gives (0.195, 0.555, 0.125, 0.25).
					Vector4 clipCoord = new Vector4(inner.x / width, 1f - (inner.y + inner.height) / height, inner.width / width, inner.height / height);
					InternalTexture2d.shader = Shader.Find("BWUISpriteShader" + shaderSuffix);
					InternalTexture2d.material.SetVector("ClipCoord", clipCoord);
					// Copying the sprite's scale makes the texture cover the same area the sprite
					// did.
					InternalTexture2d.gameObject.transform.localScale = InternalUISprite.gameObject.transform.localScale;
				}
			}
		}
		// Runs on every path that did not return early.
		InternalUISprite.gameObject.SetActive(false);
	}

	public void OnDestroy()
	{
		// Render textures are handed back to RenderTexturePool, while loaded JPG textures are
		// destroyed.
		if ((bool)InternalTexture2d && InternalTexture2d.mainTexture is RenderTexture)
		{
			RenderTexture t = InternalTexture2d.mainTexture as RenderTexture;
			ReleaseRT(t);
		}
		if ((bool)loadedJpgTexture.MainTexture)
		{
			loadedJpgTexture.Destroy();
		}
	}

	private static void ReleaseRT(RenderTexture t)
	{
		RenderTexturePool.Release(t);
	}

	private void OnApplicationPause(bool pause)
	{
		Logger.LogCh("CLANFLAG", "On pause: " + pause);
		if (!pause)
		{
			// On resume, a coroutine checks whether the render texture survived the pause.
			StartCoroutine(RegenerateTexture());
		}
	}

	/// <summary>
	/// Does the same copy as the sprite branch of ApplyBlackAndWhite, but with the given shader,
	/// and hides the sprite only when the atlas sprite and texture child exist.
	/// </summary>
	private void ConvertUISpriteToTexture2D(string shaderName)
	{
		if ((bool)InternalUISprite && (bool)InternalTexture2d)
		{
			UISprite sprite = InternalUISprite.GetSprite();
			if (sprite == null)
			{
				return;
			}
			if (sprite != null && sprite.atlas != null)
			{
				UIAtlas atlas = sprite.atlas;
				UIAtlas.Sprite atlasSprite = sprite.GetAtlasSprite();
				Texture2D mainTexture = atlas.texture;
				if (mainTexture == null)
				{
					return;
				}
				SetTexture(mainTexture);
				if (atlasSprite != null && InternalTexture2d != null)
				{
					Rect inner = atlasSprite.inner;
					float width = mainTexture.width;
					float height = mainTexture.height;
					Vector4 clipCoord = new Vector4(inner.x / width, 1f - (inner.y + inner.height) / height, inner.width / width, inner.height / height);
					InternalTexture2d.shader = Shader.Find(shaderName);
					InternalTexture2d.material.SetVector("ClipCoord", clipCoord);
					InternalTexture2d.gameObject.transform.localScale = InternalUISprite.gameObject.transform.localScale;
					InternalUISprite.gameObject.SetActive(false);
				}
			}
		}
	}

	private IEnumerator RegenerateTexture()
	{
		// Waits briefly after resume before checking the texture.
		yield return new WaitForSeconds(0.1f);
		if ((bool)InternalTexture2d && InternalTexture2d.mainTexture is RenderTexture)
		{
			RenderTexture renderTexture = InternalTexture2d.mainTexture as RenderTexture;
			// When a render texture's contents were lost, it is released and drawn is cleared, so
			// DrawPortait renders a new one from the same template.
			if (!renderTexture.IsCreated())
			{
				ReleaseRT(renderTexture);
				InternalTexture2d.mainTexture = null;
				drawn = false;
				DrawPortait();
			}
		}
	}

	private void OnDrawGizmos()
	{
		Gizmos.matrix = base.transform.localToWorldMatrix;
		Gizmos.color = new Color(0f, 1f, 0f, 0.3f);
		Vector3 size = default(Vector3);
		size.x = (float)Width / base.transform.localScale.x;
		size.y = (float)Height / base.transform.localScale.y;
		size.z = 1f;
		Vector3 gizmoWireRect_HalfTopLeftOffset = Vector3.zero;
		Gizmos.DrawCube(gizmoWireRect_HalfTopLeftOffset, size);
	}
}

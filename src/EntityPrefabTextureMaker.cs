/*
 * Renders a transparent portrait of an entity into a pooled RenderTexture. GenerateFor spawns a
 * stage prefab that holds this component and a camera. PopulateForTemplate then places the
 * entity's prefab at the stage origin on the stage's layer. The camera is sized, zoomed and
 * rendered once, and the stage is deactivated at once and destroyed a frame later.
 */
using UnityEngine;
using System.Collections;

public class EntityPrefabTextureMaker : MonoBehaviour
{
	public const int RenderSize = 256;

	public Camera Camera;

	void Start()
	{
	}

	public void PopulateForTemplate(EntityTemplate template, EntityVariationTemplateWrapper variation)
	{
		GameObject gameObjectPrefab = template.GetGameObjectPrefab(variation);

		if (gameObjectPrefab)
		{
			var go = Instantiate(gameObjectPrefab);

			go.transform.parent = transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;

			if (template as BuildingTemplate != null)
			{
				go.AddComponent<StructureViewComponent>();
			}

			go.BroadcastMessage("PrepareForPortrait", template, SendMessageOptions.DontRequireReceiver);
			// Passing true includes inactive children, so parts that are enabled later still sit
			// on the stage's layer.
			var children = go.GetComponentsInChildren<Transform>(true);
			foreach (var t in children)
			{
				t.gameObject.layer = this.gameObject.layer;
			}
		}
	}

	public static RenderTexture GenerateFor(BuildingTemplate template, EntityVariationTemplateWrapper variation, int size = 0, float zoomRatio = 1f)
	{
		var go = Instantiate(ResourcesCache.Load("EntityPrefabStage")) as GameObject;
		var generator = go.GetComponent<EntityPrefabTextureMaker>();
		generator.PopulateForTemplate(template, variation);

		// A non-positive size picks the default of 128, half of RenderSize. On low-performance
		// devices it is scaled down, e.g. a scale of 0.5 gives 64, before the pool adjusts it.
		if (size <= 0)
		{
			size = RenderSize / 2;
			if (PandaDevice.IsLowPerformance)
	        {
	        	size = Mathf.FloorToInt(size * GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale);
	        }
		}
		size = RenderTexturePool.GetPreferedSize(size);

		if (template.portraitZoom > 0)
		{
			zoomRatio *= template.portraitZoom;
		}

		// Dividing both the orthographic size and the camera's local height by the ratio zooms in
		// for ratios above 1; e.g. portraitZoom 2 halves both.
		if (zoomRatio != 1)
		{
			generator.Camera.orthographicSize /= zoomRatio;
			// Scale camera    
    		var camTransform = generator.Camera.transform;
    		var camera20Position = camTransform.localPosition;
    		camera20Position.y /= zoomRatio;
    		camTransform.localPosition = camera20Position;
		}

		var texture = RenderTexturePool.Get(size, size, template.id);
		generator.Camera.targetTexture = texture;
		generator.Camera.backgroundColor = new Color(0,0,0,0);
		generator.Camera.Render();
		generator.Camera.targetTexture = null;

		generator.DestroyGameObject();
		go.SetActive(false);

		texture.name = "portrait_" + template.id;

		return texture;
	}

	/// <summary>
	/// The coroutine runs on a helper object because the stage is deactivated right after this
	/// call, and coroutines on a deactivated object stop.
	/// </summary>
	public void DestroyGameObject()
	{
		CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(DestroyObject());
	}

	public IEnumerator DestroyObject()
	{
		yield return null;
		Destroy(gameObject);
	}
}

using UnityEngine;

public class SmithLockedTab : MonoBehaviour
{
	public UILabel labelText;
	public UILabel buttonLabel;

	public GameObject placeholder;

	private void Awake()
	{
		
	}

	void Start()
	{
		string str = "SmithLockedTab/Sprite (BattleHUDselected)";
		// Find searches below this object, so the path is read relative to it; when nothing
		// matches, placeholder keeps whatever value it already had.
		Transform buildingTemplate = this.gameObject.transform.Find(str);
		if(buildingTemplate != null)
		{
			placeholder = buildingTemplate.gameObject;
		}
		
		BuildingTemplate building = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode("temple",1,0);
		
		GameObject prefab = building.GetGameObjectPrefab(null);
		GameObject newObj = Instantiate(prefab) as GameObject;
		// Parenting puts the preview under placeholder, so the local position and scale set below
		// are measured in its space.
		newObj.transform.parent = placeholder.transform;
		
		// Each child gets the layer too, so the whole model is drawn by whichever camera draws the
		// placeholder.
		SetLayerRecursively(newObj, placeholder.layer);
		//set z in front of building lock symbol
		newObj.transform.localPosition = new Vector3(0f, 0f, -100f);
		newObj.transform.localScale = new Vector3(.2f, .2f, 1f);
	}
	
	private void SetLayerRecursively(GameObject obj, int newLayer){
		obj.layer = newLayer;
		foreach(Transform child in obj.transform){
			SetLayerRecursively(child.gameObject, newLayer);
		}
	}

	// Update is called once per frame
	private void Update()
	{
		
	}
	
	public void OnButtonClick()
	{ 
		GameManager.instance.ShowWorldMap(null);
	}

}

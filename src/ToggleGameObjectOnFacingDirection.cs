/*
 * Shows or hides this component's own game object when the troop view on GameObjectToCheckFacing
 * changes facing. The enabled list is checked first, and a direction found in neither list leaves
 * the state unchanged.
 */
using UnityEngine;
using System.Collections.Generic;




public class ToggleGameObjectOnFacingDirection : MonoBehaviour
{
	public GameObject GameObjectToCheckFacing;
	public bool StartEnabled = false;
	public List<TileViewUtils.FacingDirections> EnabledFacingDirections;
	public List<TileViewUtils.FacingDirections> DisabledFacingDirections;

	bool _isGameObjectActivated = false;
	TroopViewComponent _troopView;

	void Start()
	{
		// GameObjectToCheckFacing must be assigned. If it has no TroopViewComponent, nothing
		// subscribes and only StartEnabled applies.
		_troopView = GameObjectToCheckFacing.GetComponent<TroopViewComponent>();
		if (_troopView != null) {
			_troopView.OnChangeFacing += OnChangeFacing;
		}

		SetGameObjectActivated(StartEnabled);
	}

	void OnChangeFacing(TroopViewComponent troopView, TileViewUtils.FacingDirections newFacing, TileViewUtils.FacingDirections oldFacing)
	{
		if (EnabledFacingDirections.Contains(newFacing)) {
			SetGameObjectActivated(true);
		}
		else if (DisabledFacingDirections.Contains(newFacing)) {
			SetGameObjectActivated(false);
		}
	}

	void OnDestroy()
	{
		if (_troopView != null) {
			_troopView.OnChangeFacing -= OnChangeFacing;
		}
	}

	void SetGameObjectActivated(bool value)
	{
		// Acts on this object, not on GameObjectToCheckFacing.
		if (gameObject != null)
			gameObject.SetActive(value);
	}
}

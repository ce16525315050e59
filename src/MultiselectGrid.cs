/*
 * Draws a rectangular tile selection over the world grid. Create sizes a 2D array to the active
 * world (or the legacy size) and creates a sprite per tile only when ShowBaseGrid is on.
 * SetPositions marks each cell inside the rectangle spanned by two corners as selected and every
 * other cell as not, creating sprites lazily. Each cell's MultiselectGridSprite repositions,
 * pushes and recolours its sprite only when its state changes.
 */
using System;
using UnityEngine;

class MultiselectGridSprite {
	private static readonly Color baseColor = new Color(0.3f, 0.3f, 0.5f);
	private static readonly Color selectColor = new Color(0.8f, 1.0f, 0.6f);

	public tk2dSprite sprite;
	public bool selected;
	private Camera cam;
	/// <summary>
	/// Starts at -1 so that the first SetPush always applies, since pushes are only ever -40 or
	/// 120.
	/// </summary>
	int prevPush = -1;

	public MultiselectGridSprite(tk2dSprite spr, bool sel) {
		sprite = spr;
		selected = sel;
	}

	public void SetPush(int push, int x, int y) {
		// Skips the work when the push value is unchanged, so position and camera facing are
		// refreshed only when selection state flips.
		if (prevPush != push && sprite != null) {
			if (cam == null) {
				cam = WorldView.current ? WorldView.current.Camera : Camera.main;
			}
			sprite.transform.localPosition = new Vector3(x, 0, y);
			TileViewUtils.PushAwayFromCamera(sprite.gameObject, push, cam);
			TileViewUtils.FaceToWorldCamera(sprite.transform);
			prevPush = push;
		}
	}

	public void SetData(int x, int y, bool select, bool showBaseGrid) {
		if (select) {
			SetPush(-40, x, y);
			// The colour changes only on a state transition; new cells are built with the opposite
			// flag so their first SetData always colours them.
			if (!selected) {
				sprite.color = selectColor;
			}
		}
		else {
			SetPush(120, x, y);
			if (selected) {
				sprite.color = baseColor;
			}
		}

		// Selected cells are always visible; unselected cells stay visible only while the base
		// grid is shown.
		sprite.gameObject.SetActive(select ? true : showBaseGrid);

		selected = select;
	}
}

public class MultiselectGrid : MonoBehaviour {
	static string SpriteName = "Grid_green_edge";

	MultiselectGridSprite[,] squares;

	public bool ShowBaseGrid;

	void Awake() {
	}

	public void Create() {
		UIUtils.RemoveAllChildren(gameObject);

		var world = GameManager.instance.activeWorld;
		var size = world != null ? world.size : Constants.LegacyTileWorldSize;

		int xMax = size.x;
		int yMax = size.y;

		int xMin = 0;
		int yMin = 0;

		squares = new MultiselectGridSprite[xMax, yMax];

		// Every cell is initialised as unselected; with ShowBaseGrid off, no sprites are created
		// here.
		for (int x = xMax - 1; x >= xMin; x--) {
			for (int y = yMax - 1; y >= yMin; y--) {
				SetSpritePos(x, y, false);
			}
		}
	}

	void OnDestroy() {
	}

	public void SetPositions(TilePosition corner1, TilePosition corner2) {
		if (squares == null) return;
		int min_x = Math.Min(corner1.x, corner2.x);
		int max_x = Math.Max(corner1.x, corner2.x);
		int min_y = Math.Min(corner1.y, corner2.y);
		int max_y = Math.Max(corner1.y, corner2.y);

		// Scans the whole grid on every call, so the order of the two corners doesn't matter.
		for (int i = 0; i < squares.GetLength(0); i++) {
			for (int j = 0; j < squares.GetLength(1); j++) {
				if (i >= min_x && i <= max_x && j >= min_y && j <= max_y) {
					SetSpritePos(i, j, true);
				}
				else {
					SetSpritePos(i, j, false);
				}
			}
		}
	}

	void SetSpritePos(int x, int y, bool selected, bool force = false) {
		var ms = squares[x, y];
		if (ms == null) {
			// Unselected cells get no sprite until either a selection or the base grid needs one.
			if (!selected && !ShowBaseGrid) return; // No sprite needed, base grid off and not selecting

			Transform parent = transform;
			var go = new GameObject();
			Transform t = go.transform;
			t.parent = parent;
			var sp = TileViewUtils.AddTileSpriteComponents(go, SpritesLibrary.spritesCollection, SpriteName);
			// The inverted flag makes the following SetData treat this as a change and apply the
			// colour.
			squares[x, y] = ms = new MultiselectGridSprite(sp, !selected);
		}

		ms.SetData(x, y, selected, ShowBaseGrid);
	}

	//clears all selected squares
	public void ClearSelection(bool force = false) {
		if (squares == null) return;
		for (int x = 0; x < squares.GetLength(0); x++) {
			for (int y = 0; y < squares.GetLength(1); y++) {
				SetSpritePos(x, y, false, force);
			}
		}
	}
}

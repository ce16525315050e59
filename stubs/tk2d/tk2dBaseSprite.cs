// Stand-in for 2D Toolkit (tk2dBaseSprite): a sprite showing one definition of a collection, with colour,
// scale and flips. Nothing is drawn.
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public abstract class tk2dBaseSprite : MonoBehaviour
{
	[SerializeField] tk2dSpriteCollectionData collection;
	[SerializeField] int _spriteId = 0;
	[SerializeField] Color _color = Color.white;
	[SerializeField] Vector3 _scale = Vector3.one;

	public tk2dSpriteCollectionData Collection { get { return collection; } set { collection = value; } }

	public int spriteId { get { return _spriteId; } set { _spriteId = value; } }

	public Color color { get { return _color; } set { _color = value; } }

	public Vector3 scale { get { return _scale; } set { _scale = value; } }

	public bool FlipX
	{
		get { return _scale.x < 0f; }
		set { _scale.x = value ? -Mathf.Abs(_scale.x) : Mathf.Abs(_scale.x); }
	}

	public bool FlipY
	{
		get { return _scale.y < 0f; }
		set { _scale.y = value ? -Mathf.Abs(_scale.y) : Mathf.Abs(_scale.y); }
	}

	public tk2dSpriteDefinition CurrentSprite { get { return GetCurrentSpriteDef(); } }

	public tk2dSpriteDefinition GetCurrentSpriteDef()
	{
		if (collection == null || _spriteId < 0 || _spriteId >= collection.spriteDefinitions.Length) return null;
		return collection.spriteDefinitions[_spriteId];
	}

	// The index of the sprite called name in this sprite's collection, or -1.
	public int GetSpriteIdByName(string name)
	{
		return collection != null ? collection.GetSpriteIdByName(name, -1) : -1;
	}

	/// <summary>
	/// Only stores the id in this stub, unlike 2D Toolkit, whose SetSprite also rebuilds the
	/// sprite's mesh for the new definition; here nothing changes on screen.
	/// </summary>
	public void SetSprite(int newSpriteId)
	{
		_spriteId = newSpriteId;
	}

	public bool SetSprite(string spriteName)
	{
		int id = GetSpriteIdByName(spriteName);
		if (id == -1)
		{
			Debug.LogError("SetSprite - Sprite not found in collection: " + spriteName);
			return false;
		}
		_spriteId = id;
		return true;
	}

	public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId)
	{
		collection = newCollection;
		_spriteId = newSpriteId;
	}

	public bool SetSprite(tk2dSpriteCollectionData newCollection, string spriteName)
	{
		collection = newCollection;
		return SetSprite(spriteName);
	}

	// Rebuilds the mesh; nothing is drawn here.
	public virtual void Build() { }
}

// Stand-in for 2D Toolkit (tk2dSpriteDefinition): one sprite of a collection — its name, material,
// the texture coordinates of its corners and its collider kind.
using UnityEngine;

[System.Serializable]
public class tk2dSpriteDefinition
{
	public enum ColliderType
	{
		Unset,
		None,
		Box,
		Mesh
	}

	public string name;
	public Material material;
	// Bottom-left, bottom-right, top-left, top-right.
	public Vector2[] uvs = { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f) };
	public ColliderType colliderType = ColliderType.Unset;
}

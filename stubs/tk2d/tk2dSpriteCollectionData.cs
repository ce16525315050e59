// Stand-in for 2D Toolkit (tk2dSpriteCollectionData): a list of sprite definitions, found by name, and the
// textures and materials they are drawn from.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
	public tk2dSpriteDefinition[] spriteDefinitions = new tk2dSpriteDefinition[0];
	public Texture[] textures = new Texture[0];
	public Material[] materials = new Material[0];
	public float invOrthoSize = 1f;
	public float halfTargetHeight = 320f;

	// The index of the sprite called name, or defaultValue when there is none.
	public int GetSpriteIdByName(string name, int defaultValue = 0)
	{
		for (int i = 0; i < spriteDefinitions.Length; i++)
		{
			if (spriteDefinitions[i] != null && spriteDefinitions[i].name == name) return i;
		}
		return defaultValue;
	}
}

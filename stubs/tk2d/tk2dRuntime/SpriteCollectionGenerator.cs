// Stand-in for 2D Toolkit (tk2dRuntime.SpriteCollectionGenerator): makes a one-sprite collection from a
// region of a texture at run time.
using UnityEngine;

namespace tk2dRuntime
{
	/// <summary>
	/// Builds a one-sprite collection holding only the region's UVs; this stub ignores anchor,
	/// which 2D Toolkit uses to place the sprite.
	/// </summary>
	public static class SpriteCollectionGenerator
	{
		public static tk2dSpriteCollectionData CreateFromTexture(Texture texture, tk2dSpriteCollectionSize size, Rect region, Vector2 anchor)
		{
			GameObject go = new GameObject("SpriteCollection");
			tk2dSpriteCollectionData data = go.AddComponent<tk2dSpriteCollectionData>();
			data.invOrthoSize = 1f / size.orthoSize;
			data.halfTargetHeight = size.height * 0.5f;
			tk2dSpriteDefinition def = new tk2dSpriteDefinition();
			def.name = texture != null ? texture.name : "";
			def.material = new Material(Shader.Find("tk2d/BlendVertexColor"));
			def.material.mainTexture = texture;
			if (texture != null && texture.width > 0 && texture.height > 0)
			{
				float x0 = region.xMin / texture.width, x1 = region.xMax / texture.width;
				float y0 = region.yMin / texture.height, y1 = region.yMax / texture.height;
				def.uvs = new Vector2[] { new Vector2(x0, y0), new Vector2(x1, y0), new Vector2(x0, y1), new Vector2(x1, y1) };
			}
			data.spriteDefinitions = new tk2dSpriteDefinition[] { def };
			data.textures = new Texture[] { texture };
			data.materials = new Material[] { def.material };
			return data;
		}
	}
}

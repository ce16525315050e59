// Stand-in for NGUI 2.x (UITexture): a widget showing a whole texture through a material.
using UnityEngine;

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;
	[SerializeField] Shader mShader;
	// Keeps the texture pixel-perfect in the editor; there is no editor here.
	public bool forcePixelPerfectInEditor = true;

	public Texture mainTexture
	{
		get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
		set { mTexture = value; }
	}

	public Shader shader { get { return mShader; } set { mShader = value; } }

	// Scales the widget to the texture's size in pixels.
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		Texture tex = mainTexture;
		if (tex == null) return;
		transform.localScale = new Vector3(tex.width, tex.height, 1f);
	}
}

/*
 * Downloads an image from a URL and shows it on a UITexture. UpdateImageUrl stores the URL and
 * starts a WWW request, but only when icon is assigned. Update polls that request every frame.
 * Once it finishes, LoadImage copies the result into a texture, puts it on icon and scales icon to
 * fit inside Width by Height. Load failures are logged rather than thrown, and in the editor a
 * gizmo marks the Width by Height box.
 */
using System;
using UnityEngine;

public class DynamicImageSymbol : SymbolDefinition
{
	public UITexture icon;

	private Texture2D profileTexture;

	private string imageUrl;

	public int Width;

	public int Height;

	private bool loaded;

	/// <summary>
	/// Set by StartLoading only when icon is assigned, so Update stays idle until a download has
	/// been started.
	/// </summary>
	private WWW www;

	public void UpdateImageUrl(string imageUrl)
	{
		this.imageUrl = imageUrl;
		// Each call starts a new download and clears the loaded flag, so the latest
		// finished download is applied.
		loaded = false;
		StartLoading();
	}

	private void StartLoading()
	{
		try
		{
			if (icon != null)
			{
				// The 50x50 size is only a starting size: LoadImageIntoTexture resizes the texture
				// to the downloaded image.
				profileTexture = new Texture2D(50, 50, TextureFormat.DXT1, false);
				www = new WWW(imageUrl);
			}
		}
		catch (Exception)
		{
			Logger.WarnCh("UI", "Error starting to load dynamic image");
		}
	}

	public void Update()
	{
		if (!loaded && www != null && www.isDone)
		{
			// The flag is set before LoadImage so a finished request is applied once, even if
			// loading throws.
			loaded = true;
			LoadImage();
		}
	}

	private void LoadImage()
	{
		try
		{
			if (string.IsNullOrEmpty(www.error))
			{
				www.LoadImageIntoTexture(profileTexture);
				icon.mainTexture = profileTexture;
				icon.transform.localScale = UIUtils.GetScaledToFit(profileTexture.width, profileTexture.height, Width, Height);
			}
			else
			{
				Logger.WarnCh("comms", "Failed to load image " + imageUrl + " error: " + www.error);
			}
		}
		catch
		{
			Logger.WarnCh("comms", "Caught exception loading image " + imageUrl);
		}
	}

	private void OnDrawGizmos()
	{
		Gizmos.matrix = base.transform.localToWorldMatrix;
		Gizmos.color = new Color(0f, 1f, 0f, 0.3f);
		Vector3 size = default(Vector3);
		// Dividing by the local scale cancels the scale in localToWorldMatrix. For example, Width
		// 100 at scale 2 gives size.x 50, which is drawn 100 units wide.
		size.x = (float)Width / base.transform.localScale.x;
		size.y = (float)Height / base.transform.localScale.y;
		size.z = 1f;
		Vector3 gizmoWireRect_HalfTopLeftOffset = Vector3.zero;
		Gizmos.DrawCube(gizmoWireRect_HalfTopLeftOffset, size);
		// In the editor the icon is scaled to Width by Height, or to 64 by 64 when either value is
		// zero or negative.
		if (Width > 0 && Height > 0)
		{
			icon.transform.localScale = new Vector3(Width, Height, 1f);
		}
		else
		{
			icon.transform.localScale = new Vector3(64f, 64f, 1f);
		}
	}
}

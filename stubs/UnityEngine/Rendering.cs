// Stand-in for the Unity engine: cameras, textures, materials, shaders, renderers, meshes, lights, particles and
// fonts. Nothing is drawn; each holds the values it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		static readonly List<Camera> cameras = new List<Camera>();

		public Camera() { cameras.Add(this); }

		public static Camera main
		{
			get
			{
				cameras.RemoveAll(c => !c);
				foreach (Camera c in cameras)
					if (c.gameObject != null && c.gameObject.inScene && c.isActiveAndEnabled && c.gameObject.CompareTag("MainCamera")) return c;
				return null;
			}
		}


		/// <summary>The enabled cameras of active objects.</summary>
		public static Camera[] allCameras
		{
			get { cameras.RemoveAll(c => !c); return cameras.FindAll(c => c.gameObject != null && c.gameObject.inScene && c.isActiveAndEnabled).ToArray(); }
		}

		public float depth { get; set; }
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);
		public RenderTexture targetTexture { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		/// <summary>
		/// The setter ignores the value, so aspect always follows the pixel size; in Unity, setting
		/// it overrides the ratio until ResetAspect is called.
		/// </summary>
		public float aspect { get { return pixelWidth / (float)pixelHeight; } set { } }

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
			set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}

		public int pixelWidth { get { return targetTexture != null ? targetTexture.width : (int)pixelRect.width; } }
		public int pixelHeight { get { return targetTexture != null ? targetTexture.height : (int)pixelRect.height; } }

		Matrix4x4 Projection
		{
			get
			{
				if (orthographic)
					return Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane);
				float f = 1f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
				Matrix4x4 m = new Matrix4x4();
				m.m00 = f / aspect; m.m11 = f;
				m.m22 = -(farClipPlane + nearClipPlane) / (farClipPlane - nearClipPlane);
				m.m23 = -2f * farClipPlane * nearClipPlane / (farClipPlane - nearClipPlane);
				m.m32 = -1f;
				return m;
			}
		}

		// Unity's camera looks down +z while view space looks down -z.
		Matrix4x4 View { get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * transform.worldToLocalMatrix; } }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 view = View.MultiplyPoint3x4(position);
			Vector4 clip = Projection * new Vector4(view.x, view.y, view.z, 1f);
			float w = clip.w == 0f ? 1f : clip.w;
			return new Vector3((clip.x / w + 1f) / 2f, (clip.y / w + 1f) / 2f, -view.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Matrix4x4 inverse = (Projection * View).inverse;
			float distance = position.z;
			Vector3 near = inverse.MultiplyPoint(new Vector3(position.x * 2f - 1f, position.y * 2f - 1f, -1f));
			Vector3 far = inverse.MultiplyPoint(new Vector3(position.x * 2f - 1f, position.y * 2f - 1f, 1f));
			Vector3 dir = (far - near).normalized;
			Vector3 forward = transform.forward;
			if (orthographic) return near + forward * (distance - nearClipPlane);
			float along = Vector3.Dot(dir, forward);
			return transform.position + dir * (along == 0f ? 0f : distance / along);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			Rect r = pixelRect;
			return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
			return new Ray(near, far - near);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

		/// <summary>
		/// Draws nothing and leaves targetTexture as it was; in Unity this renders the camera's
		/// view at once.
		/// </summary>
		public void Render() { }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			pixels = new Color[Math.Max(0, width * height)];
		}

		public TextureFormat format { get; private set; }

		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!ImageSize(data, out w, out h)) return false;
			// Resize replaces the pixel array, so a successful load leaves every pixel Color.clear
			// at the header's size, whereas Unity fills the texture with the decoded image.
			Resize(w, h);
			return true;
		}

		// The size from a PNG or JPEG header; the pixels are not decoded.
		static bool ImageSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			if (d == null) return false;
			if (d.Length > 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
			{
				w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
				h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
				return true;
			}
			for (int i = 2; d.Length > 3 && d[0] == 0xFF && d[1] == 0xD8 && i + 9 < d.Length;)
			{
				if (d[i] != 0xFF) return false;
				int marker = d[i + 1], length = (d[i + 2] << 8) | d[i + 3];
				if (marker >= 0xC0 && marker <= 0xC3)
				{
					h = (d[i + 5] << 8) | d[i + 6];
					w = (d[i + 7] << 8) | d[i + 8];
					return true;
				}
				i += 2 + length;
			}
			return false;
		}

		public bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
			return true;
		}

		public Color GetPixel(int x, int y)
		{
			if (width == 0 || height == 0) return Color.clear;
			// Coordinates out of range are always clamped here, whatever wrapMode says (width 4, x
			// = 6 reads column 3); Unity clamps or repeats by the wrap mode.
			x = Mathf.Clamp(x, 0, width - 1);
			y = Mathf.Clamp(y, 0, height - 1);
			return pixels[y * width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
		}


		public void SetPixels(Color[] colors)
		{
			Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length));
		}

		public void SetPixels32(Color32[] colors) { SetPixels(Array.ConvertAll(colors, c => (Color)c)); }

		/// <summary>
		/// Copies nothing; Unity reads that rectangle of the active render target into the texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }

	public class RenderTexture : Texture
	{
		static readonly List<RenderTexture> pool = new List<RenderTexture>();

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
			this.format = format;
		}

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		public static RenderTexture active { get; set; }

		public void Release() { }
		/// <summary>
		/// Always true; in Unity a new render texture reports false until Create is called or it is
		/// first used.
		/// </summary>
		public bool IsCreated() { return true; }
		public void DiscardContents() { }

		public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0); }

		public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
		{
			// A released texture stays in the pool until a request of the same size and depth
			// takes it, while Unity frees temporaries left unused for a few frames.
			RenderTexture found = pool.Find(t => t.width == width && t.height == height && t.depth == depthBuffer);
			if (found != null) { pool.Remove(found); return found; }
			return new RenderTexture(width, height, depthBuffer);
		}

		public static void ReleaseTemporary(RenderTexture temp) { if (temp != null) pool.Add(temp); }
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			Shader s;
			// An unknown name creates and caches a new shader, so this never returns null; Unity
			// returns null when no shader has that name.
			if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader { name = name };
			return s;
		}

	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }

		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			properties = new Dictionary<string, object>(source.properties);
		}

		public Shader shader { get; set; }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		T Get<T>(string key, T defaultValue) { object v; return properties.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }

		public void SetColor(string propertyName, Color color) { properties[propertyName] = color; }
		public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
		public void SetTexture(string propertyName, Texture texture) { properties[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
		public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
		public void SetVector(string propertyName, Vector4 vector) { properties[propertyName] = vector; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { properties[propertyName + "_ST_offset"] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "_ST_offset", Vector2.zero); }
		public void SetTextureScale(string propertyName, Vector2 scale) { properties[propertyName + "_ST_scale"] = scale; }
		public Vector2 GetTextureScale(string propertyName) { return Get(propertyName + "_ST_scale", Vector2.one); }
	}

	public class Renderer : Component
	{
		Material[] materials = new Material[0];

		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get { return materials.Length > 0 ? materials[0] : null; }
			set { materials = value == null ? new Material[0] : new[] { value }; }
		}


		// A renderer without a material gets a blank placeholder one, as art is a placeholder here.
		public Material material
		{
			get
			{
				if (materials.Length == 0) sharedMaterial = new Material(Shader.Find("Diffuse")) { name = "Default-Material" };
				if (materials.Length > 0 && materials[0] != null && !materials[0].name.EndsWith(" (Instance)"))
				{
					materials[0] = new Material(materials[0]);
					materials[0].name += " (Instance)";
				}
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class TrailRenderer : Renderer
	{
		public bool autodestruct { get; set; }
		public void Clear() { }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
	}

	public static class Graphics
	{
		/// <summary>
		/// Neither Blit copies anything or runs the material; in Unity the source is drawn into
		/// dest, through mat when one is given.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
		public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
	}

	public class ParticleSystem : Component
	{
		bool playing = true;

		public bool enableEmission { get; set; } = true;

		/// <summary>
		/// playing is never cleared, so IsAlive is always true; in Unity it turns false once the
		/// system has stopped and has no live particles.
		/// </summary>
		public bool IsAlive() { return playing; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
		public float minEmission { get; set; }
		public float maxEmission { get; set; }
		public float maxEnergy { get; set; }
		public void ClearParticles() { }
	}

	public class ParticleAnimator : Component
	{
		public bool autodestruct { get; set; }
		public Color[] colorAnimation { get; set; } = new Color[5];
	}

	public class Font : Object
	{
		public delegate void FontTextureRebuildCallback();

		public FontTextureRebuildCallback textureRebuildCallback;
	}

}

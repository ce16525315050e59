// Stand-in for the Unity engine (UnityEngine.YieldInstruction, Coroutine, WaitForSeconds, WaitForEndOfFrame,
// AsyncOperation, WWW): what a coroutine waits on. WWW fetches over HTTP with System.Net.Http (file:// and plain
// paths are read from disk); `error` is set when it fails.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal object waitFor;
		internal float resumeAt;
		internal int frame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal bool isDoneValue;

		public bool isDone { get { return isDoneValue; } }
		/// <summary>
		/// Jumps from 0 straight to 1 when done; Unity reports progress in between while loading.
		/// </summary>
		public float progress { get { return isDoneValue ? 1f : 0f; } }
	}

	public sealed class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task task;
		byte[] data = new byte[0];
		string errorValue;
		Dictionary<string, string> headers = new Dictionary<string, string>();

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			task = Task.Run(() => Fetch(url, postData, headers));
		}

		WWW(string url, string error)
		{
			this.url = url;
			errorValue = error;
			task = Task.CompletedTask;
		}

		async Task Fetch(string url, byte[] postData, Dictionary<string, string> requestHeaders)
		{
			try
			{
				Uri uri;
				if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile)
				{
					// A relative path is a file shipped with the game: it is looked up in the engine's resource folder.
					data = File.ReadAllBytes(uri != null && uri.IsFile ? uri.LocalPath : Path.Combine(StandIn.Engine.ResourcesPath, url));
					return;
				}
				using (HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri))
				{
					if (postData != null) request.Content = new ByteArrayContent(postData);
					if (requestHeaders != null)
						foreach (KeyValuePair<string, string> h in requestHeaders)
							if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
							{
								request.Content.Headers.Remove(h.Key);
								request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
							}
					using (HttpResponseMessage response = await client.SendAsync(request))
					{
						Dictionary<string, string> received = new Dictionary<string, string>();
						received["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
						foreach (var h in response.Headers) received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
						foreach (var h in response.Content.Headers) received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
						headers = received;
						data = await response.Content.ReadAsByteArrayAsync();
						if (!response.IsSuccessStatusCode) errorValue = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e)
			{
				errorValue = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
		}

		public string url { get; private set; }
		public bool isDone { get { return task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return isDone ? errorValue : null; } }
		public byte[] bytes { get { return isDone ? data : new byte[0]; } }
		public Dictionary<string, string> responseHeaders { get { return isDone ? headers : new Dictionary<string, string>(); } }
		/// <summary>
		/// Always null, even after a download; Unity builds a bundle from the downloaded data.
		/// </summary>
		public AssetBundle assetBundle { get { return null; } }

		public string text
		{
			get
			{
				if (!isDone) return "";
				string s = Encoding.UTF8.GetString(data);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}

		public void LoadImageIntoTexture(Texture2D texture) { texture.LoadImage(bytes); }

		/// <summary>
		/// Does nothing, so a running fetch keeps going; Unity's Dispose aborts a download still in
		/// progress.
		/// </summary>
		public void Dispose() { }

		/// <summary>
		/// Never downloads or caches anything: the result is done at once and carries an error.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url, "The stand-in engine has no asset bundles."); }
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return LoadFromCacheOrDownload(url, version); }

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
	}
}

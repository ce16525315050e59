/*
 * Downloads a URI asynchronously through a TimeoutWebClient as soon as the object is constructed,
 * and callers poll the Status, isDone, progress, text, bytes and responseHeaders properties for
 * the outcome. The client's progress and completion events write the private fields, and
 * OnDownloadProgress is raised on each progress event. On success the payload fields are filled
 * before the volatile status becomes Success, so a caller that sees isDone finds them set. On iOS
 * the download is never started and the object is marked Error at once. Dispose cancels the
 * request, releases the client and leaves the object in the Error state.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine;

public class TimeoutWWW : IDisposable
{
	/// <summary>
	/// The single-argument constructor reads this when the object is built, so changing it affects
	/// only objects created afterwards.
	/// </summary>
	public static int DefaultTimeoutInMilliseconds = 5000;

	public delegate void DownloadProgressDelegate();

	public enum DownloadStatus
	{
		Unknown = 0,
		Pending = 1,
		Success = 2,
		Error = 3
	}

	public readonly string Uri;
	/// <summary>
	/// Volatile because the client's event handlers write it while callers poll it through Status
	/// and isDone.
	/// </summary>
	private volatile DownloadStatus _status;
	private string _error;
	private string _text;
	private byte[] _bytes;
	private Dictionary<string, string> _responseHeaders;
	private float _progress;
	private WebClient webClient;
	private readonly int timeoutMilliseconds;
	public DownloadProgressDelegate OnDownloadProgress;

	public TimeoutWWW(string uri) : this(uri, DefaultTimeoutInMilliseconds)
	{
	}

	public TimeoutWWW(string uri, int timeoutMilliseconds)
	{
		Uri = uri;
		this.timeoutMilliseconds = timeoutMilliseconds;
		StartDownload();
	}

	public DownloadStatus Status
	{
		get { return _status; }
	}

	public string error
	{
		get { return _error; }
	}

	public string text
	{
		get { return _text; }
	}

	public byte[] bytes
	{
		get { return _bytes; }
	}

	public Dictionary<string, string> responseHeaders
	{
		get
		{
			// Even when done, the headers can be null, because the iOS path and Dispose set Error
			// without filling them.
			if (!isDone)
			{
				throw new UnityException("Cannot get responseHeaders before it is done.");
			}
			return _responseHeaders;
		}
	}

	public bool isDone
	{
		// Error also covers a disposed download and the iOS refusal, so true here does not mean
		// data arrived.
		get { return _status == DownloadStatus.Success || _status == DownloadStatus.Error; }
	}

	public float progress
	{
		get { return _progress; }
	}

	public void Dispose()
	{
		// The status and message are set before cancelling, so a poller stops waiting even if the
		// client is already null.
		_status = DownloadStatus.Error;
		_error = "Connection was disposed.";
		if (webClient != null)
		{
			webClient.CancelAsync();
			webClient.Dispose();
			webClient = null;
		}
	}

	private void StartDownload()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Logger.ErrorCh("comms", ErrorCode.NETWORK_ERROR, "TimeoutWWW cannot be used on iOS.");
			_status = DownloadStatus.Error;
			_error = "TimeoutWWW cannot be used on iOS.";
			return;
		}

		// The client stays alive for the callbacks below and is released in Dispose.
		webClient = new TimeoutWebClient(timeoutMilliseconds);
		{
			// Pending is set before the handlers are attached and the request starts, so a
			// progress or completion event never meets an Unknown status.
			_status = DownloadStatus.Pending;
			webClient.DownloadProgressChanged += (sender, e) =>
			{
				// ProgressPercentage runs from 0 to 100 and is scaled to a fraction, e.g. 45
				// becomes 0.45.
				_progress = e.ProgressPercentage / 100f;
				Logger.Debug("HostConfig", "Download progress: " + _progress);
				if (OnDownloadProgress != null)
				{
					OnDownloadProgress();
				}
			};
			webClient.DownloadDataCompleted += (sender, e) =>
			{
				// Cancellation is checked before e.Error, so a cancelled request is reported as
				// "Download cancelled." rather than with an exception message.
				if (e.Cancelled)
				{
					Error("Download cancelled.", webClient);
				}
				else if (e.Error != null)
				{
					Error(e.Error.ToString(), webClient);
				}
				else
				{
					_bytes = e.Result;
					// Decoded with the platform's default encoding, whatever the response
					// declares.
					_text = Encoding.Default.GetString(_bytes);
					_responseHeaders = ConvertHeaderCollectionToDictionary(webClient.ResponseHeaders);
					// Written after bytes, text and headers, so isDone turns true only once they
					// are in place.
					_status = DownloadStatus.Success;
					Logger.Debug("HostConfig", "Download success: " + _text);
				}
			};
			// Fully qualified because the Uri field hides the type name inside this class; a
			// malformed string makes the System.Uri constructor throw out of the TimeoutWWW
			// constructor.
			webClient.DownloadDataAsync(new System.Uri(Uri));
		}
	}

	/// <summary>
	/// The parameter hides the field; when it is non-null, the headers the server sent with the
	/// failed response are still collected.
	/// </summary>
	private void Error(string message, WebClient webClient)
	{
		_status = DownloadStatus.Error;
		_error = message;
		Logger.Debug("comms", "Download error: " + _error);
		if (webClient != null)
		{
			_responseHeaders = ConvertHeaderCollectionToDictionary(webClient.ResponseHeaders);
		}
	}

	private Dictionary<string, string> ConvertHeaderCollectionToDictionary(WebHeaderCollection responseHeaders)
	{
		// An empty dictionary, not null, is returned when there are no headers to copy.
		Dictionary<string, string> headers = new Dictionary<string, string>();
		if (responseHeaders != null)
		{
			foreach (string key in responseHeaders.AllKeys)
			{
				headers.Add(key, responseHeaders[key]);
			}
		}
		return headers;
	}
}

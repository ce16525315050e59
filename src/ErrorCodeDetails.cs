/*
 * Wraps a numeric error code and turns it into player-facing text or a name. GetFriendlyText
 * prefers text set through SetOverrideText, then a localized string keyed by the code, then a
 * generic template that embeds the code, while GetHashFromError derives a numeric code from a log
 * message. NamedErrorParameter holds a name/value pair printed as name=value.
 */
using System;
using System.Collections.Generic;

public class ErrorCodeDetails {
	public int code;
	public bool mayRequireReinstall;
	private string overrideText = null;

	private ErrorCodeDetails(int errorCode) {
		this.code = errorCode;
	}

	public static ErrorCodeDetails CreateDetails(int errorCode) {
		return new ErrorCodeDetails(errorCode);
	}

	public static ErrorCodeDetails CreateDetails(ErrorCode errorCode) {
		return new ErrorCodeDetails((int) errorCode);
	}
	
	override public string ToString() {
		return "[" + this.code + "]";
	}

	public string GetFriendlyText() {
		string clientErrorMessage;

		// Lookup order example: with code 42 and mayRequireReinstall false, the key tried is
		// "ErrorCode42"; if that has no translation, "FriendlyRestartWithCode" is filled with
		// ErrorCode=42.
		if (String.IsNullOrEmpty(overrideText)) {
			string codeString = mayRequireReinstall ? "RestartOrReinstall" : "ErrorCode";

			clientErrorMessage = Lang.GetString(codeString + this.code, String.Empty);
			if(String.IsNullOrEmpty(clientErrorMessage)) {
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				parameters["ErrorCode"] = String.Empty + this.code;
				clientErrorMessage = Lang.GetString( mayRequireReinstall ? "RestartOrReinstallWithCode" : "FriendlyRestartWithCode", parameters);
			}
		} else {
			clientErrorMessage = this.overrideText;
		}
		
		return clientErrorMessage;
	}

	/// <summary>
	/// Sets the override text, so that future calls to GetFriendlyText will result in the error included here being displayed. RestartOrReinstall flag will be ignored if override is given.
	/// </summary>
	/// <returns>The override text.</returns>
	/// <param name="text">Text.</param>
	public string SetOverrideText(String text) {
		return overrideText = text;
	}

	public string GetOverrideText(string fallback = null) {
		return String.IsNullOrEmpty(overrideText) ? fallback : overrideText;
	}
	
	/// <summary>
	/// Builds a nine-digit code from two string hashes. Example: if the first ten characters hash
	/// to 123456789, dividing by ten until below 1000 leaves 123, and times 100000 gives 12300000;
	/// if the whole string hashes to -45678 it shrinks to -4567 and Abs gives 4567; the result is
	/// 900000000 + 12300000 + 4567 = 912304567. The ten-thousands digit is therefore always zero.
	/// </summary>
	public static int GetHashFromError(string logString) {
		int logstringHash5 = 0;
		string logstringStart = string.Empty;
		if(logString.Length>10)
		{
			logstringStart = logString.Substring(0, 10);
		}
		else{
			logstringStart = logString;
		}
		logstringHash5 = (logstringStart).GetHashCode();
		
		while(Math.Abs(logstringHash5)>=1000) logstringHash5/=10;
		logstringHash5 = Math.Abs(logstringHash5);
		
		logstringHash5 = logstringHash5*100000;
		
		int logstringHash2 = (logString).GetHashCode();
		while(Math.Abs(logstringHash2)>=10000) logstringHash2/=10;
		logstringHash2 = Math.Abs(logstringHash2);
		logstringHash2 = 900000000 + logstringHash5+logstringHash2;
		return logstringHash2;
	}

	/// <summary>
	/// Codes defined in ErrorCode return the enum member name; any other negative code is reported
	/// as ServerError, and any other non-negative one as UnknownError.
	/// </summary>
	public string GetErrorName() {
		if(Enum.IsDefined(typeof(ErrorCode), code)) {
			return ((ErrorCode) code).ToString();
		} else if(code < 0) {
			return "ServerError";
		} else {
			return "UnknownError";
		}
	}
}

public class NamedErrorParameter {
	public string name = null;
	public string value = null;

	public const string SERVER_ERROR_CODE = "serverErrorCode";

	public override string ToString() {
		return name + "=" + value;
	}
}

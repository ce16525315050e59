/*
 * Wraps the JsonFx reader and writer, and converts between integer lists and comma-separated text.
 * Serialize and Deserialize pass work to private helpers. On failure they either log under the
 * Json channel and return an empty string or default value, or rethrow when logging is off.
 */
using Pathfinding.Serialization.JsonFx;
using System;
using System.Collections.Generic;
using System.Text;

public class JsonSettings
{
	public bool PrettyPrint;

	public JsonSettings(bool pretty)
	{
		this.PrettyPrint = pretty;
	}
}
public class JsonWrapper
{
	/// <summary>
	/// A null settings object uses the writer's default output; otherwise only its PrettyPrint flag
	/// is applied.
	/// </summary>
	public static string Serialize(object obj, JsonSettings settings = null, bool logError = true)
	{
		try
		{
			return JsonWrapper.InternalSerializeJsonFx(obj, settings);
		}
		catch (Exception arg)
		{
			// The error is either logged and swallowed or rethrown, never both, so callers passing
			// logError false must catch it themselves.
			if (logError)
			{
				Logger.ErrorCh("Json", ErrorCode.JSON_ERROR, "Error serializing " + obj + ": " + arg);
			}
			else
			{
				throw;
			}
		}
		return string.Empty;
	}

	public static T Deserialize<T>(string str, bool logError = true)
	{
		try
		{
			return JsonWrapper.InternalDeserializeJsonFx<T>(str);
		}
		catch (Exception arg)
		{
			if (logError)
			{
				Logger.ErrorCh("Json", ErrorCode.JSON_ERROR, "Error deserializing " + str + ": " + arg);
			}
			else
			{
				throw;
			}
		}
		// Reached only after a logged failure: null for reference types and zero for value types,
		// which looks the same as a real zero.
		return default(T);
	}

	static private string InternalSerializeJsonFx(object obj, JsonSettings settings)
	{
		if (settings != null)
		{
			StringBuilder output = new StringBuilder();
			JsonWriterSettings xSettings = new JsonWriterSettings();
			xSettings.PrettyPrint = settings.PrettyPrint;
			JsonWriter xJsonWriter = new JsonWriter(output, xSettings);
			xJsonWriter.Write(obj);
			string result = output.ToString();
			return result;
		}
		else
		{
			string result = JsonWriter.Serialize(obj);
			return result;
		}
	}

	static private T InternalDeserializeJsonFx<T>(string str)
	{
		return JsonReader.Deserialize<T>(str);
	}


	/// <summary>
	/// Converts a strings of csv to a list of int
	/// </summary>
	/// <param name="csvString">string serialized in csv format</param>
	/// <returns>List of integers</returns>
	public static List<int> CsvToIntList(string csvString)
	{
		List<int> retValue = new List<int> ();
		if (!string.IsNullOrEmpty (csvString)) {
			try {
				// Only the first '[' and the first ']' are removed, so "[1,2]" becomes "1,2".
				int indexOfOpenSquareBracket = csvString.IndexOf ("[");
				if (indexOfOpenSquareBracket != -1) {
					csvString = csvString.Remove (indexOfOpenSquareBracket, 1);
				}
				int indexOfClosingSquareBracket = csvString.IndexOf ("]");
				if (indexOfClosingSquareBracket != -1) {
					csvString = csvString.Remove (indexOfClosingSquareBracket, 1);
				}
				string[] intStrings = StringUtils.SplitByComma (csvString);
				// One bad entry stops the loop and the error is logged, but the entries parsed
				// before it stay, so "1,x,3" yields [1].
				foreach (string istr in intStrings) {
					int i = int.Parse (istr);
					retValue.Add (i);
				}
			} catch (System.Exception) {
				Logger.ErrorCh ("Json", ErrorCode.CSV_PARSE_ERROR, "Error parsing the string " + csvString);
			}
		}
		return retValue;
	}

	/// <summary>
	/// Convert a List of int to a csv string representation
	/// </summary>
	/// <param name="intList">List of int to convert</param>
	/// <returns></returns>
	public static string IntListToCsv(List<int> intList){
		string retValue = string.Empty;
		if (intList != null) {
			foreach (int i in intList) {
				// Each value gets a trailing comma, and the last comma is trimmed: [1,2,3] gives
				// "1,2,3", with no brackets, and a null or empty list gives an empty string.
				retValue = retValue + i + ",";
			}
			if (retValue.Length > 0) {
				retValue = retValue.Substring (0, retValue.Length - 1);
			}
		}
		return retValue;
	}




}

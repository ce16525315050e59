/*
 * Lists the language options as an enum.
 */
using UnityEngine;

public enum LanguageType
{
	English,
	Portuguese,
	/// <summary>
	/// Equals 2, the count of entries above it; keep it last.
	/// </summary>
	NumLanguages
}

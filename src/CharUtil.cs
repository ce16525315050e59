/*
 * Filters text one character at a time for use in names and length checks. RemoveUtf16 and
 * RemoveSymbols each build a new string from the characters that pass a Char test. CleanUpForName
 * runs each character through ProcessChar and its predicate helpers, then normalises whitespace
 * with two regexes. IsCharJapanese and StringMeetsLength weigh characters by three fixed code
 * point ranges.
 */
using System;
using System.Text.RegularExpressions;

public class CharUtil
{
    // Strips UTF16 surrogates from given text
    public static string RemoveUtf16(string text)
    {
        // Not using Regex

        if (!String.IsNullOrEmpty(text))
        {
            string cleanText = string.Empty;

            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];

                // Each surrogate half is dropped, so a character outside the Basic Multilingual
                // Plane, such as an emoji, vanishes entirely: "a", an emoji, then "b" gives "ab".
                if (!(Char.IsHighSurrogate(ch) || Char.IsLowSurrogate(ch)))
                {
                    cleanText = cleanText + ch;
                }
            }

            return cleanText;
        }

        // Null input also ends here and gives an empty string.
        return String.Empty;
    }

    /// <summary>
    /// Keeps only letters, digits and Unicode separators. Tabs and newlines are control characters,
    /// not separators, so they are removed along with punctuation, symbols and surrogates.
    /// </summary>
    public static string RemoveSymbols(string text)
    {
        string returnText = string.Empty;

        for (int i = 0; i < text.Length; i++)
        {
            char ch = text[i];

            if (Char.IsLetterOrDigit(ch) || Char.IsSeparator(ch))
            {
                returnText = returnText + ch;
            }
        }

        return returnText;
    }

    /// <summary>
    /// Unlike RemoveSymbols, this also trims leading whitespace and collapses each whitespace run
    /// to one space, so trailing whitespace becomes a single space instead of being removed.
    /// Example: "  Bob!!  Smith " filters to "  Bob  Smith " and ends as "Bob Smith ".
    /// </summary>
    public static string CleanUpForName(string text)
    {
        string cleanText = string.Empty;

        for (int i = 0; i < text.Length; i++)
        {
            char lastChar = ' ';
            char ch = text[i];

            if (i > 0)
            {
                lastChar = text[i - 1];
            }

            char newChar = ProcessChar(cleanText, ch, lastChar);

            if (newChar != '\0')
            {
                cleanText = cleanText + newChar;
            }
        }

        // clean up the start of the returned string
        cleanText = Regex.Replace(cleanText, @"^\s+", String.Empty);

        // don't allow more than one white space between words
        cleanText = Regex.Replace(cleanText, @"\s+", " ");

        return cleanText;
    }

    /// <summary>
    /// Returns '\0' as the reject marker, which the caller skips. Surrogates are tested first and
    /// rejected; separators, letters and digits come back unchanged.
    /// </summary>
    private static char ProcessChar(string text, char ch, char lastChar)
    {
        /*
         * "Other, Surrogate" UnicodeCategory
         */
        if (IsCharSurrogate(ch))
        {
            return '\0';
        }

        /*
         * The following are allowed but checked last:
         *      "Letter, Uppercase",
         *      "Letter, Lowercase",
         *      "Letter, Titlecase",
         *      "Letter, Modifier",
         *      "Letter, Other",
         *      "Number, Decimal Digit",
         *      Separator things,
        */

        if (IsCharSeparator(ch))
        {
            return ch;
        }

        if (IsCharAlphaNumeric(ch))
        {
            return ch;
        }

        return '\0';
    }

    private static bool IsCharSurrogate(char ch)
    {
        /*
         * "Other, Surrogate" UnicodeCategory
         */
        var retVal = char.IsHighSurrogate(ch) || char.IsLowSurrogate(ch);
        return retVal;
    }

    private static bool IsCharSeparator(char ch)
    {
        /*
         * "Separator, Space"
         */
        var retVal = char.IsSeparator(ch);
        return retVal;
    }

    private static bool IsCharAlphaNumeric(char ch)
    {
        var retVal = Char.IsLetterOrDigit(ch) || Char.IsSeparator(ch);
        return retVal;
    }

    /// <summary>
    /// A char holds one UTF-16 unit, so ideographs outside the Basic Multilingual Plane never fall
    /// in these ranges.
    /// </summary>
    public static bool IsCharJapanese(char c)
    {
        bool isHiragana = IsCharInRange(c, 0x3040, 0x309F);
        bool isKatakana = IsCharInRange(c, 0x30A0, 0x30FF);
        bool isKanji = IsCharInRange(c, 0x4E00, 0x9FBF);

        return isHiragana || isKatakana || isKanji;
    }

    private static bool IsCharInRange(char ch, int min, int max)
    {
        return (ch >= min) && (ch <= max);
    }

    /// <summary>
    /// Each Japanese character counts japaneseVal and any other character counts 1. With the
    /// defaults, "ab" scores 2 and fails, while "ab" plus one kanji scores 5 and passes.
    /// </summary>
    public static bool StringMeetsLength(string text, int minLength = 3, int japaneseVal = 3)
    {
        int visualChars = 0;
        foreach (char c in text)
        {
            if (CharUtil.IsCharJapanese(c))
            {
                visualChars += japaneseVal;
            }
            else
            {
                visualChars += 1;
            }
        }
        return (visualChars >= minLength);
    }
}

using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MinoDex.Model.Item.Utilities;

/// <summary>
/// Splits, normalizes and compares the text of answers and solutions.
/// </summary>
public static class StringUtil
{
    /// <summary>
    /// Splits a text into its words, each punctuation mark becoming a word of its own, so "Yes, it
    /// is." gives Yes , it is .
    /// </summary>
    public static string[] SplitWithPunctuation(string text)
    {
        return Regex.Matches(text ?? "", @"\w+|[^\w\s]").Select(m => m.Value).ToArray();
    }

    /// <summary>
    /// Trims the text and collapses each run of white space into one space.
    /// </summary>
    public static string Normalize(string text)
    {
        return Regex.Replace((text ?? "").Normalize(NormalizationForm.FormC), @"\s+", " ").Trim();
    }

    /// <summary>
    /// Compares an answer with a solution, leaving out what the flags say to ignore.
    /// </summary>
    public static bool HasCorrectSolution(string answer, string solution, bool ignoreCase, bool ignorePunctuation, bool ignoreDiacritics, bool ignoreWhitespace)
    {
        return StringEquals(Simplify(answer, ignoreCase, ignorePunctuation, ignoreDiacritics, ignoreWhitespace), Simplify(solution, ignoreCase, ignorePunctuation, ignoreDiacritics, ignoreWhitespace));
    }

    /// <summary>
    /// Compares two texts as they are; null equals only null.
    /// </summary>
    public static bool StringEquals(string a, string b)
    {
        return string.Equals(a, b, System.StringComparison.Ordinal);
    }

    private static string Simplify(string text, bool ignoreCase, bool ignorePunctuation, bool ignoreDiacritics, bool ignoreWhitespace)
    {
        if (text == null)
        {
            return null;
        }

        text = Normalize(text);
        if (ignoreCase)
        {
            text = text.ToLowerInvariant();
        }

        if (ignorePunctuation)
        {
            text = Normalize(Regex.Replace(text, @"[\p{P}]", ""));
        }

        if (ignoreDiacritics)
        {
            text = new string(text.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).Normalize(NormalizationForm.FormC);
        }

        return ignoreWhitespace ? Regex.Replace(text, @"\s", "") : text;
    }
}

using System.Text.RegularExpressions;
using System.Web;

namespace MinoDex.Model.Item.Utilities;

/// <summary>
/// Static helpers that turn HTML fragments into plain text for counting characters and words.
/// </summary>
public class HtmlUtil
{
    private const string HTML_TAG_PATTERN = "<[^><]+>";
    private const string HTML_TAG_SPLIT_PATTERN = "><";
    private const string MULTI_SPACE_PATTERN = "##SPACE##";

    public static int GetCharacterCount(string str)
    {
        // Counts the decoded text, so "&amp;" counts as one character and tags count as nothing.
        return StripAndDecodeHTML(str).Length;
    }

    public static int GetWordCount(string str)
    {
        // Splits on plain spaces only; the empty pieces left by repeated spaces are skipped, so "a
        // b" is two words.
        var words = StripAndDecodeHTML(str).Split(' ');

        var count = 0;
        foreach (var word in words)
            if (word.Length > 0)
                count++;
        return count;
    }

    /// <summary>
    /// Adjacent tags become a word break: "&lt;b&gt;a&lt;/b&gt;&lt;i&gt;b&lt;/i&gt;" gives "a b",
    /// not "ab". Text joined to a tag without a neighbouring tag stays joined.
    /// </summary>
    public static string StripAndDecodeHTML(string inputString)
    {
        // first remove all cdata, all before so the characters inside cdata don't interfere
        inputString = StripCData(inputString);

        // all cdata is removed add a space between all tags
        inputString = Regex.Replace(inputString, HTML_TAG_SPLIT_PATTERN, ">" + MULTI_SPACE_PATTERN + "<");

        // then strip all tags
        inputString = Regex.Replace(inputString, HTML_TAG_PATTERN, string.Empty);

        // all words around tags are separate, need to define again all multi spaces
        inputString = Regex.Replace(inputString, @"(" + MULTI_SPACE_PATTERN + ")+", MULTI_SPACE_PATTERN);

        // remove first and last spaces
        inputString = Regex.Replace(inputString, @"^" + MULTI_SPACE_PATTERN, "");
        // A marker at either end is dropped so the result never starts or ends with an inserted
        // space.
        inputString = Regex.Replace(inputString, MULTI_SPACE_PATTERN + "$", "");

        // all remaining spaces are converted to space
        inputString = Regex.Replace(inputString, @"(?<![\s])" + MULTI_SPACE_PATTERN + @"(?![\s])", " ");

        // this removes the left over spaces
        inputString = Regex.Replace(inputString, MULTI_SPACE_PATTERN, string.Empty);

        // lastly convert all decodable HTML chanacters
        inputString = HttpUtility.HtmlDecode(inputString);
        return inputString;
    }

    /// <summary>
    /// Remove CDATA '<![CDATA[' '' ']]>'
    /// </summary>
    /// <param name="inputString">string with cdata</param>
    /// <returns>cleaned string</returns>
    public static string StripCData(string inputString)
    {
        // Only the CDATA markers are removed; the text between them is kept.
        return inputString.Replace(@"<![CDATA[", string.Empty).Replace(@"]]>", string.Empty);
    }
}

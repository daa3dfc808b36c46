/*
 * Rewrites a rich-text string into an HTML fragment through a fixed sequence of regex passes.
 * Empty formatting tags, outer html/body wrappers and edge empty paragraphs are stripped, font
 * becomes span with inline styles, s becomes del, paragraph align becomes text-align, and line
 * breaks become <br>. Then $$-delimited LaTeX becomes image tags through the two converters, and
 * RetrieveBlob image sources are rewritten to a {{DOWNLOAD_URL}} placeholder. ReplaceRepeat and
 * RemoveRepeat reapply patterns until the text stops changing, so nested cases collapse fully.
 */
namespace MinoDex.Model.Common.Converter;

using System.Text.RegularExpressions;
using System;
using System.Collections.Generic;

public interface IStringDeserializer
{
    string Execute(string value);
}

public class StringDeserializer : IStringDeserializer
{
    private readonly ILatex2MathMLConverter _latex2MathMLConverter;
    private readonly IMathML2Base64EncodedSvgConverter _mathML2Base64EncodedSvgConverter;

    /// <summary>
    /// Both converters are optional; if either is null, ReplaceLatexWithSvg leaves $$ formulas
    /// untouched.
    /// </summary>
    public StringDeserializer(
        ILatex2MathMLConverter latex2MathMLConverter = null,
        IMathML2Base64EncodedSvgConverter mathML2Base64EncodedSvgConverter = null)
    {
        _latex2MathMLConverter = latex2MathMLConverter;
        _mathML2Base64EncodedSvgConverter = mathML2Base64EncodedSvgConverter;
    }

    public string Execute(string value)
    {
        // Each round runs all six patterns, and rounds repeat until nothing changes; for
        // <b><i></i></b> the first round removes <i></i>, and the second removes the remaining
        // <b></b>.
        value = RemoveRepeat(value, new List<Regex>
        {
            new Regex("<s[^>]*><\\/s>", RegexOptions.IgnoreCase),
            new Regex("<b[^>]*><\\/b>", RegexOptions.IgnoreCase),
            new Regex("<u[^>]*><\\/u>", RegexOptions.IgnoreCase),
            new Regex("<i[^>]*><\\/i>", RegexOptions.IgnoreCase),
            new Regex("<strong[^>]*><\\/strong>", RegexOptions.IgnoreCase),
            new Regex("<font[^>]*><\\/font>", RegexOptions.IgnoreCase)
        });
        // The anchors limit removal to a leading <html> or a trailing </html>, and repeating
        // strips nested wrappers.
        value = ReplaceRepeat(value, new Regex("^<html>|</html>$", RegexOptions.Singleline | RegexOptions.IgnoreCase), "");
        value = ReplaceRepeat(value, new Regex("^<body>|</body>$", RegexOptions.Singleline | RegexOptions.IgnoreCase), "");

        // Empty paragraphs are removed only at the start or end of the text or next to body tags;
        // empty paragraphs in the middle stay.
        value = ReplaceRepeat(value, new Regex("^<p[^>]*><\\/p>", RegexOptions.IgnoreCase), "");
        value = ReplaceRepeat(value, new Regex("<body><p[^>]*><\\/p>", RegexOptions.IgnoreCase), "");
        value = ReplaceRepeat(value, new Regex("<p[^>]*><\\/p>$", RegexOptions.IgnoreCase), "");
        value = ReplaceRepeat(value, new Regex("<p[^>]*><\\/p><\\/body>", RegexOptions.IgnoreCase), "");

        // Each font tag is rebuilt from only its size and color attributes, and all others are
        // dropped; <font size="12" color="red" face="x"> becomes <font
        // style="font-size:12px;color:red;">.
        var fontTagRegex = new Regex("<font([^>]*)>", RegexOptions.IgnoreCase);
        value = fontTagRegex.Replace(value, m =>
        {
            var sizeRegex = new Regex("size=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            var sizeMatch = sizeRegex.Match(m.Groups[1].Value);
            var colorRegex = new Regex("color=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            var colorMatch = colorRegex.Match(m.Groups[1].Value);
            var style = "";

            if (sizeMatch.Success)
            {
                style += new Regex("size=[\"']([^\"]*)[\"']", RegexOptions.IgnoreCase).Replace(sizeMatch.Value,
                    "font-size:$1px;");
            }

            if (colorMatch.Success)
            {
                style += new Regex("color=\"([^\"]*)\"", RegexOptions.IgnoreCase).Replace(colorMatch.Value,
                    "color:$1;");
            }

            // A font tag with neither attribute loses all its attributes.
            return style.Length > 0 ? $"<font style=\"{style}\">" : "<font>";
        });

        // This also renames the tags rebuilt just above, so every font tag becomes span.
        value = new Regex("(<\\/?)font", RegexOptions.IgnoreCase).Replace(value, "$1span");
        // Only bare <s> and </s> become del; an s tag with attributes does not match.
        value = new Regex("(<\\/?)s>", RegexOptions.IgnoreCase).Replace(value, "$1del>");
        // Left alignment is dropped; any other value, such as align="center", becomes
        // style="text-align:center".
        value = new Regex("<p align=\"(.*?)\"", RegexOptions.IgnoreCase).Replace(value, match =>
        {
            var alignValue = match.Groups[1].Value;
            if (alignValue.ToLower() == "left")
            {
                return "<p";
            }

            return $"<p style=\"text-align:{alignValue}\"";
        });

        // These two passes are case-sensitive and touch only exact uppercase paragraph tags.
        value = new Regex("<P>").Replace(value, "<p>");
        value = new Regex("</P>").Replace(value, "</p>");

        value = ReplaceRepeat(value, new Regex("<textformat[^>]*>|<\\/textformat>", RegexOptions.IgnoreCase), "");
        // CRLF, lone CR and lone LF each become <br>, so "a\r\nb" turns into "a<br>b".
        value = ReplaceRepeat(value, new Regex("\\r\\n?|\\n", RegexOptions.IgnoreCase), "<br>");

        // Formulas are converted first, so the img tags inserted for them also go through
        // ReplaceInlineImages.
        value = ReplaceLatexWithSvg(value);
        value = ReplaceInlineImages(value);
        return value;
    }

    /// <summary>
    /// The value must not be null. Starting oldValue as "" forces at least one pass for non-empty
    /// input, and the loop stops at the first pass that changes nothing.
    /// </summary>
    private string ReplaceRepeat(string value, Regex regex, string replace)
    {
        if (value == "") return value;
        var oldValue = "";
        var newValue = value;
        while (newValue != oldValue)
        {
            oldValue = newValue;
            newValue = regex.Replace(newValue, replace);
        }

        return newValue;
    }

    /// <summary>
    /// Works like ReplaceRepeat, except that one round applies every pattern in list order before
    /// comparing.
    /// </summary>
    private string RemoveRepeat(string value, List<Regex> regexes)
    {
        if (value == "") return value;
        var oldValue = "";
        var newValue = value;
        while (newValue != oldValue)
        {
            oldValue = newValue;
            foreach (var regex in regexes)
            {
                newValue = regex.Replace(newValue, "");
            }
        }

        return newValue;
    }

    /// <summary>
    /// Rewrites a src holding RetrieveBlob and an assetId number, keeping its quote form;
    /// src="/x/RetrieveBlob?assetId=42&amp;y=1" becomes src="{{DOWNLOAD_URL}}/42".
    /// </summary>
    private string ReplaceInlineImages(string value)
    {
        var regex = new Regex("src=(&quot;|\")[^\"]*?RetrieveBlob.*?assetId=(\\d+).*?(&quot;|\")",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);
        return regex.Replace(value, "src=$1{{DOWNLOAD_URL}}/$2$3");
    }

    private string ReplaceLatexWithSvg(string value)
    {
        // Input is returned unchanged when it is blank or when either converter is missing.
        if (string.IsNullOrWhiteSpace(value) || _latex2MathMLConverter == null || _mathML2Base64EncodedSvgConverter == null)
        {
            return value;
        }

        var source = value;
        // Scans left to right for pairs of $$ markers, and the text between a pair is one formula.
        var startIndex = source.IndexOf("$$");
        while (startIndex >= 0)
        {
            var endIndex = source.IndexOf("$$", startIndex + 2);

            // The scan stops at an unmatched opening $$ or at an empty pair $$$$, leaving the rest
            // of the text unconverted.
            if (endIndex < 0 || endIndex - startIndex - 2 <= 0)
            {
                break;
            }

            // In "a $$x^2$$ b", startIndex is 2, endIndex is 7, the formula is x^2, and 7
            // characters are replaced.
            var latex = source.Substring(startIndex + 2, endIndex - startIndex - 2);
            // Both converters are awaited synchronously through Result, and a null MathML makes
            // the second converter return null.
            var mathml = _latex2MathMLConverter.ExecuteAsync(latex).Result;
            var image = _mathML2Base64EncodedSvgConverter.ExecuteAsync(mathml, latex).Result;
            if (image != null)
            {
                source = source.Remove(startIndex, endIndex - startIndex + 2);
                source = source.Insert(startIndex, image);
            }

            // After a replacement the search resumes one character past the inserted tag's start;
            // after a failure it skips past the closing $$, so the formula stays as text.
            startIndex = source.IndexOf("$$", image != null ? startIndex + 1 : endIndex + 2);
        }

        return source;
    }
}

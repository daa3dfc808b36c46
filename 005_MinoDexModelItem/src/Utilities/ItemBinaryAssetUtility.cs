using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MinoDex.Model.Item.Utilities;

/// <summary>
/// Collects binary asset IDs from serialized item content by pattern matching rather than parsing,
/// so it accepts both JSON and XML.
/// </summary>
public static class ItemBinaryAssetUtility
{
    /// <summary>
    /// Null is treated as empty and yields an empty list. IDs found by several patterns are kept
    /// once, because they go into a set.
    /// </summary>
    public static List<int> GetBinaryAssetIdsFromItemJsonAndXml(string jsonOrXml)
    {
        jsonOrXml ??= "";

        var binaryAssetIds = new HashSet<int>();

        var regex = new Regex(@"\{\{DOWNLOAD_URL\}\}\/(\d+)", RegexOptions.Singleline);

        foreach (var match in regex.Matches(jsonOrXml))
        {
            var id = int.Parse(((Match)match).Groups[@"1"].Value);
            binaryAssetIds.Add(id);
        }

        // base items may have their asset list as AttachedFiles object
        regex = new Regex(@"""AttachedFiles""(?:\s|\n)*:(?:\s|\n)*\[(?:\s|\n)*((\{.*?""Id"":(?:\s|\n)*""?\d+""?.*?\}(?:,|\s|\n)*)+)\]", RegexOptions.Singleline);
        // Only the first AttachedFiles array is used; the Id scan below runs only inside that
        // matched text.
        var attachedFilesMatch = regex.Match(jsonOrXml);
        // The quotes around the number are optional, so both "Id": 5 and "Id": "5" match.
        regex = new Regex(@"""Id""(?:\s|\n)*:(?:\s|\n)*""?(\d+)""?", RegexOptions.Singleline);
        foreach (var match in regex.Matches(attachedFilesMatch.Value))
        {
            var id = int.Parse(((Match)match).Groups[@"1"].Value);
            binaryAssetIds.Add(id);
        }

        // image as RetrieveBlob.ashx?...assetId=Id, e.g. img src="/WCF/RetrieveBlob.ashx?assetId=50191"
        regex = new Regex(@"RetrieveBlob\.ashx\?[^""<>]*?assetId=(\d+)", RegexOptions.Singleline);
        foreach (var match in regex.Matches(jsonOrXml))
        {
            var id = int.Parse(((Match)match).Groups[@"1"].Value);
            binaryAssetIds.Add(id);
        }

        //image as asset pickertag <asset xmlns="" id="10700" width="" height="" lockedinmodel="False"/>
        regex = new Regex(@"<asset\s+(?:[^>]*?\s+)?id=""(\d+)""\s*(?:[^>]*?\s*)?\/>", RegexOptions.Singleline);
        foreach (var match in regex.Matches(jsonOrXml))
        {
            var id = int.Parse(((Match)match).Groups[@"1"].Value);
            binaryAssetIds.Add(id);
        }

        // This is a catch all for an Asset Item/ contenttype, JSon based
        // Format is configuration based, therefore uncertain regarding structure
        // Most likely there will be "Id" and "$type": "MinoDex.Model.Item.General.Asset, MinoDex.Model.Item".
        regex = new Regex(@"(?:\{[^\{\}]*?""\$type""\s*:\s*""MinoDex\.Model\.Item\.General\.Asset,\s*MinoDex\.Model\.Item""[^\{\}]*?""(?:Id|id)""\s*:\s*""?(\d+)[^\{]*?\})|(?:\{[^\{]*?""(?:Id|id)""\s*:\s*""?(\d+)[^\{\}]*?""\$type""\s*:\s*""MinoDex\.Model\.Item\.General\.Asset,\s*MinoDex\.Model\.Item""[^\{\}]*?\})", RegexOptions.Singleline);

        // The two alternatives cover "$type" before or after the Id inside one object; only one
        // group succeeds per match.
        foreach (Match match in regex.Matches(jsonOrXml))
        {
            var idGroup = match.Groups[1].Success ? match.Groups[1] : match.Groups[2];
            int id = int.Parse(idGroup.Value);
            binaryAssetIds.Add(id);
        }

        // The order comes from the set, so callers should not rely on it.
        return binaryAssetIds.ToList();
    }
}

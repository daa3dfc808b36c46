/*
 * Asset kinds numbered from 1 to 14; none is 0, so a default AssetType value matches no named
 * member.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum AssetType
    {
        Image = 1,
        Video = 2,
        Sound = 3,
        Swf = 4,
        AsrApplication = 5,
        Text = 6,
        Presentation = 7,
        Spreadsheet = 8,
        Pdf = 9,
        Html = 10,
        Access = 11,
        Publisher = 12,
        Compressed = 13,
        Vector = 14
    }
}

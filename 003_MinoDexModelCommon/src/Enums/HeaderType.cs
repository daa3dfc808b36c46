/*
 * Header style: none, full header, or information bar.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum HeaderType
    {
        None = 0,
        FullHeader = 1,
        InformationBar = 2
    }
}

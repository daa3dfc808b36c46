/*
 * Lists the possible shapes for a line end, including no endpoint.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum LineEndpointType
    {
        Square,
        Round,
        Arrow,
        None
    }
}

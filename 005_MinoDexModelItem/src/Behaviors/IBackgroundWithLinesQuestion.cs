/*
 * Extends background questions with a flag for showing lines and the lines' endpoint type.
 */
using MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Item.Behaviors
{
    public interface IBackgroundWithLinesQuestion : IBackgroundQuestion
    {
        bool ShowLines { get; set; }
        LineEndpointType LineEndpointType { get; set; }
    }
}

/*
 * Question drawn over a background Asset, optionally showing lines.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Behaviors
{
    public interface IBackgroundQuestion
    {
        Asset Background { get; set; }
        bool ShowLines { get; set; }
    }
}

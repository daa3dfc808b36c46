/*
 * Adds a flag saying whether a background question's background is scaled.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface IScalableBackgroundQuestion : IBackgroundQuestion
    {
        bool IsBackgroundScaled { get; set; }
    }
}

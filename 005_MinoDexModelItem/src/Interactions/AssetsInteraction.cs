using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// An interaction covering multiple assets, i.e. images, audio or video.
    /// </summary>
    public class AssetsInteraction : Interaction
    {
                /// <summary>
                /// The images, audio or video this interaction is about.
                /// </summary>
                public Asset[] Assets { get; set; }
    }
}

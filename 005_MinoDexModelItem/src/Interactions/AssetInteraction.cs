using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// An interaction covering a single asset, i.e. image, audio or video.
    /// </summary>
    public class AssetInteraction : Interaction
    {
                /// <summary>
                /// The single image, audio or video this interaction is about.
                /// </summary>
                public Asset Asset { get; set; }
    }
}

using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// TabContents and TabLabels are matched by position, so they should have the same length.
    /// </summary>
    public class TabContainer
    {
                /// <summary>
        /// An optional title of the tab container
        /// </summary>
        public string Title { get; set; }

                /// <summary>
        /// Each tab will contain the corresponding ContentElement
        /// </summary>
        public ContentElement[] TabContents { get; set; }

                /// <summary>
        /// The label of each tab
        /// </summary>
        public string[] TabLabels { get; set; }
    }
}

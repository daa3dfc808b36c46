using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.Utilities;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A category that questions can belong to, with its own score range.
    /// </summary>
    public class Category
                                    {
                        /// <summary>
        /// The ID of the category, referred to in all interactions related to this category
        /// </summary>
        public int Id { get; set; }

                        /// <summary>
        /// The name of the category
        /// </summary>
        public string Name { get; set; }

                        /// <summary>
        /// The color of the category
        /// </summary>
        public uint Color { get; set; }

                        /// <summary>
        /// Whether the minimum and maximum are to be recalculated for this category
        /// 
        /// For example, the minimum and maximum for a category is 1 and 18.5, but has 2 questions. RecalculateScore = true would recalculate the score so the minimum and maximum would be 1 and 9.25
        /// </summary>
        public bool RecalculateScore { get; set; }
        /// <summary>
        /// Only meaningful when RecalculateScore is true, e.g. a maximum of 18.5 over 2 questions
        /// gives 9.25.
        /// </summary>
        public float RecalculatedMaximumScore { get; set; }
        public float RecalculatedMinimumScore { get; set; }

        public bool ShowName { get; set; }
    }
}

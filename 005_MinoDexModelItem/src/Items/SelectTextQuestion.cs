/*
 * Scores a select-text question per category. For each category, the minimum is the sum of its
 * negative solution interaction scores and the maximum the sum of its positive ones, unless the
 * category has RecalculateScore set, in which case its own recalculated bound is used instead.
 */
using System;
using System.Linq;
using MinoDex.Model.Common;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class SelectTextQuestion : Question<SelectTextInteraction>
    {
        public SelectTextQuestion()
        {
            Type = ItemType.SelectText;
        }

        public Category[] Categories { get; set; }
        public string Text { get; set; }
        public bool IgnorePunctuation { get; set; }
        public bool MinMaxScorePerCategory { get; set; }
        public float GuessCorrectionPenalty { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                // For a category with solution scores 2, 1 and -1, this adds -1. A category with
                // RecalculateScore contributes RecalculatedMinimumScore instead.
                return Categories.Select(category => new { category, categoryScore = SolutionInteractions.Where(interaction => interaction.CategoryId == category.Id && interaction.Score < 0).Sum(interaction => interaction.Score) })
                    .Sum(a => a.category.RecalculateScore ? a.category.RecalculatedMinimumScore : a.categoryScore);
            }
        }

        public override float CalculatedMaximumScore
        {
            get
            {
                // The same example adds 3, while a recalculating category contributes
                // RecalculatedMaximumScore.
                return Categories.Select(category => new { category, categoryScore = SolutionInteractions.Where(interaction => interaction.CategoryId == category.Id && interaction.Score > 0).Sum(interaction => interaction.Score) })
                    .Sum(a => a.category.RecalculateScore ? a.category.RecalculatedMaximumScore : a.categoryScore);
            }
        }
    }
}

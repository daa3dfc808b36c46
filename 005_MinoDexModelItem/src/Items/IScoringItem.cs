/*
 * Declares the scoring contract that items expose: an unanswered score, calculated minimum and
 * maximum, optional nullable overrides of both, effective bounds, a scoring type and a way to get
 * the scoring mechanism.
 */
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Item.Items
{
    public interface IScoringItem
    {
        decimal UnansweredScore { get; set; }

        ScoringMechanism GetScoringMechanism();

        decimal CalculatedMaximumScore { get; }

        decimal CalculatedMinimumScore { get; }

        decimal? OverriddenMaximumScore { get; set; }

        decimal? OverriddenMinimumScore { get; set; }

        decimal MinimumScore { get; }

        decimal MaximumScore { get; }

        ScoringType ScoringType { get; set; }
    }
}

/*
 * Scores open answers against a question with a two-way alternative keyword, an and-keyword, a
 * bonus keyword and the negation "not", each worth one point. Each call builds a fresh question,
 * wraps the answer in a paragraph so it is scored as HTML, and evaluates it through the
 * ScoringTests helper.
 */
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;
using Xunit;

namespace Tests.Items;

public class OpenQuestionScoringTests
{
    private static OpenQuestion Question() => new OpenQuestion
    {
        ScoringType = ScoringType.Standard,
        SingleKeywords = new[] { new KeywordInteractionSingle { Value = "[water/H2O]", Score = 1, Correct = true } },
        AndKeywords = new[] { new KeywordInteractionAnd { Value = "boils", Other = "100", Range = 2, Score = 1, Correct = true } },
        BonusKeywords = new[] { new KeywordInteractionBonus { Value = "degrees", Other = "Celsius", Range = 1, Score = 1, BonusScore = 1, Correct = true } },
        Negations = new[] { new Negation { Value = "not", Range = 1 } },
        UseNegations = true
    };

    private static Evaluation<TextInteraction> Score(string text) => ScoringTests.Score(Question(), new TextInteraction { Value = "<p>" + text + "</p>" });

    [Fact]
    public void KeywordsAndOrAndBonusGiveTheMaximum()
    {
        // Every keyword is found and the bonus adds its point, giving 4, which equals the maximum.
        var full = Score("H2O boils at 100 degrees Celsius.");

        Assert.True(full.Correct);
        Assert.Equal(4f, full.Score);
        Assert.Equal(Question().MaximumScore, full.Score);
    }

    [Fact]
    public void MissingOrNegatedKeywordsGiveLess()
    {
        // The bonus is extra: without it the answer is still correct.
        Assert.Equal((3f, true), (Score("Water boils at 100 degrees.").Score, Score("Water boils at 100 degrees.").Correct));
        // Without water or H2O the single keyword fails, so the answer is not correct even though
        // the other three points are earned.
        Assert.Equal((3f, false), (Score("It boils at 100 degrees Celsius.").Score, Score("It boils at 100 degrees Celsius.").Correct));
        // Both words of an and-keyword must stand within its range.
        Assert.Equal((3f, false), (Score("Water boils, in degrees Celsius, only at 100.").Score, Score("Water boils, in degrees Celsius, only at 100.").Correct));
        // "Not" within range 1 cancels "water", and no other keyword is present, so nothing
        // scores.
        Assert.Equal(0f, Score("Not water.").Score);

        // A negation is found at its own words, also for the first word of a bonus keyword.
        var negated = (OpenQuestionEvaluation)Score("Not water, not degrees Celsius.");
        // Evaluations follow keyword order: index 0 is the single keyword and index 2 the bonus;
        // the first keyword's negation range runs from word 0 to word 1.
        Assert.Equal((0, 1), (negated.Evaluations[0].BestAlternative.NegationRange.From, negated.Evaluations[0].BestAlternative.NegationRange.To));
        Assert.Equal(new[] { "degrees" }, negated.Evaluations[2].BestAlternative.NegatedWords);
    }
}

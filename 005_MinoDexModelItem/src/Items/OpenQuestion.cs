/*
 * Models a free-text item scored by keywords held in three lists: single, AND and bonus. Score
 * bounds come from the keywords' own limits, clamped at zero. Validation flags duplicate or
 * malformed keywords, a missing scoring basis and an initial text over the input limit. Evaluate
 * turns the first interaction's HTML into plain text with spaces at block and list boundaries. It
 * then scores that text against every keyword and combines the results into one evaluation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class OpenQuestion : Question<TextInteraction>
    {
        public OpenQuestion()
        {
            Type = ItemType.OpenQuestion;
            TextDirection = TextDirection.LeftToRight;
        }

        public uint MaxInputCount { get; set; }
        public CountLimitType LimitType { get; set; }
        public bool AllowLinks { get; set; }
        public Language? Language { get; set; }
        public TextDirection TextDirection { get; set; }
        public KeywordInteractionSingle[] SingleKeywords { get; set; }
        public KeywordInteractionAnd[] AndKeywords { get; set; }
        public KeywordInteractionBonus[] BonusKeywords { get; set; }
        public Negation[] Negations { get; set; }
        public bool UseNegations { get; set; }

        public override float CalculatedMinimumScore
        {
            // Only negative keyword minima count. For example, minima of -2 and 1 give -2.
            get { return SingleKeywords.Cast<KeywordInteraction>().Concat(AndKeywords).Concat(BonusKeywords).Sum(keyword => Math.Min(0, keyword.MinimumScore)); }
        }
        public override float CalculatedMaximumScore
        {
            // Only positive keyword maxima count, mirroring the minimum.
            get { return SingleKeywords.Cast<KeywordInteraction>().Concat(AndKeywords).Concat(BonusKeywords).Sum(keyword => Math.Max(0, keyword.MaximumScore)); }
        }

        public IEnumerable<KeywordInteraction> GetAllKeywords()
        {
            // The order here (single, AND, bonus) sets the 1-based positions used in validation
            // messages.
            return SingleKeywords.Concat<KeywordInteraction>(AndKeywords).Concat(BonusKeywords);
        }

        public string InitialHtml
        {
            get
            {
                if (InitialInteractions.Length == 0)
                {
                    // With no initial interaction there is no initial text; otherwise the first
                    // interaction's value is used.
                    return null;
                }

                return InitialInteractions[0].Value;
            }
        }

        public override List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();

            // Check for equal keywords
            if (!GetAllKeywords().All(k => GetAllKeywords().All(x => x.Value != k.Value || GetAllKeywords().ToList().IndexOf(x) == GetAllKeywords().ToList().IndexOf(k))))
            {
                // Reached when two keywords at different positions in the combined list have the
                // same Value, compared with ordinal string equality.
                errors.Add(new ValidationError(ValidationErrorReason.EqualElement, Type));
            }

            // Produces the 1-based positions of invalid keywords, such as "2, 5".
            var keywordError = GetAllKeywords() != null ? string.Join(", ", GetAllKeywords().Where(x => !ValidateKeyword(x)).Select(x => GetAllKeywords().ToList().IndexOf(x) + 1)) : null;
            if (!string.IsNullOrEmpty(keywordError))
            {
                errors.Add(new ValidationError(ValidationErrorReason.InvalidKeywords, Type, keywordError));
            }

            if (GetAllKeywords().Count() < 1)
            {
                // Without keywords, only MinMax scoring with a nonzero overridden maximum gives a
                // usable score.
                if (!(ScoringType == ScoringType.MinMax && OverriddenMaximumScore.HasValue && OverriddenMaximumScore != 0))
                {
                    errors.Add(new ValidationError(ValidationErrorReason.InvalidScoringType, Type));
                }
            }

            // Check for max input limit
            if (!string.IsNullOrEmpty(InitialHtml) && ((LimitType == CountLimitType.Character && HtmlUtil.GetCharacterCount(InitialHtml) > MaxInputCount) ||
                (LimitType == CountLimitType.Word && HtmlUtil.GetWordCount(InitialHtml) > MaxInputCount)))
            {
                // The initial text exceeds MaxInputCount in the chosen unit, either characters or
                // words. Empty initial text is never checked.
                errors.Add(new ValidationError(ValidationErrorReason.InputTooLarge, Type));
            }

            return errors;
        }

        public override Evaluation<TextInteraction> Evaluate(IAnswer<TextInteraction> answer)
        {
            var interactions = answer.Interactions;
            var answered = IsAnswered(interactions);

            var score = 0f;
            var allCorrect = true;
            // The maximum is captured before keyword scoring, for the evaluation result.
            var sumMax = MaximumScore;

            // Only the first interaction is read. The regex chain inserts a placeholder at these
            // points: line breaks not followed by a p or li tag, adjacent closing and opening
            // span/div/li/p tags, a list end followed by a paragraph, and list starts not preceded
            // by "<p>". As a result, stripping the tags leaves a separator there instead of
            // joining words.
            var stripped = HtmlUtil.StripAndDecodeHTML(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(interactions[0].Value,
                                             @"(<br \/>(?!(<(\/)?([p]|li))))", "%whitespace%",
                                             RegexOptions.IgnoreCase),
                                             @"<\/(span|div|li|p)><(span|div|li|p)",
                                             m => @"</" + m.Groups[1].Value + @">%whitespace%<" + m.Groups[2].Value,
                                             RegexOptions.IgnoreCase),
                                         @"(<\/li><\/(u|o)l><p)", @"</li>%whitespace%</$2l><p",
                                         RegexOptions.IgnoreCase),
                                     @"(.{0,3})(<(u|o)l><li>)",
                                     m => m.Groups[1].Value == "<p>" ? m.Groups[1].Value : m.Groups[1].Value + "<" + m.Groups[3].Value + "l>%whitespace%<li>",
                                     RegexOptions.IgnoreCase));

            // Each placeholder becomes a single space, and the edges are then trimmed.
            stripped = Regex.Replace(stripped, @"%whitespace%", " ", RegexOptions.IgnoreCase);
            stripped = stripped.Trim();

            var results = new List<OpenQuestionKeywordEvaluation>();
            foreach (var keyword in GetAllKeywords())
            {
                // Negations are passed only when UseNegations is set; otherwise an empty set is
                // used.
                var result = keyword.Evaluate(stripped, UseNegations ? Negations : new Negation[0]);

                score += result.Score;

                // Any keyword that is found but not correct, or correct but not found, clears
                // allCorrect.
                if ((!result.Correct && result.Found) || (result.Correct && !result.Found))
                {
                    allCorrect = false;
                }

                results.Add(result);
            }

            // The summed keyword score is adjusted using the answered and allCorrect flags.
            score = UpdateScore(score, answered, allCorrect);

            // Under MinMax scoring with a positive overridden maximum, the score is reset to 0.
            if (ScoringType == ScoringType.MinMax && OverriddenMaximumScore != null && OverriddenMaximumScore > 0) score = 0;

            return new OpenQuestionEvaluation(score, allCorrect, answered, sumMax, results) { Interactions = interactions };
        }

        private bool ValidateKeyword(KeywordInteraction keyword)
        {
            // A keyword is invalid if it is empty or any solution generated from it is empty.
            if (String.IsNullOrEmpty(keyword.Value) || SentenceAnalyzerUtil.GenerateSolutions(keyword.Value).Any(x => x.Length == 0))
            {
                return false;
            }

            // Square brackets make the value be checked as an expression.
            if (keyword.Value.IndexOf("[") > -1 || keyword.Value.IndexOf("]") > -1)
            {
                if (!SentenceAnalyzerUtil.IsValidExpression(keyword.Value))
                {
                    return false;
                }
            }

            // AND keywords apply the same checks to their Other value.
            if (keyword is KeywordInteractionAnd)
            {
                var other = ((KeywordInteractionAnd)keyword).Other;

                if (String.IsNullOrEmpty(other) || SentenceAnalyzerUtil.GenerateSolutions(other).Any(x => x.Length == 0))
                {
                    return false;
                }

                if (other.IndexOf("[") > -1 || other.IndexOf("]") > -1)
                {
                    if (!SentenceAnalyzerUtil.IsValidExpression(other))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}

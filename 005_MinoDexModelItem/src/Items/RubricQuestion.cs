/*
 * Base for questions graded against rubric data. Validation adds an error when a criteria rubric
 * has no criteria, or when a fixed- or range-score rubric lacks a criterion or two levels. The
 * score bounds apply the same checks and return 0 instead of failing. Otherwise each bound is a
 * sum: of criterion min or max scores, or, for the grid rubrics, of the first or last cell of each
 * Data row. The scoring mechanism depends on the scoring type and, for standard or recalculated
 * scoring, on the rubric type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Rubrics;
using MinoDex.Model.Item.Validation;
using System.Linq;
using Asset = MinoDex.Model.Item.General.Asset;

namespace MinoDex.Model.Item.Items
{
    /// <summary>
    /// Represents a type of question that is graded according to a rubric.
    /// </summary>
    /// 
    public abstract class RubricQuestion<TInteraction> : Question<TInteraction>, IRubricScoringItem 
        where TInteraction : Interaction
    {
        /// <summary>
        /// May be null; validation then adds no rubric error and both score bounds are 0.
        /// </summary>
        public RubricScoreData RubricScoreData { get; set; }
        
        public override List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();

            if (RubricScoreData != null)
            {
                // Rubric types not listed here get no extra checks.
                switch (RubricScoreData.Type)
                {
                    case RubricType.Criteria:
                        if (RubricScoreData.Criteria == null || RubricScoreData.Criteria.Length == 0)
                        {
                            errors.Add(new ValidationError(ValidationErrorReason.RubricNoCriteria));
                        }
                        break;
                    case RubricType.RubricFixedScore:
                    case RubricType.RubricRangeScore:
                    {
                        if (RubricScoreData.Criteria == null || RubricScoreData.Criteria.Length < 1
                                                             || RubricScoreData.Levels == null || RubricScoreData.Levels.Length < 2)
                        {
                            errors.Add(new ValidationError(ValidationErrorReason.RubricNoCriteriaOrLevel));
                        }

                        break;
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Criteria rubrics sum each criterion's MaxScore. Grid rubrics take the last cell of each
        /// Data row, reading MinScore for fixed scores and MaxScore for ranges. Example: range rows
        /// whose last cells span 2–4 and 3–5 give 4 + 5 = 9.
        /// </summary>
        public decimal GetRubricMaxScore()
        {
            if (RubricScoreData?.Type == RubricType.Criteria)
            {
                if (RubricScoreData.Criteria == null || RubricScoreData.Criteria.Length == 0)
                {
                    return 0M;
                }
                return RubricScoreData.Criteria.Sum(x => x.MaxScore);
            }
            if (RubricScoreData?.Type == RubricType.RubricFixedScore
                || RubricScoreData?.Type == RubricType.RubricRangeScore)
            {
                // These guards repeat the checks in ValidateQuestion, so a rubric that fails
                // validation scores 0. Only Criteria and Levels are checked; Data is read as it
                // is.
                if (RubricScoreData.Criteria == null || RubricScoreData.Criteria.Length < 1
                                                     || RubricScoreData.Levels == null || RubricScoreData.Levels.Length < 2)
                {
                    return 0;
                }
                if (RubricScoreData.Type == RubricType.RubricFixedScore)
                {
                    return RubricScoreData.Data.Sum(row => row.Last().MinScore);
                }
                if (RubricScoreData.Type == RubricType.RubricRangeScore)
                {
                    return RubricScoreData.Data.Sum(row => row.Last().MaxScore);
                }
            }

            return 0;
        }

        /// <summary>
        /// Mirrors GetRubricMaxScore, but both grid types read the MinScore of each row's first
        /// cell. Example: first cells spanning 0–1 and 0–2 give 0.
        /// </summary>
        public decimal GetRubricMinScore()
        {
            if (RubricScoreData?.Type == RubricType.Criteria)
            {
                if (RubricScoreData.Criteria == null || RubricScoreData.Criteria.Length == 0)
                {
                    return 0M;
                }
                return RubricScoreData.Criteria.Sum(x => x.MinScore);
            }
            if (RubricScoreData?.Type == RubricType.RubricFixedScore
                || RubricScoreData?.Type == RubricType.RubricRangeScore)
            {
                if (RubricScoreData.Criteria == null || RubricScoreData.Criteria.Length < 1
                                                     || RubricScoreData.Levels == null || RubricScoreData.Levels.Length < 2)
                {
                    return 0;
                }
                return RubricScoreData.Data.Sum(row => row.First().MinScore);
            }

            return 0;
        }

          

        /// <summary>
        /// <para>
        /// Rubric question uses an absolute and recalculated score. For this example is the max score and score range
        /// equal to the max score of the last cell of the rubric.
        /// </para>
        /// <para>
        /// The min score however is not cumulative, therefore this value is equal to the last column cell of the first row.
        /// </para>
        /// </summary>
        public override ScoringMechanism GetScoringMechanism()
        {
            // The base result stays for scoring types not handled here. It also stays for standard
            // or recalculated scoring when there is no rubric or the rubric type is not listed.
            var scoringMechanism = base.GetScoringMechanism();
            switch (ScoringType)
            {
                case ScoringType.MinMax:
                    // Min-max scoring is absolute whatever the rubric.
                    scoringMechanism = ScoringMechanism.Absolute;
                    break;
                case ScoringType.Standard:
                case ScoringType.Recalculated:
                    if (RubricScoreData != null)
                    {
                        switch (RubricScoreData.Type) 
                        {
                            // Criteria rubrics use the percentage-of-maximum variant with no
                            // negatives. Grid rubrics use the min-max range variant, which fits
                            // the row-sum bounds computed above.
                            case RubricType.Criteria:
                                scoringMechanism =
                                    ScoringMechanism.AbsoluteRecalculatedWithProcentangeMaxNoNegative;
                                break;
                            case RubricType.RubricFixedScore:
                            case RubricType.RubricRangeScore:
                                scoringMechanism = ScoringMechanism.AbsoluteRecalculatedMinMaxRange;
                                break;
                        }
                    }
                    break;
            }
            return scoringMechanism;
        }
    }
}

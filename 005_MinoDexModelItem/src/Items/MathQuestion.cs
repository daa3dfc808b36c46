/*
 * Scores, evaluates and validates a question made of LaTeX math problems with gaps, where each
 * solution interaction belongs to one problem through its ProblemId. The score bounds are summed
 * per problem over the solutions that share that problem's id. An answer is evaluated against
 * whichever solution rates best for its problem. Validation reads the gap ids from each problem's
 * LaTeX and checks that every solution fills every gap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class MathQuestion : Question<MathInteraction>, IInlineQuestion
    {
        public MathQuestion()
        {
            Type = ItemType.MathGaps;
            GroupButtonsByCategory = true;
            ButtonTemplate = "all";
            // Problems starts as an empty array so the score sums return 0 instead of throwing;
            // Texts and Buttons are left null.
            Problems = new MathProblem[0];
        }

        public Text[] Texts { get; set; }
        public MathProblem[] Problems { get; set; }

        public string ButtonTemplate { get; set; }
        public bool GroupButtonsByCategory { get; set; }
        public bool AutomaticEvaluationOfEquivalents { get; set; }
        public string[] Buttons { get; set; }

        /// <inheritdoc />
        public override float CalculatedMinimumScore => Problems.Sum(problem => CalculateMinimumProblemScore(problem.Id));

        /// <inheritdoc />
        public override float CalculatedMaximumScore => Problems.Sum(problem => CalculateMaximumProblemScore(problem.Id));

        public float CalculateMinimumProblemScore(int problemId)
        {
            // Adding 0 keeps Min defined when a problem has no solutions and caps the result at 0:
            // scores {2, 5} give 0, while {-1, 3} give -1.
            return GetSolutionInteractionsByProblemId(problemId)
                .Select(solution => solution.Score)
                .Concat(new[] { 0f })
                .Min();
        }

        public float CalculateMaximumProblemScore(int problemId)
        {
            // The added 0 also sets a floor for Max: scores {-2} give 0 and no solutions give 0.
            return GetSolutionInteractionsByProblemId(problemId)
                .Select(solution => solution.Score)
                .Concat(new[] { 0f })
                .Max();
        }

        public List<MathInteraction> GetSolutionInteractionsByProblemId(int problemId)
        {
            return SolutionInteractions
                .Where(interaction => interaction.ProblemId == problemId)
                .ToList();
        }

        /// <summary>
        /// Keeps the solution with the highest TestAnswer rating, and on a tie the one with the
        /// higher Score. The first candidate is taken whatever its rating, so null comes back only
        /// when no solution passes the onlyCorrect filter. For example, ratings 0.8 at score 1 and
        /// 0.8 at score 3 select the second.
        /// </summary>
        public MathInteraction GetBestMatch(MathInteraction answerInteraction, bool onlyCorrect)
        {
            MathInteraction solution = null;
            double rating = 0;

            foreach (var possibleSolution in GetSolutionInteractionsByProblemId(answerInteraction.ProblemId))
            {
                if (onlyCorrect && !possibleSolution.Correct) { continue; }

                var solutionRating = possibleSolution.TestAnswer(answerInteraction);
                if (solution == null || solutionRating > rating || (solutionRating == rating && solution.Score < possibleSolution.Score))
                {
                    rating = solutionRating;
                    solution = possibleSolution;
                }
            }
            return solution;
        }

        /// <inheritdoc />
        public override InteractionEvaluation EvaluateInteraction(
            MathInteraction answerInteraction,
            MathInteraction[] solutions,
            List<MathInteraction> usedSolutions)
        {
            // Incorrect solutions take part too, so an answer can be matched to a wrong-answer key
            // and get that key's evaluation. The solutions and usedSolutions parameters are not
            // read.
            var bestMatch = GetBestMatch(answerInteraction, false);
            return bestMatch != null
                ? answerInteraction.Evaluate(bestMatch)
                : new InteractionEvaluation(0f, false, null);
        }

        /// <inheritdoc />
        public override List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();

            // Returns early because the per-problem checks need problems to exist.
            if (Problems == null || Problems.Length == 0)
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoMathProblems, Type, null));
                return errors;
            }

            var invalidProblems = Problems.Where(x => !ValidateProblem(x));
            if (invalidProblems.Any())
            {
                // Zet de error.
                var problemIds = string.Join(", ", invalidProblems.Select(x => GetIndexById(x.Id) + 1));
                errors.Add(new ValidationError(ValidationErrorReason.InvalidMathProblems, Type, new { problemIds }));
            }

            return errors;
        }

        public int GetIndexById(int problemId)
        {
            return Problems
                .ToList()
                .FindIndex(problem => problem.Id == problemId);
        }

        public virtual bool ValidateProblem(MathProblem problem)
        {
            return ValidateProblem(problem, new List<ValidationError>());
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so each problem adds at most one
        /// error. problemNumber is the zero-based index, or -1 if the problem is not in Problems.
        /// </summary>
        public virtual bool ValidateProblem(MathProblem problem, List<ValidationError> errors)
        {
            var problemNumber = GetIndexById(problem.Id);
            var gapIds = GetGapIdsFromLatex(problem.LateX);

            // No gaps in formula -> error
            if (!gapIds.Any())
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoGap, Type, new { problem.Id, problemNumber }));
                return false;
            }

            var answers = GetSolutionInteractionsByProblemId(problem.Id);

            // No answers -> error
            // No answer marked correct -> error
            if (!answers.Any() || !answers.Any(i => i.Correct))
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoCorrectAnswer, Type, new { problem.Id, problemNumber }));
                return false;
            }

            // For any gap in the formula, there must be one with a filled-in latex for each and each answer.
            if (answers.Any(i => i.GapInteractions == null || gapIds.Any(gapId => !i.GapInteractions.Any(gi => gi.GapId == gapId && !string.IsNullOrEmpty(gi.LateX) && gi.LateX != "{}"))))
            {
                errors.Add(new ValidationError(ValidationErrorReason.MathSomeAnswersEmptyGap, Type, new { problem.Id, problemNumber }));
                return false;
            }

            // If AutomaticEvaluationOfEquivalents is true, all answers need to be valid/parseable
            if (AutomaticEvaluationOfEquivalents && answers.Any(i => !i.ValidForEquivalentTest))
            {
                errors.Add(new ValidationError(ValidationErrorReason.MathInvalidFormulaForEquivalentTest, Type, new { problem.Id, problemNumber }));
                return false;
            }

            return true;
        }

        private List<int> GetGapIdsFromLatex(string latex)
        {
            var res = new List<int>();
            if (string.IsNullOrEmpty(latex)) { return res; }

            // Each \label{digits} gives one id, and duplicates are kept:
            // "x=\label{1}{}+\label{2}{}" yields [1, 2]. Int32.Parse throws on a digit run that is
            // too large for an int.
            var pattern = @"\\label{(\d+)}";
            var regex = new Regex(pattern);
            foreach (Match match in regex.Matches(latex))
            {
                res.Add(Int32.Parse(match.Groups[1].Value));
            }

            return res;
        }
    }
}

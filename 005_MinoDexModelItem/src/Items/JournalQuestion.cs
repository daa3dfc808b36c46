/*
 * Scores journal-entry answers by pairing each submitted ledger line with one solution line,
 * deducting penalties per mismatched column, and then adjusting the total for extra or missing
 * rows. Evaluate removes empty answer lines and merges those sharing code, PosNeg and InvoiceType.
 * It then replaces SolutionInteractions with the valid, merged solutions and hands over to the
 * base evaluation, which draws on EvaluateInteraction. Afterwards it restores the submitted lines
 * and copies each pairing's correctness onto them. EvaluateInteraction records each chosen
 * solution in the shared usedSolutions list, so a solution it has already picked is skipped for
 * later lines. ValidateQuestion checks the account chart and the debit/credit makeup of each
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Economatic;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.InteractionErrors;
using MinoDex.Model.Item.Utilities;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    /// <summary>
    /// A question whose answer is a set of journal lines, with an account code, amount,
    /// debit/credit state and optional PosNeg and InvoiceType columns.
    /// </summary>
    public class JournalQuestion : Question<JournalInteraction>
    {
        public JournalQuestion() : base()
        {
            Type = ItemType.JournalEntry;
        }

        /// <summary>
        /// ValidateQuestion requires this to be positive; AccountChart itself is what RemoveInvalid
        /// and HasAccountInRange consult when filtering solutions and checking account ranges.
        /// </summary>
        public int AccountChartId { get; set; }
        public AccountChart? AccountChart { get; set; }

        /// <summary>
        /// When true, validation demands that each entry's debit amounts sum exactly to its credit
        /// amounts.
        /// </summary>
        public bool DebitCreditMustBeEqual { get; set; } = true;

        public Entry[]? Entries { get; set; }

        /// <summary>
        /// Only ColumnType.VisibleScore matters here: it makes the column count as a gap in
        /// GetNrOfGapsShown and turns on the matching comparison in EvaluateInteraction.
        /// </summary>
        public ColumnType InvoiceTypeColumnType { get; set; }
        public ColumnType PosNegColumnType { get; set; }

        /// <summary>
        /// BinaryScore makes each pairing worth MAX_SCORE_BINARY or 0; NoExtraLinesAllowed zeroes
        /// the whole score when unmerged answer lines outnumber unmerged solutions.
        /// </summary>
        public bool BinaryScore { get; set; }
        public bool NoExtraLinesAllowed { get; set; }
        public bool NoMultipleEntries { get; set; }
        public bool NoAccountRanges { get; set; }

        public bool UsePointForThousands { get; set; }
        public bool UngroupDebitCredit { get; set; }

        /// <summary>
        /// The count of merged solution lines, times DefaultInteractionWrongScore; when not binary,
        /// also times the gap count. With 3 merged lines and both optional columns visible, that is
        /// 3 × 4 × DefaultInteractionWrongScore.
        /// </summary>
        public override float CalculatedMinimumScore
        {
            get
            {
                List<JournalInteraction> mergedSolutionInteractions = MergeAccounts(SolutionInteractions);

                if (BinaryScore)
                {
                    return mergedSolutionInteractions.Count * DefaultInteractionWrongScore;
                }
                else
                {
                    return mergedSolutionInteractions.Count * GetNrOfGapsShown() * DefaultInteractionWrongScore;
                }

            }
        }

        /// <summary>
        /// Mirrors the minimum using DefaultInteractionCorrectScore: with 3 merged lines, no
        /// optional columns (2 gaps) and a correct score of 1, the maximum is 3 × 2 × 1 = 6.
        /// </summary>
        public override float CalculatedMaximumScore
        {
            get
            {
                List<JournalInteraction> mergedSolutionInteractions = MergeAccounts(SolutionInteractions);

                if (BinaryScore)
                {
                    return mergedSolutionInteractions.Count * DefaultInteractionCorrectScore;
                }
                else
                {
                    return mergedSolutionInteractions.Count * GetNrOfGapsShown() * DefaultInteractionCorrectScore;
                }

            }
        }

        /// <summary>
        /// Groups lines by code, PosNeg and InvoiceType in first-seen order; an empty array gives
        /// an empty list and a null array throws in the foreach.
        /// </summary>
        public static List<JournalInteraction> MergeAccounts(JournalInteraction[] interactions)
        {
            List<JournalInteraction> resultingInteractions = new List<JournalInteraction>();

            foreach (JournalInteraction interaction in interactions)
            {
                JournalInteraction? resultingInteraction = resultingInteractions.FirstOrDefault(resultingInteraction =>
                    resultingInteraction.Code == interaction.Code &&
                    resultingInteraction.PosNeg == interaction.PosNeg &&
                    resultingInteraction.InvoiceType == interaction.InvoiceType);

                if (resultingInteraction != null)
                {
                    // A later line of an existing group is folded into that group's first copy
                    // rather than added as a new row.
                    resultingInteraction.Merge(interaction);
                }
                else
                {
                    // A fresh object is stored, so Merge calls on it never change the caller's
                    // interaction; only the properties listed here are carried over.
                    resultingInteractions.Add(new JournalInteraction()
                    {
                        Amount = interaction.Amount,
                        Code = interaction.Code,
                        Correct = interaction.Correct,
                        EntryId = interaction.EntryId,
                        Feedback = interaction.Feedback,
                        InvoiceType = interaction.InvoiceType,
                        PosNeg = interaction.PosNeg,
                        RangeEnd = interaction.RangeEnd,
                        Score = interaction.Score,
                        State = interaction.State
                    });
                }
            }

            return resultingInteractions;
        }
        
        /// <summary>
        /// Shared by every instance and publicly settable: MAX_SCORE_PENALTY is the budget each
        /// pairing starts from, MIN_SCORE the floor ApplyError keeps it above.
        /// </summary>
        public static int MIN_SCORE { get; set; } = 0;
        public static int MAX_SCORE_PENALTY { get; set; } = 4;

        public static int MAX_SCORE_BINARY { get; set; } = 1;

        public override Evaluation<JournalInteraction> Evaluate(IAnswer<JournalInteraction> answer)
        {
            //when an empty row is being evaluated, EvaluateInteraction(x, solutions, new List<JournalInteraction>()).Score is never the highest 
            answer.Interactions = answer.Interactions.ToList().RemoveEmpty().ToArray();
            var submitted = answer.Interactions;
            // Answer lines with the same code, PosNeg and InvoiceType are collapsed into one for
            // base.Evaluate. This matches the merging applied to the solutions, so the two are
            // compared line for line; the submitted lines are put back afterwards.
            answer.Interactions = answer.Interactions.ToList().MergeAccounts().ToArray();

            // This assignment changes the question's own state and stays in place after Evaluate
            // returns, so later calls see already filtered and merged solutions.
            SolutionInteractions = GetSolutionInteractionsForEvaluation(true).ToArray();

            Evaluation<JournalInteraction> evaluation = base.Evaluate(answer);
            // The restored array is the non-empty, unmerged lines, which are what the correctness
            // loop below marks.
            answer.Interactions = submitted;

            // Both counts are taken after removing empty or invalid lines and merging, so
            // duplicates of one account count as one row here.
            int answered = GetInteractionsForEvaluation(answer).Count();
            int solutions = GetSolutionInteractionsForEvaluation().Count();

            if (BinaryScore)
            {
                answered = GetInteractionsForEvaluation(answer).RemoveZeroAmounts().Count();
                solutions = GetSolutionInteractionsForEvaluation().RemoveZeroAmounts().Count();
            }
            else
            {
                // Each extra merged row costs one STRUCTURE_ERROR penalty: 5 answered rows against
                // 3 solutions deduct 2 × that penalty.
                if (answered > solutions)
                {
                    // if there are more interaction rows than the solution there should be some points deducted
                    evaluation.AutomaticScore = evaluation.AutomaticScore - JournalInteractionError.STRUCTURE_ERROR.Penalty * (answered - solutions);
                }
            }

            // Unlike the counts above, this compares unmerged rows, so splitting one account over
            // two lines trips it even when they would merge.
            if (NoExtraLinesAllowed && GetInteractionsForEvaluation(answer, false).Count() > GetSolutionInteractionsForEvaluation(false).Count())
            {
                // there are more interaction rows than the solution and it is not allowed
                evaluation.AutomaticScore = 0;
                evaluation.Correct = false;
            }
            else if (answered < solutions)
            {
                evaluation.Correct = false;
            }

            // The structure penalty can push the score below zero, so it is clamped after all
            // deductions.
            if (evaluation.AutomaticScore < 0)
            {
                evaluation.AutomaticScore = 0;
            }

            // Each restored answer line takes the Correct flag of the first entry in
            // evaluation.Interactions that Same reports as matching; lines with no match stay
            // false.
            JournalInteraction[] solutionInteractions = evaluation.Interactions; 

            //now set next attributes
            foreach (JournalInteraction answerInteraction in answer.Interactions)
            {
                answerInteraction.Correct = false;

                foreach(JournalInteraction solutionInteraction in solutionInteractions)
                {
                    if (answerInteraction.Same(solutionInteraction))
                    {
                        answerInteraction.Correct = solutionInteraction.Correct;
                        break;
                    }
                }
            }
            
            return evaluation;
        }

        /// <summary>
        /// Get all the interactions of the answer sorted and filtered to be shown when the item is being evaluated
        /// </summary>
        /// <param name="answer">answer object which contains the interactions</param>
        /// <returns></returns>
        List<JournalInteraction> GetInteractionsForEvaluation(IAnswer<JournalInteraction> answer, bool merge = true)
        {
            List<JournalInteraction> interactions = answer.Interactions.ToList().RemoveEmpty();
            interactions = merge ? interactions.MergeAccounts() : interactions;

            List<JournalInteraction> solutions = GetSolutionInteractionsForEvaluation();
            return interactions.OrderByDescending(x => EvaluateInteraction(x, solutions.ToArray(), new List<JournalInteraction>()).Score).ToList();
        }

        /// <summary>
        /// Get all the solutions sorted and filtered
        /// </summary>
        /// <returns></returns>
        public List<JournalInteraction> GetSolutionInteractionsForEvaluation(bool merge = true)
        {
            // Unmerged solutions are what the NoExtraLinesAllowed check counts.
            List<JournalInteraction> solutions = SolutionInteractions.ToList().RemoveInvalid(AccountChart);
            if (!merge)
            {
                return solutions;
            }
            return solutions.MergeAccounts();
        }

        /// <summary>
        /// Scores the line against every solution not yet in usedSolutions and returns the best
        /// one, adding it to that list so the next line cannot claim it.
        /// </summary>
        public override InteractionEvaluation EvaluateInteraction(JournalInteraction interaction, JournalInteraction[] solutions, List<JournalInteraction> usedSolutions)
        {
            List<JournalInteractionEvaluation> evaluations = new List<JournalInteractionEvaluation>();
            foreach (JournalInteraction solution in solutions)
            {
                if (!usedSolutions.Contains(solution))
                {
                    List<JournalInteractionError> errors = new List<JournalInteractionError>();
                    // Each mismatch subtracts its penalty from this budget through ApplyError.
                    int score = MAX_SCORE_PENALTY;
                    if (interaction.Code != solution.Code)
                    {
                        // A solution with a range accepts any code inside it at no cost; otherwise
                        // a code sharing the solution's base gets the lighter ACCOUNT_ERROR and
                        // any other code the out-of-range error.
                        if (solution.HasRange())
                        {
                            if (!solution.HasAccountInRange(interaction.Code, AccountChart))
                            {
                                score = ApplyError(JournalInteractionError.ACCOUNT_OUT_OF_RANGE_ERROR, errors, score);
                            }
                        } else
                        {
                            if (solution.HasSameBase(interaction))
                            {
                                score = ApplyError(JournalInteractionError.ACCOUNT_ERROR, errors, score);
                            } else
                            {
                                score = ApplyError(JournalInteractionError.ACCOUNT_OUT_OF_RANGE_ERROR, errors, score);
                            }
                        }
                    }

                    // The debit/credit side is judged only when both amounts are positive, so a
                    // zero line never adds a structure error.
                    if (interaction.State != solution.State && interaction.Amount > 0 && solution.Amount > 0)
                    {
                        score = ApplyError(JournalInteractionError.STRUCTURE_ERROR, errors, score);
                    }

                    if (interaction.Amount != solution.Amount)
                    {
                        score = ApplyError(JournalInteractionError.AMOUNT_ERROR, errors, score);
                    }

                    if (interaction.Amount < 0)
                    {
                        score = ApplyError(JournalInteractionError.NEGATIVE_AMOUNT_ERROR, errors, score);
                    }

                    if (InvoiceTypeColumnType == ColumnType.VisibleScore && interaction.InvoiceType != solution.InvoiceType)
                    {
                        score = ApplyError(JournalInteractionError.INVOICETYPE_ERROR, errors, score);
                    }

                    if (PosNegColumnType == ColumnType.VisibleScore && interaction.PosNeg != solution.PosNeg)
                    {
                        score = ApplyError(JournalInteractionError.POSITIVE_NEGATIVE_ERROR, errors, score);
                    }

                    // A line counts as correct only if no deduction lowered the budget.
                    bool correct = score == MAX_SCORE_PENALTY;
                    if (BinaryScore)
                    {
                        score = correct ? MAX_SCORE_BINARY : 0;
                    }
                    else
                    {
                        // Scales the remaining budget to the gap count: 2 of 4 left, 3 gaps and a
                        // correct score of 1 gives (int)(0.5 × 3) = 1, since the fraction is
                        // truncated.
                        score = (int)(score / (double)MAX_SCORE_PENALTY * GetNrOfGapsShown() * DefaultInteractionCorrectScore);
                    }

                    // The last argument is true when the account codes differ.
                    JournalInteractionEvaluation evaluation = new JournalInteractionEvaluation(score, correct, solution, errors, interaction.Code != solution.Code);
                    evaluations.Add(evaluation);
                }
            }

            // False sorts before true, so a solution with the same account always wins over a
            // higher-scoring one with a different account; score breaks ties.
            JournalInteractionEvaluation? bestMatch = evaluations.OrderBy(m => m.AccountMatch).ThenByDescending(m => m.Score).FirstOrDefault();
            if (bestMatch != null)
            {
                usedSolutions.Add(bestMatch.Solution);
                return bestMatch;
            }
            // With no unused solution left, the line scores 0 and is correct only in binary mode
            // with a zero amount.
            bool correctIfBinary = BinaryScore && interaction.Amount == 0;
            return new JournalInteractionEvaluation(0, correctIfBinary);
        }
        
        /// <summary>
        /// Records the error and floors the result at MIN_SCORE: from 4, two penalties of 3 give 0,
        /// not -2.
        /// </summary>
        public int ApplyError(JournalInteractionError error, List<JournalInteractionError> errors, int score)
        {
            errors.Add(error);
            return Math.Max(MIN_SCORE, score - error.Penalty);
        }

        /// <summary>
        /// Appends journal-specific errors to the base list; a null Entries skips all per-entry
        /// checks.
        /// </summary>
        public override List<ValidationError> ValidateQuestion()
        {
            List<ValidationError> errors = base.ValidateQuestion();
            if (AccountChartId <= 0)
            {
                errors.Add(new ValidationError(ValidationErrorReason.JournalNoAccountChart, ItemType.JournalEntry));
            }
            foreach (Entry entry in Entries ?? Array.Empty<Entry>())
            {
                if (DebitCreditMustBeEqual)
                {
                    // Totals are compared for exact equality, so any difference at all fails the
                    // check.
                    double solutionsDebitTotal = SolutionInteractions.Where(x => x.EntryId == entry.Id && x.State == State.Debit).Sum(x => x.Amount);
                    double solutionsCreditTotal = SolutionInteractions.Where(x => x.EntryId == entry.Id && x.State == State.Credit).Sum(x => x.Amount);
                    if (solutionsDebitTotal != solutionsCreditTotal)
                    {
                        errors.Add(new ValidationError(ValidationErrorReason.JournalCreditMustEqualDebit, ItemType.JournalEntry, entry.GetName()));
                    }
                }
                // Every entry needs at least one credit and one debit line, whatever
                // DebitCreditMustBeEqual says.
                int countCredits = SolutionInteractions.Where(x => x.EntryId == entry.Id && x.State == State.Credit).Count();
                int countDebits = SolutionInteractions.Where(x => x.EntryId == entry.Id && x.State == State.Debit).Count();
                if (countCredits < 1 || countDebits < 1)
                {
                    errors.Add(new ValidationError(ValidationErrorReason.JournalAtLeastOneCreditAndOneDebit, ItemType.JournalEntry, entry.GetName()));
                }
                // Codes of zero-amount solution lines are sorted and joined with ", " into the
                // error message.
                List<string> accountsWithZero = SolutionInteractions.Where(x => x.EntryId == entry.Id && x.Amount == 0).Select(x => x.Code).OrderBy(x => x).ToList();
                if (accountsWithZero.Count > 0)
                {
                    errors.Add(new ValidationError(ValidationErrorReason.JournalAccountsWithZeroValue, ItemType.JournalEntry, entry.GetName(), string.Join(", ", accountsWithZero)));
                }
                if (SolutionInteractions.Where(x => x.EntryId == entry.Id && string.IsNullOrEmpty(x.Code)).ToList().Count > 0)
                {
                    errors.Add(new ValidationError(ValidationErrorReason.JournalAccountsWithoutCode, ItemType.JournalEntry, entry.GetName()));
                }
            }
            return errors;
        }

        /// <summary>
        /// Debit/credit and amount always count as two gaps; each visible scored column adds one,
        /// giving 2 to 4.
        /// </summary>
        int GetNrOfGapsShown()
        {
            int nrOfColumns = 2;
            if (PosNegColumnType == ColumnType.VisibleScore)
            {
                nrOfColumns += 1;
            }
            if (InvoiceTypeColumnType == ColumnType.VisibleScore)
            {
                nrOfColumns += 1;
            }
            return nrOfColumns;
        }
    }
}

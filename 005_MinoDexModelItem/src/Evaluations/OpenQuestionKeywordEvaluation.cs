/*
 * Evaluates one keyword of an open question against every alternative match found in the answer.
 * The lowest-penalty alternative becomes the best alternative, and whether the keyword was found,
 * partly found or negated is read from it. UpdateFeedback then sorts the keyword into one of four
 * feedback lists using those states and the inherited Correct flag. The best alternative is
 * recomputed on every access, including on each word-list read in UpdateFeedback.
 */
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using System.Collections.Generic;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Evaluations
{
    public class OpenQuestionKeywordEvaluation : Evaluation<KeywordInteraction>
    {
        public OpenQuestionKeywordEvaluation(float score, float maximumScore, bool correct, bool answered,
            KeywordInteraction keyword, List<OpenQuestionAlternativeEvaluation> wordEvaluations) : base(score, correct,
            answered, maximumScore, 0f)
        {
            AlternativeEvaluations = wordEvaluations;
            Keyword = keyword;
        }

        public KeywordInteraction Keyword { get; set; }

        /// <summary>
        /// A public field rather than a property; it must be non-null before BestAlternative is
        /// read.
        /// </summary>
        public List<OpenQuestionAlternativeEvaluation> AlternativeEvaluations;

        /// <summary>
        /// The lowest penalty wins, and a tie goes to the longer alternative text, then to the
        /// earlier one; penalties 1 "cat", 0 "dog", 0 "doggy" pick "doggy". An empty list gives
        /// null.
        /// </summary>
        public OpenQuestionAlternativeEvaluation BestAlternative
        {
            get
            {
                OpenQuestionAlternativeEvaluation result = null;
                int minimumPenalty = 1000;
                foreach (OpenQuestionAlternativeEvaluation evaluation in AlternativeEvaluations)
                {
                    int curPenalty = evaluation.Penalty;
                    if (result == null || curPenalty < minimumPenalty ||
                        (curPenalty == minimumPenalty && result.Alternative.Length < evaluation.Alternative.Length))
                    {
                        minimumPenalty = curPenalty;
                        result = evaluation;
                    }
                }
                return result;
            }
        }

        public bool Found
        {
            get
            {
                var best = BestAlternative;
                return best != null && best.Complete;
            }
        }

        /// <summary>
        /// The result comes entirely from the best alternative's Partial, which is false in the
        /// base alternative class.
        /// </summary>
        public bool PartiallyFound()
        {
            var best = BestAlternative;
            return best != null && best.Partial();
        }

        public bool GetNegated()
        {
            var best = BestAlternative;
            if (best == null)
                return false;
            // For an "and" compound, both the compound's own Negated flag and its second part's
            // flag must be set, and SecondEvaluation must be non-null.
            if (best is OpenQuestionAlternativeAndEvaluation)
            {
                var compound = best as OpenQuestionAlternativeAndEvaluation;
                return compound.Negated && compound.SecondEvaluation.Negated;
            }
            return best.Negated;
        }

        public bool SecondNegated()
        {
            var best = BestAlternative;
            return best != null && best.SecondNegated();
        }

        /// <summary>
        /// Adds at most two elements in total, to the correct, negated, wrong or missing lists,
        /// chosen by found, partly found, negated and Correct; the lists are only added to, never
        /// reassigned. Correct and found entries carry Keyword.Feedback, and negated and missing
        /// entries carry Keyword.MissingFeedback.
        /// </summary>
        public void UpdateFeedback(ref List<KeywordFeedbackElement> correctKeywordFeedback, ref List<KeywordFeedbackElement> negatedKeywordFeedback, ref List<KeywordFeedbackElement> wrongKeywordFeedback, ref List<KeywordFeedbackElement> missingKeywordFeedback)
        {
            // The type label travels with every feedback element: bonus and "and" keywords are
            // tagged by their runtime type, and all others are "single".
            string type = "single";
            if (Keyword is KeywordInteractionBonus)
                type = "bonus";
            else if (Keyword is KeywordInteractionAnd)
                type = "and";

            if (Found) // correct or wrong but found
            {
                if (Correct) // correct so give positive feedback
                {
                    // The second word, when present, rides along as the element's second word.
                    if (NonNegatedWords().Count > 0)
                        correctKeywordFeedback.Add(new KeywordFeedbackElement(NonNegatedWords()[0], Keyword.Feedback,
                            NonNegatedWords().Count > 1 ? NonNegatedWords()[1] : null, type));

                    if (NegatedWords().Count > 0) // but negated, so give negative feedback for negated word
                        negatedKeywordFeedback.Add(new KeywordFeedbackElement(NegatedWords()[0],
                            Keyword.MissingFeedback, NegatedWords().Count > 1 ? NegatedWords()[1] : null, type));

                    return;
                }
                else
                {
                    // Indexing [0] assumes a found match has at least one non-negated word; a
                    // complete match always has one, because its first part is clean.
                    wrongKeywordFeedback.Add(new KeywordFeedbackElement(NonNegatedWords()[0], Keyword.Feedback,
                        NonNegatedWords().Count > 1 ? NonNegatedWords()[1] : null, type));
                    return;
                }
                
            } else
            {
                // The best alternative is non-null here, so the word-list helpers can be read.
                if (PartiallyFound())
                {
                    // correct
                    if (Correct)
                    {
                        //positive feedback for the word
                        correctKeywordFeedback.Add(new KeywordFeedbackElement(NonNegatedWords()[0], Keyword.Feedback,
                           NonNegatedWords().Count > 1 ? NonNegatedWords()[1] : null, type));

                        // negated feedback if the count word is negated
                        if (SecondNegated())
                        {
                            negatedKeywordFeedback.Add(new KeywordFeedbackElement(NegatedWords()[0], Keyword.MissingFeedback,
                                NegatedWords().Count > 1 ? NegatedWords()[1] : null, type));
                        }
                        // missing feedback for the missing count word
                        else
                        {
                            // This branch casts the keyword to KeywordInteractionBonus, so a
                            // partial match of any other keyword type throws InvalidCastException
                            // here.
                            missingKeywordFeedback.Add(new KeywordFeedbackElement(
                              ((KeywordInteractionBonus)Keyword).Other, Keyword.MissingFeedback, null, type));
                        }
                    } else
                    {
                        wrongKeywordFeedback.Add(new KeywordFeedbackElement(NonNegatedWords()[0], Keyword.Feedback,
                            NonNegatedWords().Count > 1 ? NonNegatedWords()[1] : null, type));
                    }
                }
                else
                {
                    // GetNegated is true only when a best alternative exists, so NegatedWords can
                    // be read; a negated keyword whose Correct flag is false adds nothing.
                    if (GetNegated()) // not found but negated by the word, so negated feedback for the word
                    {
                        if (Correct) { 
                            negatedKeywordFeedback.Add(new KeywordFeedbackElement(NegatedWords()[0],
                                Keyword.MissingFeedback, NegatedWords().Count > 1 ? NegatedWords()[1] : null, type));
                        }
                    }
                    else if (Correct) // not found and not negated so missing keyword
                    {
                        // The solution string must have at least two entries, because index 1 is
                        // read without a check.
                        missingKeywordFeedback.Add(new KeywordFeedbackElement(Keyword.GetSolutionString()[0],
                            Keyword.MissingFeedback, Keyword.GetSolutionString()[1], type));
                    }
                }
            }
        }

        /// <summary>
        /// Both helpers throw if there is no best alternative, so callers must first establish that
        /// one exists.
        /// </summary>
        private IList<string> NonNegatedWords() => BestAlternative.NonNegatedWords;
        private IList<string> NegatedWords() => BestAlternative.NegatedWords;
    }
}

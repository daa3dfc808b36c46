/*
 * Grades a revise-text answer, in which a student marks errors in text segments and supplies a
 * correction and optionally a category, against the solution's errors. Evaluate builds one
 * ErrorSelection per solution error from InitializeErrorSelections. It then lets each answer
 * interaction claim the first unclaimed selection whose start and end indexes fall within
 * tolerance, and sums the selections' interaction scores. Positions are compared either as
 * character offsets or, by default, as word indexes. Word indexes are counted with GetWords over
 * segment HTML flattened by DecodeHtmlWithLineBreaks. ValidateQuestion uses the same word counting
 * to flag solution errors that sit too close together for their Range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;
using MinoDex.Model.Item.Validation;
using System.Net;
using System.Text.RegularExpressions;
using MinoDex.Model.Item.Interfaces;
using SegmentType = MinoDex.Model.Item.ItemParts.Segment;

namespace MinoDex.Model.Item.Items
{
    public class ReviseTextQuestion : Question<SelectErrorInteraction>
    {
        public ReviseTextQuestion()
        {
            Type = ItemType.ReviseText;
            TextDirection = TextDirection.LeftToRight;
            SourceTextDirection = TextDirection.LeftToRight;
        }

        public SegmentType[] Segments { get; set; }
        public TextDirection TextDirection { get; set; }
        public bool HasSourceText { get; set; }
        public TextDirection SourceTextDirection { get; set; }
        public SegmentType[] SourceSegments { get; set; }
        public bool HasModelText { get; set; }
        public SegmentType[] ModelSegments { get; set; }
        /// <summary>
        /// When this is null or empty, the category is not graded and a matched error is scored on
        /// selection and correction alone.
        /// </summary>
        public ErrorCategory[] ErrorCategories { get; set; }
        public Error[] Errors { get; set; }
        /// <summary>
        /// When true, positions and matching use raw character offsets with no tolerance; when
        /// false, they are turned into word indexes and matched within each error's Range.
        /// </summary>
        public bool HasCharacterSelection { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                if (SolutionInteractions != null)
                {
                    // Adds up the scores of every incorrect solution interaction, so incorrect
                    // scores of -1 and -2 give a minimum of -3; with no interactions the result is
                    // 0.
                    return SolutionInteractions.Where(i => !i.Correct).Select(i => i.Score).Concat(new[] { 0.0f }).Sum();
                }
                return 0;
            }
        }

        public override float CalculatedMaximumScore
        {
            get
            {
                if (SolutionInteractions != null)
                {
                    // Adds up the scores of every correct solution interaction, which are the
                    // scores earned when each error is found and fully right.
                    return SolutionInteractions.Where(i => i.Correct).Select(i => i.Score).Concat(new[] { 0.0f }).Sum();
                }
                return 0;
            }
        }

        public override Evaluation<SelectErrorInteraction> Evaluate(IAnswer<SelectErrorInteraction> answer)
        {
            // Starts with one unclaimed selection per solution error, each holding that error's
            // incorrect solution interaction as its score.
            List<ErrorSelection> errorSelections = InitializeErrorSelections();
            SelectErrorInteraction[] answerInteractions = answer.Interactions;
            bool hasAnswer = answerInteractions.Length > 0;
            float maxScore = MaximumScore;

            foreach (SelectErrorInteraction answerInteraction in answerInteractions)
            {
                // Answers are processed in order, and each match marks its selection as claimed,
                // so an earlier answer wins when two answers fit the same error.
                EvaluateAnswerInteraction(answerInteraction, errorSelections);
            }

            // Calculate the score
            float responseScore = 0.0f;
            foreach (ErrorSelection errorSelection in errorSelections)
            {
                // Selections that no answer claimed still carry the incorrect solution
                // interaction, so a missed error adds that interaction's score.
                responseScore += errorSelection.Interaction.Score;
            }
            // Unmatched answers are added with Correct false, so any extra or misplaced selection
            // makes the whole response incorrect, as does any missed error.
            bool correct = !errorSelections.Any(x => !x.Interaction.Correct);
            responseScore = UpdateScore(responseScore, hasAnswer, correct);

            return new ReviseTextEvaluation(responseScore, correct, hasAnswer, maxScore, errorSelections);
        }

        private void EvaluateAnswerInteraction(SelectErrorInteraction answerInteraction, List<ErrorSelection> errorSelections)
        {
            // Answers without an error, or pointing at a segment id not in Segments, are ignored
            // and add no selection.
            if (answerInteraction != null && answerInteraction.Error != null && Segments != null)
            {
                SegmentType solSegment = Segments.FirstOrDefault(x => x.Id == answerInteraction.Error.SegmentId);

                if (solSegment != null)
                {
                    // Positions index into the decoded text, not the raw HTML, so the same
                    // decoding must be used here and in InitializeErrorSelections.
                    string modelText = DecodeHtmlWithLineBreaks(solSegment.Value);
                    int answerStart = 0, answerEnd = 0;

                    if (HasCharacterSelection)
                    {
                        answerStart = answerInteraction.Error.StartPosition;
                        answerEnd = answerInteraction.Error.EndPosition;
                    }
                    else
                    {
                        // The start is the number of words before the start offset, and the end is
                        // that count up to the inclusive end offset, minus one. In "The cat sat.",
                        // offsets 4 to 6 give start 1 and end 1, the zero-based word "cat".
                        answerStart = GetWords(modelText.Substring(0, answerInteraction.Error.StartPosition)).Length;
                        answerEnd = GetWords(modelText.Substring(0, Math.Min((answerInteraction.Error.EndPosition + 1), modelText.Length))).Length - 1;
                    }

                    bool matched = false;
                    foreach (ErrorSelection errorSelection in errorSelections)
                    {
                        if (errorSelection.IsAnswerInteraction == false && errorSelection.Error.SegmentId == answerInteraction.Error.SegmentId)
                        {
                            // Range widens the window on both ends in word mode. With Range 1 and
                            // a solution at words 3 to 4, an answer at words 2 to 5 still matches.
                            int range = HasCharacterSelection ? 0 : errorSelection.Error.Range;
                            if (
                                (answerStart >= (errorSelection.StartEvalIndex - range)) &&
                                (answerStart <= (errorSelection.StartEvalIndex + range)) &&
                                (answerEnd >= (errorSelection.EndEvalIndex - range)) &&
                                (answerEnd <= (errorSelection.EndEvalIndex + range))
                                )
                            {
                                // In theory there should be 2 interactions per error, one for the correct answer and one for the incorrect answer.
                                SelectErrorInteraction correctSolInt = SolutionInteractions.FirstOrDefault(x => x.ErrorId == errorSelection.Error.Id && x.Correct);
                                SelectErrorInteraction incorrectSolInt = SolutionInteractions.FirstOrDefault(x => x.ErrorId == errorSelection.Error.Id && !x.Correct);

                                errorSelection.IsSelectionCorrect = true;

                                // The correction is compared ignoring case and surrounding
                                // whitespace.
                                errorSelection.IsCorrectionCorrect = answerInteraction.Error.Correction.ToLower().Trim() == errorSelection.Error.Correction.ToLower().Trim();

                                errorSelection.IsCategoryCorrect = answerInteraction.Error.CategoryId == errorSelection.Error.CategoryId;

                                // Selection counts as one of three parts, so a right selection and
                                // correction with a wrong category gives 2/3.
                                float percentageCorrect = (1 + (errorSelection.IsCorrectionCorrect ? 1 : 0) + (errorSelection.IsCategoryCorrect ? 1 : 0));
                                percentageCorrect /= 3.0f;

                                if (ErrorCategories == null || ErrorCategories.Length == 0)
                                {
                                    // Without categories, the fraction is out of two: 1/2, or 1
                                    // when the correction matches.
                                    percentageCorrect = (1 + (errorSelection.IsCorrectionCorrect ? 1 : 0));
                                    percentageCorrect /= 2.0f;
                                }

                                // Correct and incorrect solution interactions are looked up by
                                // error id and give the top and bottom of the scale.
                                float fullScore = correctSolInt.Score - incorrectSolInt.Score;
                                float minScore = incorrectSolInt.Score;
                                // The answer is correct only when the fraction is 1, compared with
                                // a small tolerance because of float division.
                                bool correct = Math.Abs(percentageCorrect - 1.0f) < 1e-5f;

                                // The score is interpolated between the incorrect and correct
                                // scores. With scores 3 and -1 and a fraction of 2/3, the result
                                // is 4 × 2/3 − 1 ≈ 1.67.
                                answerInteraction.Score = (fullScore * percentageCorrect) + minScore;
                                answerInteraction.Correct = correct;
                                answerInteraction.Feedback = correct ? correctSolInt.Feedback : incorrectSolInt.Feedback;

                                errorSelection.Interaction = answerInteraction;
                                errorSelection.Error = answerInteraction.Error;
                                // Replacing the interaction and error with the student's own, and
                                // flagging the selection as an answer, stops a later answer from
                                // claiming the same error.
                                errorSelection.IsAnswerInteraction = true;

                                matched = true;

                                break;
                            }
                        }
                    }

                    if (!matched)
                    {
                        answerInteraction.Correct = false;
                        answerInteraction.Score = 0;
                        // An answer that fits no solution error is recorded with index -1 and
                        // score 0, so it lowers correctness without changing the sum.
                        errorSelections.Add(new ErrorSelection(answerInteraction.Error, -1, -1, answerInteraction, true));
                    }
                }
            }
        }

        private List<ErrorSelection> InitializeErrorSelections()
        {
            List<ErrorSelection> errorSelections = new List<ErrorSelection>();

            if (Errors != null && Segments != null)
            {
                foreach (Error error in Errors)
                {
                    // The incorrect solution interaction is stored as the default result, so an
                    // error nobody finds scores as wrong.
                    SelectErrorInteraction errorInteraction = SolutionInteractions.FirstOrDefault(x => x.ErrorId == error.Id && !x.Correct);
                    SegmentType solSegment = Segments.FirstOrDefault(x => x.Id == error.SegmentId);

                    // Errors whose segment id is not in Segments get no selection and so take no
                    // part in scoring.
                    if (solSegment != null)
                    {
                        string solutionText = DecodeHtmlWithLineBreaks(solSegment.Value);
                        int startIdx = 0, endIdx = 0;

                        if (HasCharacterSelection)
                        {
                            startIdx = error.StartPosition;
                            endIdx = error.EndPosition;
                        }
                        else
                        {
                            // The same word conversion as for answers, so solution and answer
                            // indexes are comparable.
                            startIdx = GetWords(solutionText.Substring(0, error.StartPosition)).Length;
                            endIdx = GetWords(solutionText.Substring(0, Math.Min(error.EndPosition + 1, solutionText.Length))).Length - 1;
                        }

                        errorSelections.Add(new ErrorSelection(error, startIdx, endIdx, errorInteraction, false));
                    }
                }
            }

            return errorSelections;
        }

        private string DecodeHtmlWithLineBreaks(string html)
        {
            // Breaks are first turned into this placeholder, which is only replaced by '\n' after
            // StripAndDecodeHTML has run.
            const string breakToken = "_______BREAK_______";

            // Entities are decoded first. A paragraph holding only line breaks is reduced to those
            // breaks, every break becomes the placeholder, and each paragraph and list item is
            // followed by one.
            return HtmlUtil.StripAndDecodeHTML(Regex.Replace(
                Regex.Replace(
                    Regex.Replace(
                        Regex.Replace(
                            WebUtility.HtmlDecode(html),
                            @"<p>((<br\s?\/?>)+)<\/p>",
                            m => m.Groups[1].Value,
                            RegexOptions.IgnoreCase),
                        @"<br\s?\/?>",
                        breakToken,
                        RegexOptions.IgnoreCase),
                    @"<p.*?>(.*?)<\/p>",
                    m => m.Groups[1].Value + breakToken,
                    RegexOptions.IgnoreCase),
                @"<li.*?>(.*?)<\/li>",
                m => m.Groups[1].Value + breakToken,
                RegexOptions.IgnoreCase)).Replace(breakToken, "\n");
        }


        /// <summary>
        /// Separators are whitespace, comma, period and semicolon. They are trimmed first so
        /// leading or trailing punctuation adds no empty words. An empty input yields no words.
        /// </summary>
        private string[] GetWords(string text)
        {
            text = Regex.Replace(text, @"^[\s,.;]+", "");
            text = Regex.Replace(text, @"[\s,.;]+$", "");

            return text.Length == 0 ? new string[0] : Regex.Split(text, @"[\s,.;]+");
        }

        public override List<ValidationError> ValidateQuestion()
        {
            List<ValidationError> validationErrors = base.ValidateQuestion();

            List<Error> rangeErrorList = new List<Error>();
            bool segmentEmpty = false;

            if (Segments != null)
            {
                foreach (var segment in Segments)
                {
                    // A segment made of whitespace only also counts as empty.
                    if (segment.Value.Trim().Length == 0)
                    {
                        segmentEmpty = true;
                    }

                    // Null Errors is treated as an empty list, and each segment is checked only
                    // against its own errors.
                    rangeErrorList.AddRange(VerifyRanges(segment.Value, (Errors ?? new Error[0]).Where(e => e.SegmentId == segment.Id)));
                }
            }

            if (rangeErrorList.Count > 0)
            {
                validationErrors.Add(new ValidationError(ValidationErrorReason.RangeError, Type, rangeErrorList));
            }

            if (segmentEmpty)
            {
                validationErrors.Add(new ValidationError(ValidationErrorReason.EmptyElement, Type, null));
            }

            if (Errors == null || !Errors.Any())
            {
                // A question without errors is allowed only under MinMax scoring with an
                // overridden maximum score.
                if (ScoringType != Enums.ScoringType.MinMax || !OverriddenMaximumScore.HasValue)
                {
                    validationErrors.Add(new ValidationError(ValidationErrorReason.NoAnswer, Type, null));
                }
            }

            return validationErrors;
        }

        private List<Error> VerifyRanges(string text, IEnumerable<Error> errors)
        {
            List<Error> errorsList = new List<Error>();
            // In character mode no spacing check is made, and the list stays empty.
            if (!HasCharacterSelection)
            {
                // Errors are sorted by start offset, so neighbouring entries are neighbouring
                // errors in the text.
                errors = errors.OrderBy(a => a.StartPosition).ToList();

                string documentText = DecodeHtmlWithLineBreaks(text);
                int documentWordCount = GetWords(documentText).Length;

                List<Tuple<Error, int, int>> indexOfWords = new List<Tuple<Error, int, int>>();

                foreach (Error error in errors)
                {
                    int startWordsIdx = GetWords(documentText.Substring(0, error.StartPosition)).Length;
                    int endWordsIdx = GetWords(documentText.Substring(error.EndPosition)).Length;

                    // Item2 is the one-based word where the error starts. Item3 is the word count
                    // minus the words from EndPosition onward, used as the error's last word.
                    indexOfWords.Add(new Tuple<Error, int, int>(error, startWordsIdx + 1, documentWordCount - endWordsIdx));
                }

                for (int i = 0; i < indexOfWords.Count; i++)
                {
                    if (i != indexOfWords.Count - 1)
                    {
                        // The gap is the number of words between this error and the next. If one
                        // ends at word 3 and the next starts at word 6, the gap is 2, and the
                        // error is flagged when its Range exceeds 2.
                        if (((indexOfWords[i + 1].Item2 - indexOfWords[i].Item3) - 1) < indexOfWords[i].Item1.Range)
                        {
                            errorsList.Add(indexOfWords[i].Item1);
                        }
                    }

                    if (i != 0)
                    {
                        // The gap to the previous error is checked against this error's own Range,
                        // so an error can be added once for each side.
                        if (((indexOfWords[i].Item2 - indexOfWords[i - 1].Item3) - 1) < indexOfWords[i].Item1.Range)
                        {
                            errorsList.Add(indexOfWords[i].Item1);
                        }
                    }
                }
            }
            return errorsList;
        }
    }
}

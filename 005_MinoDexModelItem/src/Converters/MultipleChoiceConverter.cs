/*
 * Turns items of several types into a multiple choice or multiple response question.
 * ConvertToMultipleChoice dispatches on the source type. Choice items are adjusted in place.
 * Matrix items take one column or row set as their choices. Inline gap items take the answers of
 * their lowest-index gap as choices, and their other gaps are filled in with their best answer to
 * build a sentence. Any other type goes to the inherited ConvertToQuestion, and after every branch
 * AllowMultiple and Type are set from the target type.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemContent;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;

using System.Linq;
using System.Text.RegularExpressions;

namespace MinoDex.Model.Item.Converters
{
    public class MultipleChoiceConverter : QuestionConverter, IMultipleChoiceConverter
    {
        /// <summary>
        /// Only a target of MultipleResponse allows several answers; any other target gives a
        /// single answer question, while Type is still set to exactly the value passed in.
        /// </summary>
        public MultipleChoiceQuestion ConvertToMultipleChoice(Items.Item source, ItemType targetType)
        {
            MultipleChoiceQuestion target;
            if (source.Type == ItemType.MultipleChoice || source.Type == ItemType.MultipleResponse)
                target = ConvertMultipleChoice(source as MultipleChoiceQuestion, targetType == ItemType.MultipleResponse);
            else if (source.Type == ItemType.Matrix)
                target = ConvertMatrix(source as MatrixQuestion, targetType);
            else if (source.Type == ItemType.DropdownInText)
                target = ConvertInlineGapsQuestion<DropdownInTextQuestion, Dropdown, GapInteraction>(
                    source as DropdownInTextQuestion,
                    targetType);
            else if (source.Type == ItemType.FillGaps)
                target = ConvertInlineGapsQuestion<FillGapsQuestion, TextGap, GapInteraction>(
                    source as FillGapsQuestion,
                    targetType);
            else if (source.Type == ItemType.DragDropInText)
                target = ConvertInlineGapsQuestion<DragAndDropInTextQuestion, TargetInline, DragInteraction>(
                    source as DragAndDropInTextQuestion,
                    targetType);
            else if (source.Type == ItemType.VerbConjugation)
                target = ConvertInlineGapsQuestion<VerbConjugationQuestion, VerbConjugationGap, GapInteraction>(
                    source as VerbConjugationQuestion,
                    targetType);
            else
                target = ConvertToQuestion<MultipleChoiceQuestion, ChoiceInteraction>(source, targetType, true);
            
            target.AllowMultiple = targetType == ItemType.MultipleResponse;
            target.Type = targetType;
            return target;
        }

        /// <summary>
        /// Returns the very instance it was given, changed in place, so the caller ends up retyping
        /// the source item itself. When the answer mode already matches, nothing changes, scores
        /// included.
        /// </summary>
        private MultipleChoiceQuestion ConvertMultipleChoice(MultipleChoiceQuestion question, bool allowMultiple)
        {
            if (question.AllowMultiple == allowMultiple)
                return question;

            // Moving to multiple answers turns automatic guess correction off; moving back to a
            // single answer leaves it as it was.
            if (allowMultiple)
                question.AutomaticGuessCorrection = false;

            // Each solution entry keeps its Correct and Selected flags, and correct entries score 1;
            // for a single answer target only the selected ones do.
            question.SolutionInteractions ??= new ChoiceInteraction[0];
            foreach (var t in question.SolutionInteractions)
            {
                t.Score = (t.Correct && (allowMultiple || t.Selected)) ? 1 : 0;
            }
            
            return question;
        }

        private MultipleChoiceQuestion ConvertMatrix(MatrixQuestion question, ItemType targetType)
        {
            var result = ConvertToQuestion<MultipleChoiceQuestion, ChoiceInteraction>(question, targetType, false);
            // Null Columns or Rows are replaced on the source question itself, not only on the
            // result.
            if (question.Columns == null)
                question.Columns = new MatrixColumn[0];
            if (question.Rows == null)
                question.Rows = new MatrixRow[0];
            
            // With one answer per row the columns become the choices, otherwise the rows; each
            // choice copies the part's Id and header. The query is lazy, so every enumeration
            // builds new Choice objects.
            var choices = (question.OneAnswerPerRow ? (TablePart[]) question.Columns : (TablePart[]) question.Rows).Select(x =>
                new Choice
                {
                    Id = x.Id,
                    Asset = x.Header.Asset,
                    Type = x.Header.Type,
                    Value = x.Header.Value
                });

            // One blank, unscored interaction per choice, using the choice's Id as its own Id.
            var initialInteractions = choices.Select(x =>  new ChoiceInteraction
                {
                    ChoiceId = x.Id,
                    Correct = false,
                    Id = x.Id,
                    Selected = false,
                    Score = 0
                }
            );

            // Only the first matrix interaction is read; an empty set is substituted so the query
            // below yields no solutions instead of failing on null or an empty array.
            if (question.SolutionInteractions == null || question.SolutionInteractions.Length == 0 || question.SolutionInteractions[0].ChoiceInteractions == null)
                question.SolutionInteractions = new MatrixInteraction[]
                {
                    new MatrixInteraction
                    {
                        ChoiceInteractions = new MatrixChoiceInteraction[0]
                    }
                };

            // Only entries in the row with Id 0 (one answer per row) or the column with Id 0 are
            // kept, so one matrix line stands for the whole item. Id is twice the choice id, plus
            // 1 when incorrect: column 3 gives 6 if correct and 7 if not, so the two never
            // collide. Multiple response scores become 1 or 0; otherwise the matrix score is
            // copied.
            var solutionInteractions = (question.OneAnswerPerRow ? question.SolutionInteractions[0].ChoiceInteractions.Where(x => x.RowId == 0) : question.SolutionInteractions[0].ChoiceInteractions.Where(x => x.ColumnId == 0)).Select(
                x => new ChoiceInteraction
                {
                    ChoiceId = question.OneAnswerPerRow ? x.ColumnId : x.RowId,
                    Correct = x.Correct,
                    Feedback = x.Feedback,
                    Guid = x.Guid,
                    Id = 2 * (question.OneAnswerPerRow ? x.ColumnId : x.RowId) + (x.Correct ? 0 : 1),
                    Score = (targetType == ItemType.MultipleResponse ? (x.Correct ? 1 : 0) : x.Score),
                    Selected = x.Selected
                });
            
            result.Choices = choices.ToArray();
            result.InitialInteractions = initialInteractions.ToArray();
            result.SolutionInteractions = solutionInteractions.ToArray();
            // Grid layout and automatic guess correction are turned off for every converted
            // matrix.
            result.Grid = false;
            result.AutomaticGuessCorrection = false;

            return result;
        }

        /// <summary>
        /// Only the gap with the lowest Index becomes the question. Its answers with a non-empty
        /// Value become the choices, numbered 0 to n-1 in their stored order.
        /// </summary>
        private MultipleChoiceQuestion ConvertInlineGapsQuestion<TQuestion, TGap, TInteraction>(TQuestion question, ItemType targetType)
            where TQuestion : Question<TInteraction>, IGapsQuestion<TGap>, IInlineQuestion
            where TGap : Gap
            where TInteraction : GapInteraction
        {
            var result = ConvertToQuestion<MultipleChoiceQuestion, ChoiceInteraction>(question, targetType, false);

            var gapInteractions = new System.Collections.Generic.List<TInteraction>();
            TGap convertedGap = default(TGap);
            // With no gaps there are no choices, and convertedGap stays null.
            if (question.Gaps != null)
            {
                convertedGap = question.Gaps.OrderBy(g => g.Index).FirstOrDefault();
                gapInteractions = convertedGap != null
                    ? question.SolutionInteractions
                        .Where(g => g.GapId == convertedGap.Id && !string.IsNullOrEmpty(g.Value))
                        .ToList()
                    : new System.Collections.Generic.List<TInteraction>();
            }
            
            var choices = gapInteractions.Select((x, index) => new Choice
            {
                Id = index,
                Asset = null,
                Type = ElementType.Text,
                Value = x.Value,
            });

            var initialInteractions = gapInteractions.Select(
                (x, index) => new ChoiceInteraction
                {
                    ChoiceId = index,
                    Correct = false,
                    Id = index,
                    Selected = false,
                    Score = 0
                });

            // For answer i, this entry is marked Correct and is selected only when the answer is
            // correct, carrying its score in that case. Example: answers A (correct, score 2) and
            // B (wrong) give entry 0 selected with score 2 and entry 1 unselected with score 0.
            var solutionInteractions = gapInteractions.Select(
                (x, index) => new ChoiceInteraction
                {
                    ChoiceId = index,
                    Correct = true, 
                    Id = index,
                    Selected = x.Correct,
                    Score = x.Correct ? x.Score : 0,
                });
            
            // The twin entries sit at Id i+n, are not Correct and are selected when the answer is
            // wrong. In the example, entry 2 for A is unselected and entry 3 for B is selected,
            // with B's score.
            var unselectedInteractions = gapInteractions.Select(
                (x, index) => new ChoiceInteraction
                {
                    ChoiceId = index,
                    Correct = false,
                    Id = index + gapInteractions.Count,
                    Selected = !x.Correct,
                    Score = x.Correct ? 0 : x.Score,
                }
            );
            var solutionInteractionsList = solutionInteractions.Concat(unselectedInteractions).ToList();

            // a multiple choice item keeps only the highest scoring correct selection
            if (solutionInteractionsList.Count(x => x.Correct && x.Selected) > 1 && targetType == ItemType.MultipleChoice)
                foreach (var solution in solutionInteractionsList.Where(x => x.Correct && x.Selected).OrderByDescending(x => x.Score).Skip(1))
                {
                    // Each extra correct selection is demoted to not correct with score 0, and its
                    // unselected twin is marked correct instead. OrderByDescending is stable, so
                    // among equal scores the earliest answer keeps its place.
                    solution.Correct = false;
                    solution.Score = 0;
                    solutionInteractionsList.Where(s => s.ChoiceId == solution.ChoiceId && !s.Selected).First().Correct = true;
                }

            // creation of a new textcomponent for containing the text and in-place gap
            var text = "";
            // The highest Index among gaps and texts bounds the loop; -1 for both means the text
            // stays empty.
            var maxGapIndex = System.Math.Max(question.Gaps != null && question.Gaps.Count() > 0 ? question.Gaps.Max(x => x.Index) : -1,
                question.Texts != null && question.Texts.Count() > 0 ? question.Texts.Max(x => x.Index) : -1);
            for (var i = 0; i <= maxGapIndex; ++i)
            {
                // At a given index a gap takes precedence over a text component.
                var gap = question.Gaps?.Where(g => g.Index == i).FirstOrDefault();
                var component = question.Texts?.Where(t => t.Index == i).FirstOrDefault();
                // add the correct solution
                if (gap != null && i != convertedGap.Index)
                {
                    // A gap other than the converted one is replaced by its highest scoring
                    // correct answer; a gap with no correct answer adds nothing.
                    var solution = question.SolutionInteractions.Where(s => s.GapId == gap.Id && s.Correct).OrderByDescending(x => x.Score).FirstOrDefault();
                    if (solution != null)
                    {
                        // An answer wrapped in a p element contributes only its inner content
                        // through group 1; otherwise group 2 holds the whole value. Only one group
                        // matches, so joining both yields ran from either <p>ran</p> or ran.
                        var converted = Regex.Match(solution.Value, @"(?:<p[^>]*>(.*)<\/p>)|^(?<!<p>)(.*)$");
                        text += $"{converted.Groups[1].Value}{converted.Groups[2].Value}";
                    }
                }
                // add three dots in place of the converted gap
                else if (convertedGap != null && i == convertedGap.Index)
                {
                    text += "...";
                }
                else if (component != null)
                {
                    text += component.Value;
                }
            }
            
            var parentComponents = result.GetInteractionComponentParent();
            // The sentence goes just before the first interaction component in the parent list, so
            // it shows above the choices. First throws if that list holds no interaction
            // component.
            parentComponents.Insert(
                parentComponents.IndexOf(parentComponents.First(x => x.Type == ComponentType.InteractionComponent)),
                new TextComponent
                {
                    Html = text
                });

            result.Choices = choices.ToArray();
            result.InitialInteractions = initialInteractions.ToArray();
            result.SolutionInteractions = solutionInteractionsList.ToArray();
            result.Grid = false;
            // As with matrices, grid layout and automatic guess correction are turned off for
            // converted gap items.
            result.AutomaticGuessCorrection = false;

            return result;
        }
    }
}

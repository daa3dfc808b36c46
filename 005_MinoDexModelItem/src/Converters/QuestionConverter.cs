/*
 * Holds the shared first step of each converter here. ConvertToQuestion picks the concrete source
 * class from the item's Type and hands it to ConvertQuestionBase. That method builds the target
 * through the inherited ConvertItemBase, then copies twelve scoring and feedback settings common
 * to questions. Content items are not questions and go straight to ConvertItemBase. Type-specific
 * parts such as gaps, columns, markers or keywords are not copied here; the derived converters set
 * them after calling ConvertToQuestion.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;
using System;


namespace MinoDex.Model.Item.Converters
{
    public class QuestionConverter : ItemConverter
    {
        /// <summary>
        /// Converts a source item to a target question type
        /// </summary>
        /// <typeparam name="TTarget">The target type of the item</typeparam>
        /// <typeparam name="TTargetInteraction">The target interaction type of the item</typeparam>
        /// <param name="item">The source item to convert from</param>
        /// <param name="targetType">The target itemtype to convert to</param>
        /// <param name="useDefaultInteractions">If set to true, resets the interaction arrays and leaves them empty in the converted item.</param>
        protected TTarget ConvertToQuestion<TTarget, TTargetInteraction>(Items.Item item,
            ItemType targetType, bool useDefaultInteractions = false)
            where TTarget : Question<TTargetInteraction>, new()
            where TTargetInteraction : Interaction, new()
        {
            // Every case casts with as, so the item's Type must match its runtime class; otherwise
            // the cast yields null.
            switch (item.Type)
            {
                // Content items have no question-level settings, so only the item-level conversion
                // runs.
                case ItemType.ContentItem:
                    return ConvertItemBase<TTarget>(item, targetType, useDefaultInteractions);
                // Multiple choice and multiple response share the MultipleChoiceQuestion class, as
                // do the paired ordering and recording types below.
                case ItemType.MultipleChoice:
                case ItemType.MultipleResponse:
                    return ConvertQuestionBase<MultipleChoiceQuestion, ChoiceInteraction, TTarget, TTargetInteraction>(item as MultipleChoiceQuestion, targetType, useDefaultInteractions);
                case ItemType.FillGaps:
                    return ConvertQuestionBase<FillGapsQuestion, GapInteraction, TTarget, TTargetInteraction>(item as FillGapsQuestion, targetType, useDefaultInteractions);
                case ItemType.DragDropInText:
                    return ConvertQuestionBase<DragAndDropInTextQuestion, DragInteraction, TTarget, TTargetInteraction>(item as DragAndDropInTextQuestion, targetType, useDefaultInteractions);
                case ItemType.Matrix:
                    return ConvertQuestionBase<MatrixQuestion, MatrixInteraction, TTarget, TTargetInteraction>(item as MatrixQuestion, targetType, useDefaultInteractions);
                case ItemType.DropdownInText:
                    return ConvertQuestionBase<DropdownInTextQuestion, GapInteraction, TTarget, TTargetInteraction>(item as DropdownInTextQuestion, targetType, useDefaultInteractions);
                case ItemType.ArrangeVertical:
                case ItemType.Matching:
                    return ConvertQuestionBase<OrderVerticallyQuestion, SortableInteraction, TTarget, TTargetInteraction>(item as OrderVerticallyQuestion, targetType, useDefaultInteractions);
                case ItemType.DragDropInColumns:
                    return ConvertQuestionBase<DragAndDropInColumnsQuestion, DragInteraction, TTarget, TTargetInteraction>(item as DragAndDropInColumnsQuestion, targetType, useDefaultInteractions);
                case ItemType.OpenQuestion:
                    return ConvertQuestionBase<OpenQuestion, TextInteraction, TTarget, TTargetInteraction>(item as OpenQuestion, targetType, useDefaultInteractions);
                case ItemType.ReviseText:
                    return ConvertQuestionBase<ReviseTextQuestion, SelectErrorInteraction, TTarget, TTargetInteraction>(item as ReviseTextQuestion, targetType, useDefaultInteractions);
                case ItemType.Recording:
                case ItemType.AudioRecordPlayback:
                    return ConvertQuestionBase<RecordingQuestion, RecordingInteraction, TTarget, TTargetInteraction>(item as RecordingQuestion, targetType, useDefaultInteractions);
                case ItemType.Canvas:
                    return ConvertQuestionBase<CanvasQuestion, CanvasInteraction, TTarget, TTargetInteraction>(item as CanvasQuestion, targetType, useDefaultInteractions);
                case ItemType.VerbConjugation:
                    return ConvertQuestionBase<VerbConjugationQuestion, GapInteraction, TTarget, TTargetInteraction>(item as VerbConjugationQuestion, targetType, useDefaultInteractions);
                // Any type not listed throws instead of returning a partly converted item.
                default:
                    throw new NotImplementedException("This question type is not yet implemented in the QuestionConverter.");
            }
        }

        /// <summary>
        /// Generic over both sides so source and target interaction types can differ; TTarget needs
        /// a public parameterless constructor.
        /// </summary>
        private TTarget ConvertQuestionBase<TSource, TSourceInteraction, TTarget, TTargetInteraction>(TSource source, ItemType targetType, bool useDefaultInteractions = false)
            where TSource : Question<TSourceInteraction>
            where TSourceInteraction : Interaction
            where TTarget : Question<TTargetInteraction>, new()
            where TTargetInteraction : Interaction, new()
        {
            // The item-level conversion runs first and alone receives the interaction-reset flag;
            // this method adds only the question fields below.
            var target = ConvertItemBase<TTarget>(source, targetType, useDefaultInteractions);

            // These settings are copied as they are; interactions and type-specific parts are not
            // touched here.
            target.AutomaticGuessCorrection = source.AutomaticGuessCorrection;
            target.DefaultInteractionCorrectScore = source.DefaultInteractionCorrectScore;
            target.DefaultInteractionWrongScore = source.DefaultInteractionWrongScore;
            target.GeneralFeedback = source.GeneralFeedback;
            target.Hint = source.Hint;
            target.MaximumAllowedStudentUploads = source.MaximumAllowedStudentUploads;
            target.NegativeFeedback = source.NegativeFeedback;
            target.OverriddenMaximumScore = source.OverriddenMaximumScore;
            target.OverriddenMinimumScore = source.OverriddenMinimumScore;
            target.PositiveFeedback = source.PositiveFeedback;
            target.ScoringType = source.ScoringType;
            target.UnansweredScore = source.UnansweredScore;

            return target;
        }
    }
}

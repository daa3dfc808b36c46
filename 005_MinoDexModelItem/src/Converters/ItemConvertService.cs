/*
 * Routes a conversion request to the converter responsible for the requested target type. All
 * seventeen converters arrive through the constructor and are held for the service's lifetime.
 * ConvertItem only chooses among them by target type and leaves any handling of the source's own
 * type to the chosen converter. Converters that build more than one target type also receive
 * targetType so they can tell those types apart. A target type with no case throws
 * NotImplementedException.
 */
using System;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Factories;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class ItemConvertService : IItemConvertService
    {
        /// <summary>
        /// Each converter field is used by exactly its own cases in ConvertItem and by nothing
        /// else.
        /// </summary>
        private readonly IItemConverter _itemConverter;
        private readonly IMultipleChoiceConverter _multipleChoiceConverter;
        private readonly IMatrixConverter _matrixConverter;
        private readonly IFillGapsConverter _fillGapsConverter;
        private readonly IDragDropInTextConverter _dragDropInTextConverter;
        private readonly IDropdownInTextConverter _dropdownInTextConverter;
        private readonly IOrderVerticallyConverter _orderVerticallyConverter;
        private readonly IDragAndDropInColumnsConverter _dragAndDropInColumnsConverter;
        private readonly IOpenQuestionConverter _openQuestionConverter;
        private readonly IClickOnBackgroundConverter _clickOnBackgroundConverter;
        private readonly IReviseTextConverter _reviseTextConverter;
        private readonly IRecordingConverter _recordingConverter;
        private readonly IBalanceConverter _balanceConverter;
        private readonly IJournalConverter _journalConverter;
        private readonly ICanvasConverter _canvasConverter;
        private readonly IMathQuestionConverter _mathQuestionConverter;
        private readonly IVerbConjugationQuestionConverter _verbConjugationQuestionConverter;

        /// <summary>
        /// References are stored as given, with no null check. A missing converter therefore fails
        /// with a null reference only when a target type that needs it is requested.
        /// </summary>
        public ItemConvertService(IItemConverter itemConverter, IMultipleChoiceConverter multipleChoiceConverter, IMatrixConverter matrixConverter, IFillGapsConverter fillGapsConverter, IDragDropInTextConverter dragDropInTextConverter, IDropdownInTextConverter dropdownInTextConverter, IOrderVerticallyConverter orderVerticallyConverter, IDragAndDropInColumnsConverter dragAndDropInColumnsConverter, IOpenQuestionConverter openQuestionConverter, IClickOnBackgroundConverter clickOnBackgroundConverter, IReviseTextConverter reviseTextConverter, IRecordingConverter recordingConverter, IBalanceConverter balanceConverter, IJournalConverter journalConverter, ICanvasConverter canvasConverter, IMathQuestionConverter mathQuestionConverter, IVerbConjugationQuestionConverter verbConjugationQuestionConverter)
        {
            _itemConverter = itemConverter;
            _multipleChoiceConverter = multipleChoiceConverter;
            _matrixConverter = matrixConverter;
            _fillGapsConverter = fillGapsConverter;
            _dragDropInTextConverter = dragDropInTextConverter;
            _dropdownInTextConverter = dropdownInTextConverter;
            _orderVerticallyConverter = orderVerticallyConverter;
            _dragAndDropInColumnsConverter = dragAndDropInColumnsConverter;
            _openQuestionConverter = openQuestionConverter;
            _clickOnBackgroundConverter = clickOnBackgroundConverter;
            _reviseTextConverter = reviseTextConverter;
            _recordingConverter = recordingConverter;
            _balanceConverter = balanceConverter;
            _journalConverter = journalConverter;
            _canvasConverter = canvasConverter;
            _mathQuestionConverter = mathQuestionConverter;
            _verbConjugationQuestionConverter = verbConjugationQuestionConverter;
        }

        /// <summary>
        /// The switch looks at the target type only. For example, a FillGaps target goes to the
        /// fill-gaps converter, which then picks its own mapping from the source item's type.
        /// </summary>
        public Items.Item ConvertItem(Items.Item item, ItemType targetType)
        {
            switch (targetType)
            {
                case ItemType.ContentItem:
                    return _itemConverter.ConvertToContentItem(item);
                // Both choice types share one converter, which receives targetType to know which
                // of the two to build.
                case ItemType.MultipleChoice:
                case ItemType.MultipleResponse:
                    return _multipleChoiceConverter.ConvertToMultipleChoice(item, targetType);
                case ItemType.Matrix:
                    return _matrixConverter.ConvertToMatrix(item);
                case ItemType.FillGaps:
                    return _fillGapsConverter.ConvertToFillGaps(item);
                case ItemType.DragDropInText:
                    return _dragDropInTextConverter.ConvertToDragDropInText(item);
                case ItemType.DropdownInText:
                    return _dropdownInTextConverter.ConvertToDropdownInText(item);
                // Matching is built by the same converter as vertical ordering, and the two are
                // told apart by targetType.
                case ItemType.ArrangeVertical:
                case ItemType.Matching:
                    return _orderVerticallyConverter.ConvertToOrderVertically(item, targetType);
                case ItemType.DragDropInColumns:
                    return _dragAndDropInColumnsConverter.ConvertToDragAndDropInColumns(item);
                case ItemType.OpenQuestion:
                    return _openQuestionConverter.ConvertToOpenQuestion(item);
                case ItemType.ClickOnBackground:
                    return _clickOnBackgroundConverter.ConvertToClickOnBackground(item);
                case ItemType.ReviseText:
                    return _reviseTextConverter.ConvertToReviseTextQuestion(item);
                // Both recording types share one converter, distinguished by the targetType passed
                // along.
                case ItemType.Recording:
                case ItemType.AudioRecordPlayback:
                    return _recordingConverter.ConvertToRecordingQuestion(item, targetType);
                // All three balance variants go to one converter, and targetType decides which
                // variant it builds.
                case ItemType.BalanceMultipleChoice:
                case ItemType.BalanceFillGaps:
                case ItemType.BalanceOpenQuestion:
                    return _balanceConverter.ConvertToBalanceQuestion(item, targetType);
                case ItemType.JournalEntry:
                    return _journalConverter.ConvertToJournalQuestion(item);
                case ItemType.Canvas:
                    return _canvasConverter.ConvertToCanvasQuestion(item);
                case ItemType.MathGaps:
                    return _mathQuestionConverter.ConvertToMathQuestion(item);
                case ItemType.VerbConjugation:
                    return _verbConjugationQuestionConverter.ConvertToVerbConjugationQuestion(item);
                // Any target type without a case here, including a newly added ItemType value,
                // throws instead of returning the source or a partial item.
                default:
                    throw new NotImplementedException("Converting to the chosen item type is not yet implemented in the ItemConvertService.");
            }
        }
    }
}

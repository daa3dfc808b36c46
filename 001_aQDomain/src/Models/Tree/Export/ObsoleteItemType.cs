/*
 * Item type numbers with gaps; a member without an explicit value takes the previous value plus
 * one, so ContentItem is 0, DragDropInText is 6 and DropdownInText is 8.
 */
namespace aQ.Domain.Models.Tree.Export;

public enum ObsoleteItemType
{
    ContentItem,
    FillGaps = 3,
    MultipleChoice = 5,
    DragDropInText,
    DragDropInColumns,

    [Obsolete(
        "ItemType Rubric is deprecated since release 2024.01 and should be removed in release 2024.03")]
    Rubric = 7,
    DropdownInText,
    JournalEntry,
    Balance,
    IncomeStatement,
    IncomeStatementProcessing,
    MultipleResponse = 14,
    /// <summary>
    /// The members after this continue implicitly: TranslateSentence is 21, SquareCrossword 22,
    /// OpenQuestion 23.
    /// </summary>
    ArrangeVertical = 20,
    TranslateSentence,
    SquareCrossword,
    OpenQuestion,
    GapsOnBackground = 26,
    DragDropTextOnBackground = 29,
    DropdownTextOnBackground,
    DragDropImageOnBackground,
    Matrix,
    Recording,
    MathGaps = 35,
    SelectText = 37,
    UploadFileQuestion,
    /// <summary>
    /// From Matching at 40, the following members run from 41 to 45, and NoLongerSupported is 46.
    /// </summary>
    Matching = 40,
    ClickOnBackground,
    ReviseText,
    Canvas,
    Interpreting,
    VerbConjugation,
    NoLongerSupported = 46,
}

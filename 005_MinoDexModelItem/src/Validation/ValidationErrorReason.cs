/*
 * Reasons a question can fail validation, grouped by question kind in the comments below. Only the
 * first member sets its value to 0; the rest follow in order, so inserting or reordering members
 * changes the number of every later one, which matters wherever these values are stored as
 * integers.
 */
namespace MinoDex.Model.Item.Validation
{
    public enum ValidationErrorReason
    {
        AutoplayMoreThanOneAutoplayBlock = 0,
        AutoplayMoreThanOneMediaInSameBlock,

        EmptyElement,

        EqualElement,

        // ValueGapItem
        NoGap,
        NoCorrectAnswer,
        InvalidGaps,

        //DragDropTextItem
        NoDropZone,
        InvalidDropZones,
        AnswerDoesNotMatchMask,
        /// <summary>
        /// Raised by text gaps when FixedCharacterCount exceeds the first correct answer's length.
        /// </summary>
        FixedCharacterCountTooLarge,
        /// <summary>
        /// Raised when FixedCharacterCount exceeds the prefix that all correct answers share.
        /// </summary>
        FixedCharactersNotEqual,

        // Matrix
        NoTwoChoices,
        NoAnswerPerRow,
        NoAnswerPerColumn,

        // Dropdown in text
        NoDropdowns,
        InvalidDropdowns,
        NoAnswer,

        // Order Vertically
        NoSortableColumn,

        // DragAndDrop in Column
        NotEnoughDragsInColumn,

        EmptyOtherKeyword,
        InvalidScoringType,

        InputTooLarge,
        InvalidInput,
        InvalidKeywords,

        NoImage,
        NoHotspots,
        HotspotNotOnBackground,
        HotspotsOverlap,

        RangeError,

        InitialInteractionsAreSolution,

        // Balance
        BalanceNoModelSelected,
        BalanceNoGapsWithValue,

        // Journal
        JournalCreditMustEqualDebit,
        JournalAtLeastOneCreditAndOneDebit,
        JournalAccountsWithZeroValue,
        JournalAccountsWithoutCode,
        JournalNoAccountChart,

        // Recording
        NoSourceFile,
        NoAllowedFileTypes,

        // Math
        NoMathProblems,
        InvalidMathProblems,
        MathSomeAnswersEmptyGap,
        MathInvalidFormulaForEquivalentTest,
        // Rubric
        RubricNoCriteria,
        RubricNoCriteriaOrLevel,
        // On background
        DropZonesOverlap
    }
}

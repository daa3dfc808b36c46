/*
 * Scoring options grouped as automatic, manual, per-unit and absolute, each with its integer value
 * set by declaration order.
 */
namespace MinoDex.Model.Common.Enums
{
    /// <summary>
    /// Values are positional; the default is AutomaticPerItem (0), and None is 22.
    /// </summary>
    public enum ScoringMechanism
    {
        AutomaticPerItem,
        AutomaticPerKeyword,
        AutomaticPerError,
        Manual,
        ManualWithCriteria,
        ManualWithRubrics,
        PerItem,
        PerChoice,
        PerDropdown,
        PerDropzone,
        PerError,
        PerGap,
        PerLetter,
        PerRow,
        PerProblem,
        PerWord,
        PerCharacter,
        PerKeyword,
        PerCategory,
        PerElement,
        PerTranslation,
        PerClickZone,
        /// <summary>
        /// None follows the per-unit members, so it is not the zero default.
        /// </summary>
        None,
        /// <summary>
        /// The absolute variants hold values 23 to 26.
        /// </summary>
        Absolute,
        AbsoluteRecalculatedMaxRightPointsNoNegative,
        AbsoluteRecalculatedWithProcentangeMaxNoNegative,
        AbsoluteRecalculatedMinMaxRange
    }
}

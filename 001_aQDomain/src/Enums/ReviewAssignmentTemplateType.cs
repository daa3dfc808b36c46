/*
 * Kinds of review template, numbered 0 to 5 by order. BuildTemplateDataForReview shows the print
 * buttons for AnswerCorrectionSolutionFeedbackPrint, hides them for the other types and leaves
 * Custom alone.
 */
namespace aQ.Domain.Enums
{
    public enum ReviewAssignmentTemplateType
    {
        Answer,
        AnswerCorrection,
        AnswerCorrectionSolution,
        AnswerCorrectionSolutionFeedback,
        AnswerCorrectionSolutionFeedbackPrint,
        Custom
    }
}

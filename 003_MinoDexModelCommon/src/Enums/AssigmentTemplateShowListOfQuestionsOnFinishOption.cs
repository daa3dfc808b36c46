/*
 * When to list questions at the finish: never, always, or when some are unanswered.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum AssigmentTemplateShowListOfQuestionsOnFinishOption
    {
        Never = 0,
        Always = 1,
        ShowWhenUnansweredQuestions = 2
    }
}

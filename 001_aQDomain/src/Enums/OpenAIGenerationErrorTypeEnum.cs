/*
 * Classifies a generation error as internal (0) or from OpenAI (1).
 */
namespace aQ.Domain.Enums;

public enum OpenAIGenerationErrorTypeEnum
{
    InternalError,
    OpenAIError
}

/*
 * Exception carrying a task error type and a properties string that defaults to empty; the base
 * message is left at its default.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Exceptions;

public class TaskException : Exception
{
    public TaskException(
        TaskExceptionType type,
        string properties = ""
    )
    {
        Type = type;
        Properties = properties;
    }

    public TaskExceptionType Type { get; set; }

    public string Properties { get; set; }
}

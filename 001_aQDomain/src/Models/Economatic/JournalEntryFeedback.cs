/*
 * Stores journal entry feedback as a single Data string under its own id.
 */
namespace aQ.Domain.Models.Economatic;

public class JournalEntryFeedback
{
    public int JournalEntryFeedbackId { get; set; }

    public string Data { get; set; }
}

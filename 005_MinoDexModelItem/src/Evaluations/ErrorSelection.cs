/*
 * Links one expected error to an evaluation span and a select-error interaction, and records three
 * separate correctness flags that start false. Overlap between two selections is decided only from
 * the errors' start and end positions, not from the evaluation indexes.
 */
namespace MinoDex.Model.Item.Evaluations
{
    public class ErrorSelection
    {
        public ErrorSelection(General.Error error, int startEvalIndex, int endEvalIndex, Interactions.SelectErrorInteraction interaction, bool isAnswerInteraction) {
            this.Error = error;
            this.StartEvalIndex = startEvalIndex;
            this.EndEvalIndex = endEvalIndex;
            this.Interaction = interaction;
            this.IsAnswerInteraction = isAnswerInteraction;
            IsSelectionCorrect = false;
            IsCorrectionCorrect = false;
            IsCategoryCorrect = false;
        }

        public int Id { get; set; }

        public General.Error Error { get; set; }

        public int StartEvalIndex { get; set; }
        public int EndEvalIndex { get; set; }

        public Interactions.SelectErrorInteraction Interaction { get; set; }
        public bool IsAnswerInteraction { get; set; }

        public bool IsSelectionCorrect { get; set; }
        public bool IsCorrectionCorrect { get; set; }
        public bool IsCategoryCorrect { get; set; }

        public bool overlaps(ErrorSelection other)
        {
            // Positions are half-open, so errors at [3,7) and [7,9) do not overlap, while [3,7)
            // and [5,9) do.
            return (Error.StartPosition >= other.Error.StartPosition && Error.StartPosition < other.Error.EndPosition) || (other.Error.StartPosition >= Error.StartPosition && other.Error.StartPosition < Error.EndPosition);
        }
    }
}

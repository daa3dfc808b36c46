/*
 * Flat row for one interaction in a session node: the primary and secondary ids and values, the
 * answer given, whether it was correct and the feedback. With nullable warnings off, its strings
 * may be null without a warning.
 */
#nullable disable

namespace aQ.Domain.Models.DataWareHouse
{
    public partial class InteractionWarehouse
    {
        public int SessionId { get; set; }
        public int SessionNodeId { get; set; }
        public int InteractionId { get; set; }
        public int InteractionSecondId { get; set; }
        public string InteractionValue { get; set; }
        public string InteractionSecondValue { get; set; }
        public int AnswerId { get; set; }
        public string AnswerValue { get; set; }
        public bool Correct { get; set; }
        public string Feedback { get; set; }
    }
}

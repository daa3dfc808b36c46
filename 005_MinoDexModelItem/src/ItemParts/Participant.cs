using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A sentence can be expressed by multiple people
    /// This object corresponds to one of these people
    /// </summary>
    public class Participant
    {
        /// <summary>
        /// Dialog lines refer to this participant by Id through ParticipantId.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The name of the participant
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The image shown for the participant.
        /// </summary>
        public Asset Avatar { get; set; }

        /// <summary>
        /// This indicates whether a participant expresses the entire sentence, or divides the sentence with other participants
        /// </summary>
        public AnswerType AnswerType { get; set; }
    }
}

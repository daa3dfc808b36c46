/*
 * Records the selection state at an unsigned Index within the sentence given by SentenceId.
 */
namespace MinoDex.Model.Item.Interactions
{
    public class DivideSentenceInteraction : Interaction
    {
        public int SentenceId { get; set; }

        public uint Index { get; set; }
        
        public bool Selected { get; set; }
    }
}

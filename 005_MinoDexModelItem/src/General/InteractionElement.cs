/*
 * Abstract base giving derived elements an integer id, a hint and feedback text.
 */
namespace MinoDex.Model.Item.General
{
    public abstract class InteractionElement
    {
        public int Id { get;set;}

        public string Hint { get; set; }

        public string Feedback { get; set; }
    }
}

/*
 * Common gap data; Id is what solution interactions match through GapId.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface IGap
    {
        int Id { get; set; }
        string Hint { get; set; }
        string Feedback { get; set; }
    }
}

/*
 * Contract for an element that carries an integer Index position.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface IInline
    {
        int Index { get; set; }
    }
}

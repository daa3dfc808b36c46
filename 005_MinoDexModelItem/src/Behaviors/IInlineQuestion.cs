/*
 * Contract for a question whose content is an array of Text elements.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Behaviors
{
    public interface IInlineQuestion
    {
        Text[] Texts { get; set; }
    }
}

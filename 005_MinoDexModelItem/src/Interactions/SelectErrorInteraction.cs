/*
 * Interaction naming a selected error by id and carrying an Error object.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
    public class SelectErrorInteraction : Interaction
    {
        public int ErrorId { get; set; }

        public Error Error { get; set; }
    }
}

/*
 * An inline math problem at Index, written as LaTeX, with a flag for laying it out over several
 * lines automatically.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class MathProblem : InteractionElement, IInline
    {
        public string LateX { get; set; }
        public int Index { get; set; }

        public bool AutoPresentOnMultipleLines { get; set; }
    }
}

/*
 * Records an interaction that holds a code with a numeric amount.
 */
namespace MinoDex.Model.Item.Interactions
{
    public class BalanceInteraction : Interaction
    {
        public string Code { get; set; }
        public double Amount { get; set; }
    }
}

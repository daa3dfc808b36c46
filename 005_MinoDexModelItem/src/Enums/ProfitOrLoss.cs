/*
 * Profit or loss marker; None is explicitly the zero default value.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum ProfitOrLoss
    {
        None = 0,
        Profit,
        Loss
    }
}

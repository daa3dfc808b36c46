/*
 * Four invoice type codes; A is the zero default value.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum InvoiceType
    {
        A,
        P,
        K,
        O
    }
}

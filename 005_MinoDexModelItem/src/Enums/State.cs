/*
 * Account side of an entry; Credit is the zero default, Debit is 1.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum State
    {
        Credit,
        Debit
    }
}

/*
 * Balance kinds; Normal is the zero default, followed by two income statement kinds.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum BalanceType
    {
        Normal,
        IncomeStatement,
        IncomeStatementProcessing
    }
}

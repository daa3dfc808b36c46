namespace MinoDex.Model.Item.Enums
{
    /// <summary>
    /// Indicates whether a number is positive or negative.
    /// </summary>
    public enum PosNeg
    {
        /// <summary>
        /// Positive is 0 and so the default.
        /// </summary>
        Positive,
        Negative
    }
}

namespace MinoDex.Model.Common.Enums
{
    /// <summary>
    /// No member is 0, so a default value is not Unspecified, which is 1.
    /// </summary>
    public enum Order
    {
        Unspecified = 1,

        /// <summary>
        /// Order of the items will be shuffled
        /// </summary>
        Shuffled = 2,

        /// <summary>
        /// Order of the items will be shuffled, but the last item will be fixed
        /// </summary>
        ShuffledWithLastFixed = 3,

        /// <summary>
        /// Order of the items will be shuffled, but the first item will be fixed
        /// </summary>
        ShuffledWithFirstFixed = 4
    }
}

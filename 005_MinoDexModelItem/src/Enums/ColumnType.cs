namespace MinoDex.Model.Item.Enums
{
    /// <summary>
    /// The 3 possibilities for a cell in a matrix question.
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// Invisible is 0 and so is the default.
        /// </summary>
        Invisible,
        VisibleNoScore,
        VisibleScore
    }
}

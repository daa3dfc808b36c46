namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A row of choices, one per image matrix column.
    /// </summary>
    public class ImageMatrixRow : TablePart
    {
        /// <summary>
        /// The amount of choices per row should be equal the amount of columns.
        /// </summary>
        public Choice[] Choices { get; set; }
    }
}

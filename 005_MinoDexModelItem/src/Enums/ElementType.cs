namespace MinoDex.Model.Item.Enums
{
    /// <summary>
    /// Different types of <see cref="Question{TInteraction}"/> text elements.
    /// </summary>
    public enum ElementType
    {
        /// <summary>
        /// Text.
        /// </summary>
        Text,
        /// <summary>
        /// Multimedia.
        /// </summary>
        Asset,
        /// <summary>
        /// Both.
        /// </summary>
        AssetAndText,
        /// <summary>
        /// Latex/Math.
        /// </summary>
        LateX
    }
}

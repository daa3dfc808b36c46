namespace MinoDex.Model.Item.Enums
{
    /// <summary>
    /// The 3 possible answer types for multiple (open) question with answer type.
    /// </summary>
    public enum AnswerType
    {
        /// <summary>
        /// None is -1, so Text takes 0 and is the default value.
        /// </summary>
        None = -1,
        Text,
        Voice,
        VoiceAndText
    }
}

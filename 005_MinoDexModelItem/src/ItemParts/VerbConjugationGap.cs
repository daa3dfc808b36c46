namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A gap in which a user has to conjugate the given verb
    /// </summary>
    public class VerbConjugationGap : TextGap
    {
        /// <summary>
        /// The verb the learner has to conjugate in the given Tense.
        /// </summary>
        public string Infinitive { get; set; }

        public string Tense { get; set; }
    }
}

namespace MinoDex.Model.Item.Interactions
{
	public class MatrixInteraction : Interaction
	{
        /// <summary>
        /// Starts with an empty array so callers can enumerate it without a null check.
        /// </summary>
        public MatrixInteraction()
        {
            ChoiceInteractions = new MatrixChoiceInteraction[0];
        }

        public MatrixChoiceInteraction[] ChoiceInteractions { get; set; }

        public string Comment { get; set; }
    }
}

using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Evaluations;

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

        /// <summary>
        /// Evaluates the answer cell by cell. Each cell takes the Correct and Score of the
        /// highest-scoring unused cell of the solution with the same row, column and Selected;
        /// a cell without such a match is wrong and scores 0. The answer scores the sum of its
        /// cells and is correct when every cell is.
        /// </summary>
        public InteractionEvaluation Evaluate(MatrixInteraction solution, Items.Item question)
        {
            var usedCells = new List<MatrixChoiceInteraction>();
            foreach (var cell in ChoiceInteractions)
            {
                var match = solution?.ChoiceInteractions.OrderByDescending(x => x.Score).FirstOrDefault(x => cell.ValueEquals(x, question) && !usedCells.Contains(x));
                usedCells.Add(match);
                cell.Correct = match?.Correct ?? false;
                cell.Score = match?.Score ?? 0;
            }

            return new InteractionEvaluation(ChoiceInteractions.Sum(x => x.Score), ChoiceInteractions.All(x => x.Correct), solution);
        }
    }
}

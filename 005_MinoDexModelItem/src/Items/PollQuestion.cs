using MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Item.Items
{
	/// <summary>
	/// Represents a poll question
	/// </summary>
	public class PollQuestion : MultipleChoiceQuestion
	{
		/// <summary>
		/// The minimum and maximum are fixed at 0, so Standard scoring always gives 0 whatever
		/// choices are marked.
		/// </summary>
		public PollQuestion() : base()
		{
			Type = ItemType.PollQuestion;
		}

		/// <summary>
		/// A poll does not evaluate, hence it cannot have a negative score
		/// </summary>
		public override float CalculatedMinimumScore => 0;

		/// <summary>
		/// A poll does not evaluate, hence it cannot have a positive score
		/// </summary>
		public override float CalculatedMaximumScore => 0;
	}
}

/*
 * Plain data classes that describe a rubric: its type, criteria with score bounds, named levels, a
 * grid of scored cells and an optional width for the criteria column.
 */
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.Rubrics
{
	public class RubricCell
	{
		public string Description { get; set; }
		public decimal MinScore { get; set; }
		public decimal MaxScore { get; set; }
	}
	
	public class RubricCriterion
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public decimal MinScore { get; set; }
		public decimal MaxScore { get; set; }
	}
	
	public class RubricLevel
	{
		public string Name { get; set; }
	}

	public class RubricScoreData
	{
		public RubricType Type { get; set; }
		public RubricCriterion[] Criteria { get; set; }
		public RubricLevel[] Levels { get; set; }
		/// <summary>
		/// Jagged array, so each inner row of cells may have its own length.
		/// </summary>
		public RubricCell[][] Data { get; set; }
		public int? CriteriaWidthPercentage { get; set; }
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ComponentType = MinoDex.Model.Item.ItemContent.ComponentType;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
	/// <summary>
	/// Represents an order vertically question
	/// </summary>
	public class OrderVerticallyQuestion : Question<SortableInteraction>
	{
		public OrderVerticallyQuestion() : base()
		{
			Type = ItemType.ArrangeVertical;
		}

		/// <summary>
		/// The columns of the question.
		/// The ordering inside a column is defined by the ordering in the solutions via the SortableInteractions.
		/// </summary>
		[JsonProperty("columns")]
		public Sortable[] Columns { get; set; }

		/// <summary>
		/// If the drags should be randomly shuffled.
		/// Can only be shuffled if the count is equal for every column or if the first column is fixed.
		/// </summary>
		[JsonProperty("randomize")]
		public bool Shuffle { get; set; }

		/// <summary>
		/// If the headers of the columns should be shown
		/// </summary>
		[JsonProperty("show_headers")]
		public bool ShowHeaders { get; set; }

		/// <summary>
		/// If the first column shouldn't be sortable.
		/// </summary>
		[JsonProperty("first_column_fixed")]
		public bool FirstColumnFixed { get; set; }

		/// <summary>
		/// If the columns should fill the available space.
		/// </summary>
		[JsonProperty("columns_fill_space")]
		public bool ColumnsFillSpace { get; set; }

		/// <summary>
		/// Column width in pixels.
		/// Takes priority over ColumnsFillSpace.
		/// </summary>
		[JsonProperty("column_fixed_width")] 
		public int ColumnFixedWidth { get; set; }

		/// <summary>
		/// The sum of the minimum score for all the correct sortables.
		/// 0 if there are no lowering scores
		/// </summary>
		public override float CalculatedMinimumScore => SolutionInteractions.Sum(interaction => GetSortableColumnByDragId(interaction.DragId).Id == 0 && FirstColumnFixed ? 0 : Math.Min(interaction.Score, 0));

		/// <summary>
		/// The sum of the maximum score for all the correct sortables.
		/// </summary>
		public override float CalculatedMaximumScore => SolutionInteractions.Sum(interaction => GetSortableColumnByDragId(interaction.DragId).Id == 0 && FirstColumnFixed ? 0 : interaction.Score);

		/// <summary>
		/// Single throws when no column holds the drag id or when more than one does, so drag ids
		/// must be unique across all columns; both score sums rely on this for every solution
		/// interaction.
		/// </summary>
		public Sortable GetSortableColumnByDragId(int dragId) => Columns.Single(x => x.Drags.Any(y => y.Id == dragId));

		/// <summary>
		/// Validates whether the columns are valid.
		/// Every column must have at least 2 options.
		/// These columns need to be the exact same as the interactions.
		/// Every sortable can only contain a single drag item.
		/// </summary>
		/// <returns>
		/// List of all the errors found during the validation.
		/// </returns>
		public override List<ValidationError> ValidateQuestion()
		{
			List<ValidationError> validationErrors = base.ValidateQuestion();
			// With the first column fixed, that column cannot be sorted, so at least two columns
			// are needed before any column is sortable.
			if (Columns.Length <= (FirstColumnFixed ? 1 : 0))
				validationErrors.Add(new ValidationError(ValidationErrorReason.NoSortableColumn, Type));

			if (Columns.Any(c => c.Drags.Length < 2))
				validationErrors.Add(new ValidationError(ValidationErrorReason.NotEnoughDragsInColumn, Type));

			List<ValidationError> containerErrors = new List<ValidationError>();

			foreach (Sortable column in Columns)
				foreach (Drag drag in column.Drags)
					ValidateContentElement(drag, containerErrors);

			// Content errors are merged per reason into one error that lists the affected columns
			// 1-based without repeats, e.g. drags failing in columns 0 and 2 give "1, 3".
			foreach (var group in containerErrors.GroupBy(x => x.Reason))
				validationErrors.Add(new ValidationError(group.Key, Type, new
				{
					Columns = string.Join(", ", group
						.Select(x => GetColumnIndexByDrag(x.Data) + 1)
						.Distinct())
				}));

			return validationErrors;
		}

		/// <summary>
		/// Returns the zero-based index of the column holding a drag with the same id, or -1 when
		/// no column holds it.
		/// </summary>
		public int GetColumnIndexByDrag(Drag drag)
		{
			for (int i = 0; i < Columns.Length; i++)
				foreach (var d in Columns[i].Drags)
					if (d.Id == drag.Id)
						return i;

			return -1;
		}
	}
}

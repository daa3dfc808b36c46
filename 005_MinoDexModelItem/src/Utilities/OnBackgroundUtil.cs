/*
 * Validates a question whose gaps sit on a background image, collecting every problem rather than
 * stopping at the first: no image, no gaps, gaps lacking a correct solution, and gaps that
 * overlap.
 */
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Utilities
{
	public static class OnBackgroundUtil
	{
		public static List<ValidationError> ValidateQuestion(Asset background, ItemType type, List<IGapOnBackground> gaps, List<GapInteraction> solutionInteractions)
		{
			var errors = new List<ValidationError>();

			if (background == null)
			{
				errors.Add(new ValidationError(ValidationErrorReason.NoImage, type));
			}

			if (gaps == null || gaps.Count == 0)
			{
				errors.Add(new ValidationError(ValidationErrorReason.NoDropdowns, type));
			}

			var noCorrectAnswersIds = new List<int>();

			foreach (var dropzone in gaps ?? new List<IGapOnBackground>())
			{
				// A gap passes only when at least one interaction marked Correct carries its id.
				var interactions = solutionInteractions.Where(x => x.Correct && x.GapId == dropzone.Id);

				if (interactions == null || interactions.Count() == 0)
				{
					noCorrectAnswersIds.Add(dropzone.Id);
				}
			}

			// All gaps without a correct answer share one error whose detail lists their ids, such
			// as "3, 7".
			if (noCorrectAnswersIds.Count() > 0)
			{
				var ids = string.Join(", ", noCorrectAnswersIds.Select(n => n.ToString()).ToArray());
				errors.Add(new ValidationError(ValidationErrorReason.NoCorrectAnswer, type, ids));
			}

			// Each pair is checked once, since j starts after i, and every overlapping pair adds
			// its own error. The same object listed twice is skipped, and gap positions are read
			// as top-left corners.
			for (var i = 0; i < (gaps?.Count ?? 0); i++)
			{
				var gapA = gaps[i];
				for (var j = i + 1; j < gaps.Count; j++)
				{
					var gapB = gaps[j];
					if (!ReferenceEquals(gapA, gapB) && FabricUtil.ObjectsOverlapWithTopLeftPointAsPosition(gapA as IPositionedObject, gapB as IPositionedObject))
					{
						errors.Add(new ValidationError(ValidationErrorReason.DropZonesOverlap, type));
					}
				}
			}

			return errors;
		}
	}
}

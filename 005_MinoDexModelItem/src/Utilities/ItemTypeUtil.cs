/*
 * Names open questions, rubrics and canvas items as the item types graded by hand, as a read-only
 * list and an extension check.
 */
using System.Collections.ObjectModel;
using MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Item.Utilities
{
	public static class ItemTypeUtil
	{
		public static readonly ReadOnlyCollection<ItemType> ManuallyGradableItemTypes =
			new ReadOnlyCollection<ItemType>(new []
			{
				ItemType.OpenQuestion,
				ItemType.Rubric,
				ItemType.Canvas
			});
		
		public static bool IsManuallyGradable(this ItemType itemType)
		{
			return ManuallyGradableItemTypes.Contains(itemType);
		}
	}
}

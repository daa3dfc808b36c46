/*
 * Single-keyword interaction that uses the base keyword evaluation unchanged.
 */
namespace MinoDex.Model.Item.Interactions
{
    public class KeywordInteractionSingle : KeywordInteraction
	{

	}
}

/*
 * Kinds of item components, from rows and columns to text, interaction and iframe parts, and a
 * component contract that reports whether it serves layout or content.
 */
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.ItemContent
{
    public enum ComponentType
    {
        Row,
        Column,
        TextComponent,
        InteractionComponent,
        IFrameComponent
    }

    public interface IComponent
    {
        ComponentType Type { get; set; }
        bool IsLayoutComponent();
        bool IsContentComponent();
    }
}

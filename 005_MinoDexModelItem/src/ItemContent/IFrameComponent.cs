/*
 * A content component that shows a URL and is tagged with the IFrameComponent type when
 * constructed.
 */
namespace MinoDex.Model.Item.ItemContent
{
    public class IFrameComponent : ContentComponent
    {
        public IFrameComponent()
        {
            Type = ComponentType.IFrameComponent;
        }

        public string Url { get; set; }
    }
}

namespace MinoDex.Model.Item.ItemContent
{
    /// <summary>
    /// Represents an abstract class of a layout component.
    /// Derives from the <see cref="IComponent"/> interface.
    /// </summary>
    public abstract class ContentComponent : IComponent
    {

        /// <summary>
        /// Constructs a new instance of a <see cref="ContentComponent"/> class and sets all the properties to their defaut values.
        /// </summary>
        public ContentComponent()
        {
            // Set default values
            HasLimitedPlayback = false;
            // These defaults are set on every content component; derived constructors only set
            // Type.
            Autoplay = false;
            ShowProgressControls = true;
            ShowPlaybackControls = true;
            ShowVolumeControls = true;

            CanZoom = false;

            AudioCount = 0;
            VideoCount = 0;
            ImageCount = 0;
            // 100 means the video is shown at its original size.
            VideoScale = 100;
            // A null Width or Height together with FillSpace lets the layout fill the remaining
            // space.
            Width = null;
            Height = null;
            WidthFillSpace = true;
            HeightFillSpace = true;
        }

        /// <summary>
        /// Type of the component
        /// </summary>
        public ComponentType Type { get; set; }

        /// <summary>
        /// Determines whether the played content should start playing as soon as it is loaded
        /// </summary>
        public bool Autoplay { get; set; }

        /// <summary>
        /// Determines whether the playback progress indicator should be shown
        /// </summary>
        public bool ShowProgressControls { get; set; }

        /// <summary>
        /// Determines whether the playback controls (such as play, pause, stop, seek, full screen, etc.) should be shown
        /// </summary>
        public bool ShowPlaybackControls { get; set; }

        /// <summary>
        /// Determines whether the volume controls should be shown
        /// </summary>
        public bool ShowVolumeControls { get; set; }

        /// <summary>
        /// Determines whether the component content will have limited playback
        /// </summary>
        public bool HasLimitedPlayback { get; set; }

        /// <summary>
        /// Determines how many times the component content can be played back. Only relevant if <see cref="HasLimitedPlayback"/> is true.
        /// </summary>
        public int MaxNumberOfPlaybacks { get; set; }

        /// <summary>
        /// Determines whether the content can be zoomed in on
        /// </summary>
        public bool CanZoom { get; set; }

        /// <summary>
        /// Defines the size in percentage of the video.
        /// 50 is half of the width of the video, 100 is the original size
        /// </summary>
        public int VideoScale { get; set; }
        /// <summary>
        /// Amount of videos included in the component
        /// </summary>
        public int VideoCount { get; set; }

        /// <summary>
        /// Amount of images included in the component
        /// </summary>
        public int ImageCount { get; set; }

        /// <summary>
        /// Amount of audios included in the component
        /// </summary>
        public int AudioCount { get; set; }

        /// <summary>
        /// Absolute width (pixels) of the layout component. For example, it is possible to specify that all content elements in a ’Row’ layout component have width of ‘100px’ (if <see cref="WidthFillSpace"/> property is false). This property is not relevant for root-level content (which is stored in the <see cref="Item.ItemBase.Content"/> element, as individual property sizes are deducted from the template size defined in the <see cref="Item.ItemBase"/> class).
        /// If the property value is not defined, the actual width will be calculated relatively based on the remaining space in the Row layout component.
        /// </summary>
        public int? Width { get; set; }

        /// <summary>
        /// Determines whether the <see cref="Width"/> of the layout component should be ignored.
        /// If true, the width will be adjusted to the remaining space in the current layout component.
        /// The set value will be ignored.
        /// If false, the width will be respected and utilized if it is available. Note that if the property is set to false and in the same time the <see cref="Width"/> is not defined (has null value), the width will be relatively calculated (similar to the case if the <see cref="WidthFillSpace"/> property is true).
        /// </summary>
        public bool WidthFillSpace { get; set; }

        /// <summary>
        /// Absolute height (pixels) of the layout component. For example, it is possible to specify that all content elements in a ’Row’ layout component have a height of ‘100px’ (if <see cref="HeightFillSpace"/> property is false). This property is not relevant for root-level content (which is stored in the <see cref="Item.ItemBase.Content"/> element, as individual property sizes are deducted from the template size defined in the <see cref="Item.ItemBase"/> class).
        /// If the property value is not defined, the actual height will be calculated relatively based on the remaining space in the Row layout component.
        /// </summary>
        public int? Height { get; set; }

        /// <summary>
        /// Determines whether the <see cref="Height"/> of the layout component should be ignored.
        /// If true, the height will be adjusted to the remaining space in the current layout component.
        /// The set value will be ignored.
        /// If false, the height will be respected and utilized if it is available. Note that if the property is set to false and in the same time the <see cref="Height"/> is not defined (has null value), the height will be relatively calculated (the same as the case if this property is true).
        /// </summary>
        public bool HeightFillSpace { get; set; }

        #region Methods

        /// <summary>
        /// Determines whether an instance is inherited from the type <see cref="LayoutComponent"/>
        /// </summary>
        /// <returns>True if an instance is a layout-type instance, otherwise false</returns>
        public bool IsLayoutComponent()
        {
            // A fixed answer, so callers can tell content from layout without type checks.
            return false;
        }

        /// <summary>
        /// Determines whether an instance is inherited from the type <see cref="ContentComponent"/>
        /// </summary>
        /// <returns>True if an instance is a content-type instance, otherwise false</returns>
        public bool IsContentComponent()
        {
            return true;
        }

        #endregion
    }
}

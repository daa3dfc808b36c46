using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using MinoDex.Model.Context;

namespace MinoDex.Model.AssignmentTemplate
{
    /// <summary>
    /// External web content item for an assignment template, sized by fixed values or by filling
    /// the available space.
    /// </summary>
    public class ExternalContentResource : Resource
    {
        /// <summary>
        /// Gets or sets a value indicating whether or not this is external content.
        /// </summary>
        public bool IsExternalContent { get; set; }

        public string Url { get; set; }

        public int? Width { get; set; }

        /// <summary>
        /// Set when the width should fill the available space instead of using Width.
        /// </summary>
        public bool WidthFillSpace { get; set; }

        public int? Height { get; set; }

        public bool HeightFillSpace { get; set; }
    }
}

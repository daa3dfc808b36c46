/*
 * Groups four independent flags for item-number display, each false until set.
 */
namespace MinoDex.Model.Context
{
    public class ItemNumberContextData
    {
        public bool ShowItemNumber { get; set; }
        public bool RestartForCase { get; set; }
        public bool IncludeCaseInformationPage { get; set; }
        public bool IncludeInformationPage { get; set; }
    }
}

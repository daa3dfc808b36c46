/*
 * Name of one item status in one language, carrying the ItemStatusId and LanguageId that
 * ItemStatus.GetTranslationForLanguage matches on.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Settings
{
    public class ItemStatusTranslation
    {
        public int ItemStatusId { get; set; }
        public int LanguageId { get; set; }
        public string Name { get; set; }

        public virtual ItemStatus ItemStatus { get; set; }
        public virtual Languages Language { get; set; }
    }
}

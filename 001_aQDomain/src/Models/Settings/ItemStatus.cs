/*
 * Configurable item status with a colour, a sort order and two flags, whose display name comes
 * from a set of per-language translations.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using System.Collections.Generic;
using System.Linq;

namespace aQ.Domain.Models.Settings
{
    public class ItemStatus: ChannelEntity
    {
        public int ItemStatusId { get; set; }

        public string Color { get; set; }

        public int Order { get; set; }

        public bool Fixed { get; set; }

        public bool Approved { get; set; }

        public ICollection<ItemStatusTranslation> ItemStatusTranslations { get; set; }

        /// <summary>
        /// Computed on every read and not stored.
        /// </summary>
        public string NlNlValue => GetTranslationForLanguage(ItemStatusTranslations, Language.Dutch);

        public string FrFrValue => GetTranslationForLanguage(ItemStatusTranslations, Language.French);

        public string EnGbValue => GetTranslationForLanguage(ItemStatusTranslations, Language.English);

        /// <summary>
        /// Returns the Name of the first translation whose LanguageId equals the enum's integer
        /// value; First throws when none matches, and a null collection throws as well, so the
        /// three properties above fail unless Dutch, French and English translations are present.
        /// </summary>
        public static string GetTranslationForLanguage(ICollection<ItemStatusTranslation> translations, Language language)
        {
            return translations.First(x => x.LanguageId == (int)language).Name;
        }
    }
}

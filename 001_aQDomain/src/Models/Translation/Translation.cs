/*
 * Holds one text in Dutch, French and English, and picks one of them by a culture's two-letter ISO
 * language name.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using aQ.Domain.Models.Entity;

#nullable disable

namespace aQ.Domain.Models.Translation
{
    public partial class Translation : ChannelEntity
    {
        public int TranslationId { get; set; }
        public string NlNlValue { get; set; }
        public string FrFrValue { get; set; }
        public string EnGbValue { get; set; }
        /// <summary>
        /// Both upper- and lower-case codes match. Any other language falls back to EnGbValue; for
        /// example German "de" or the invariant culture's "iv" returns the English text.
        /// cultureInfo is read directly, so it must not be null.
        /// </summary>
        public string GetTranslationValue(CultureInfo cultureInfo) => cultureInfo.TwoLetterISOLanguageName switch
        {
            "EN" => EnGbValue,
            "FR" => FrFrValue,
            "NL" => NlNlValue,
            "en" => EnGbValue,
            "fr" => FrFrValue,
            "nl" => NlNlValue,
            _ => EnGbValue,
        };
    }
}

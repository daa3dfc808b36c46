using System.Collections.ObjectModel;

namespace aQ.Domain.Enums;

public class TwoLetterIsoLanguage
{
    #region TwoLetterISOLanguages

    public static TwoLetterIsoLanguage NL { get; } = new() { Code = "nl", Language = Language.Dutch };
    public static TwoLetterIsoLanguage FR { get; } = new() { Code = "fr", Language = Language.French };
    public static TwoLetterIsoLanguage DE { get; } = new() { Code = "de", Language = Language.German };
    public static TwoLetterIsoLanguage EN { get; } = new() { Code = "en", Language = Language.English };
    public static TwoLetterIsoLanguage IT { get; } = new() { Code = "it", Language = Language.Italian };
    public static TwoLetterIsoLanguage ES { get; } = new() { Code = "es", Language = Language.Spanish };
    public static TwoLetterIsoLanguage AR { get; } = new() { Code = "ar", Language = Language.Arabic };
    public static TwoLetterIsoLanguage PT { get; } = new() { Code = "pt", Language = Language.Portuguese };
    public static TwoLetterIsoLanguage LB { get; } = new() { Code = "lb", Language = Language.Luxembourgish };
    public static TwoLetterIsoLanguage CA { get; } = new() { Code = "ca", Language = Language.Catalan };
    public static TwoLetterIsoLanguage SQ { get; } = new() { Code = "sq", Language = Language.Albanian };
    public static TwoLetterIsoLanguage HR { get; } = new() { Code = "hr", Language = Language.Croatian };
    public static TwoLetterIsoLanguage BG { get; } = new() { Code = "bg", Language = Language.Bulgarian };
    public static TwoLetterIsoLanguage ZH { get; } = new() { Code = "zh", Language = Language.Chinese };
    public static TwoLetterIsoLanguage FA { get; } = new() { Code = "fa", Language = Language.Farsi };
    /// <summary>
    /// The code has three letters, so lookups by code have to match it as "prs".
    /// </summary>
    public static TwoLetterIsoLanguage FA_Dari { get; } = new() { Code = "prs", Language = Language.Dari };
    public static TwoLetterIsoLanguage EL { get; } = new() { Code = "el", Language = Language.Greek };
    public static TwoLetterIsoLanguage HE { get; } = new() { Code = "he", Language = Language.Hebrew };
    public static TwoLetterIsoLanguage HI { get; } = new() { Code = "hi", Language = Language.Hindi };
    public static TwoLetterIsoLanguage HU { get; } = new() { Code = "hu", Language = Language.Hungarian };
    public static TwoLetterIsoLanguage PS { get; } = new() { Code = "ps", Language = Language.Pashto };
    public static TwoLetterIsoLanguage PL { get; } = new() { Code = "pl", Language = Language.Polish };
    public static TwoLetterIsoLanguage RO { get; } = new() { Code = "ro", Language = Language.Romanian };
    public static TwoLetterIsoLanguage RU { get; } = new() { Code = "ru", Language = Language.Russian };
    public static TwoLetterIsoLanguage TH { get; } = new() { Code = "th", Language = Language.Thai };
    public static TwoLetterIsoLanguage TR { get; } = new() { Code = "tr", Language = Language.Turkish };
    public static TwoLetterIsoLanguage UK { get; } = new() { Code = "uk", Language = Language.Ukranian };
    public static TwoLetterIsoLanguage HY { get; } = new() { Code = "hy", Language = Language.Armenian };
    public static TwoLetterIsoLanguage KU { get; } = new() { Code = "ku", Language = Language.Kurdish };
    public static TwoLetterIsoLanguage TI { get; } = new() { Code = "ti", Language = Language.Tigrinya };
    public static TwoLetterIsoLanguage UR { get; } = new() { Code = "ur", Language = Language.Urdu };

    #endregion

    #region Properties

    /// <summary>
    /// The two-letter ISO language code.
    /// </summary>
    public string Code { get; private set; }

    /// <summary>
    /// The language enumeration value.
    /// </summary>
    public Language Language { get; private set; }

    #endregion

    #region Instances

    /// <summary>
    /// Built lazily on the first call to GetAll and cached from then on.
    /// </summary>
    private static ReadOnlyCollection<TwoLetterIsoLanguage> _all;

    /// <summary>
    /// Attempts to parse a two-letter ISO language code.
    /// </summary>
    /// <param name="twoLetterIsoLanguage">The two-letter ISO language code to parse.</param>
    /// <param name="output">The language, if conversion succeeds.</param>
    /// <returns>true if parsing succeeds; otherwise, false.</returns>
    public static bool TryParse(string twoLetterIsoLanguage, out TwoLetterIsoLanguage output)
    {
        // Output is null on every failure path.
        output = null;

        if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            return false;

        // Only the part before the first hyphen is used, so "en-GB" matches EN; the match ignores
        // case.
        twoLetterIsoLanguage = twoLetterIsoLanguage.Split(new[] { '-' })[0];

        output = GetAll().FirstOrDefault(x => x.Code.Equals(twoLetterIsoLanguage, StringComparison.InvariantCultureIgnoreCase)
        );

        return output != null;
    }

    /// <summary>
    /// Converts a two-letter ISO language code to the corresponding <see cref="TwoLetterIsoLanguage" />.
    /// Defaults to <see cref="EN" />.
    /// </summary>
    /// <param name="twoLetterIsoLanguage">A two-letter ISO language code.</param>
    /// <returns>A <see cref="TwoLetterIsoLanguage" />.</returns>
    public static TwoLetterIsoLanguage Parse(string twoLetterIsoLanguage)
    {
        // An empty or whitespace code falls back to EN and does not throw.
        if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            return EN;

        twoLetterIsoLanguage = twoLetterIsoLanguage.Split(new[] { '-' })[0];

        // An unknown code falls back to EN, unlike TryParse, which reports failure.
        return GetAll().FirstOrDefault(x => x.Code.Equals(twoLetterIsoLanguage, StringComparison.InvariantCultureIgnoreCase)) ?? EN;
    }

    /// <summary>
    /// Converts a <see cref="aQ.Domain.Enums.Language" /> to the corresponding <see cref="TwoLetterIsoLanguage"/>.
    /// Defaults to <see cref="EN" />.
    /// </summary>
    /// <param name="language">A language.</param>
    /// <returns>A <see cref="TwoLetterIsoLanguage" />.</returns>
    public static TwoLetterIsoLanguage Parse(Language language)
    {
        return Parse((int)language);
    }
    
    /// <summary>
    /// Converts a <see cref="MinoDex.Model.Common.Enums.Language" /> to the corresponding <see cref="TwoLetterIsoLanguage"/>.
    /// Defaults to <see cref="EN" />.
    /// </summary>
    /// <param name="language">A language.</param>
    /// <returns>A <see cref="TwoLetterIsoLanguage" />.</returns>
    public static TwoLetterIsoLanguage Parse(MinoDex.Model.Common.Enums.Language language)
    {
        // The match is made on the numeric value, so the two enums must give each language the
        // same number.
        return Parse((int)language);
    }

    private static TwoLetterIsoLanguage Parse(int language)
    {
        // Languages without an entry fall back to EN.
        return GetAll().FirstOrDefault(x => (int)x.Language == language) ?? EN;
    }

    /// <summary>
    /// Gets all available two-letter ISO language codes.
    /// </summary>
    /// <returns>A <see cref="ReadOnlyCollection{TwoLetterISOLanguage}" />.</returns>
    public static ReadOnlyCollection<TwoLetterIsoLanguage> GetAll()
    {
        // Every public static property of this type is read through reflection, so any new static
        // property of another type would break the cast. Two threads may both build the list, but
        // the content is the same.
        if (_all is null)
            _all = new ReadOnlyCollection<TwoLetterIsoLanguage>(typeof(TwoLetterIsoLanguage).GetProperties(System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.Static)
                .Select(x => (TwoLetterIsoLanguage)x.GetValue(null)) .ToArray()
            );
        
        return _all;
    }

    #endregion
}

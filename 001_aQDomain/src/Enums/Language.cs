namespace aQ.Domain.Enums;

//IETF
//The first part of the definition is always the ISO 639 language code, written in lowercase.
//The second part of the definition is the language variant and is written in uppercase.
//To show the exact same file can be used for multiple languages (see languageagnostic attribute)
//For this reason all languages in our code should use the variant of the Region too
//As an example: 'en' should be avoided, we need 'en-US' or 'en-GB' or 'en-IN' (India) or ...
//We will need to translate this into 3-character ISO 639 language code when we need it, c# & azure both have classes for this

public enum Language
{
    // MUST BE UP TO DATE WITH aQ.Translations.Model.Language
    Unknown = -1,
    // List comes from aQ.Common.ElearningApiV2.Domain.Language

    //Languages
    Dutch = 1, //      nl-BE           Dutch (Belgium)
    /// <summary>
    /// Numbers are fixed by the list comment, so the value of a language never changes.
    /// </summary>
    French = 2, //     fr-BE           French (Belgium)
    German = 3, //     de-DE           German (Germany)
    English = 4, //    en-US           English (United States)
    Italian = 5, //    it-IT           Italian (Italy)
    Spanish = 6, //    es-ES           Spanish (Spain)
    /// <summary>
    /// Ordinal values 1 to 31 match the companion Language lists noted above.
    /// </summary>
    Arabic = 7, //     ar-XN           Arabic
    Portuguese = 8, //     pt-BR           Portuguese (Brazilian)
    Luxembourgish = 9, //     lb-LU           Luxembourgish (Luxembourg)
    Catalan = 10, //     ca-ES           Catalan (Catalan)
    Albanian = 11, //     sq-AL           Albanian (Albania)
    Croatian = 12, //     hr-HR           Croatian (Croatia)
    Bulgarian = 13, //     bg-BG           Bulgarian (Bulgaria)
    Chinese = 14, //     zh-CN           Chinese (China mainland)
    Dari = 15, //     prs-AF          Dari (Afghanistan)
    Farsi = 16, //     per-IR          Farsi (Iran)
    Greek = 17, //     el-GR           Greek (Greece)
    Hebrew = 18, //     he-IL           Hebrew (Israel)
    Hindi = 19, //     hi-IN           Hindi (India)
    Hungarian = 20, //     hu-HU           Hungarian (Hungary)
    Pashto = 21, //     pus-AF          Pashto (Afghanistan)
    Polish = 22, //     pl-PL           Polish (Poland)
    Romanian = 23, //     ro-RO           Romanian (Romania)
    Russian = 24, //     ru-RU           Russian (Russia)
    Thai = 25, //     th-TH           Thai (Thailand)
    Turkish = 26, //     tr-TR           Turkish (Turkey)
    /// <summary>
    /// The IETF tag is shown as written; the value 27 is what counts in code.
    /// </summary>
    Ukranian = 27, //     ua-UA           Ukranian (Ukraine)
    Armenian = 28, //     an-AM           Armenian (Armenia)
    Kurdish = 29, //     ku-TR           Kurdish (Turkey)
    Tigrinya = 30, //     ti-ER           Tigrinya (Eritrea)
    /// <summary>
    /// The trailing comma is allowed and lets the next language be added with a one-line change.
    /// </summary>
    Urdu = 31, // urd-PK Urdu (Pakistan)
}

/*
 * Languages numbered 1 to 10 with Undefined as 0; the same language has a different number in
 * AssignmentTemplateLanguage.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum Language
    {
        Dutch = 1,
        French = 2,
        German = 3,
        English = 4,
        Italian = 5,
        Spanish = 6,
        Arabic = 7,
        Portuguese = 8,
        Luxembourgish = 9,
        Catalan = 10,
        Undefined = 0
    }
}

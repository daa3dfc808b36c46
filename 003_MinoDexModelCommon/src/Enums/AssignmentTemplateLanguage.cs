/*
 * Assignment language: the user's own or a fixed one; values start at 1 and skip 2.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum AssignmentTemplateLanguage
    {
        UserLanguage = 1,
        Dutch = 3,
        French = 4,
        German = 5,
        English = 6,
        Italian = 7,
        Spanish = 8,
        Arabic = 9,
        Portuguese = 10,
        Luxembourgish = 11,
        Catalan = 12
    }
}

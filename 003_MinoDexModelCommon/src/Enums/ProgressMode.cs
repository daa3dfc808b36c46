/*
 * Lists how progress is grouped: none, per part, or per assignment.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum ProgressMode
    {
        None,
        PerPart,
        PerAssignment
    }
}

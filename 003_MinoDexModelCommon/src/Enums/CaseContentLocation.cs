namespace MinoDex.Model.Common.Enums
{
    /// <summary>
    /// The numbers are explicit, so reordering the members does not change stored values.
    /// </summary>
    public enum CaseContentLocation
    {
        Top = 0, // default voor backwards compatibility
        Left = 1
    }
}

namespace belviVel.Domain.Enums
{
    /// <summary>
    /// This enum lives in the Enums namespace even though its file sits under __Helpers.
    /// </summary>
    public enum MetaDataType
    {
        String = 0,
        Enum = 1,
        Number = 2,
        Boolean = 3
    }
}

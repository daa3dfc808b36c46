/*
 * Value kinds for metadata; String is 0 and so the default.
 */
namespace belviVel.Domain.Enums
{
    public enum MetaDataType
    {
        String = 0,
        Enum = 1,
        Number = 2,
        Boolean = 3
    }
}

/*
 * Lookup row with a Name and two separate flags, IsDeleted and IsDeprecated.
 */
namespace aQ.Domain.Models.Management;
public class ContentItemType
{
    public ContentItemType()
    {
    }

    public int ContentItemTypeId { get; set; }
    public string Name { get; set; }
    public bool IsDeleted { get; set; }
    public bool IsDeprecated { get; set; }
}

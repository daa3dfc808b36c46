/*
 * Named library of metadata keys for a channel entity, with a deletion flag, an AddAutomatically
 * option, and creator and modifier links.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.MetaData;

public class MetaDataKeyLibraries : ChannelEntity
{
    public int MetaDataKeyLibraryId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public bool IsDeleted { get; set; }
    /// <summary>
    /// CreatedBy is required while ModifiedBy and ModifiedOn are nullable, so an unmodified library
    /// has no modifier.
    /// </summary>
    public int CreatedBy { get; set; }
    public DateTimeOffset? CreatedOn { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTimeOffset? ModifiedOn { get; set; }
    public bool AddAutomatically { get; set; }
    public User CreatedByNavigation { get; set; }
    public User ModifiedByNavigation { get; set; }
}

/*
 * Records a LastAttempted time for one ExportSessionType. IsAvailable and IsEnabled are nullable,
 * so each may be true, false or not yet known.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management;

public class ExportSessionAvailabilityStatus : ChannelEntity
{
    public int ExportSessionAvailabilityStatusId { get; set; }

    public bool? IsAvailable { get; set; }

    public DateTimeOffset LastAttempted { get; set; }

    public ExportSessionType Type { get; set; }

    public bool? IsEnabled { get; set; }

}

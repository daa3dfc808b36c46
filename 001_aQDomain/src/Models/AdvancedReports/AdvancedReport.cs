using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Report collection of one or more QTI components.
/// </summary>
public class AdvancedReport : ChannelEntity
{
    /// <summary>
    /// The set is created empty so Copy and callers can add source data without a null check.
    /// </summary>
    public AdvancedReport()
    {
        SourceData = new HashSet<AdvancedReportSourceData>();
    }

    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportId { get; set; }

    /// <summary>
    /// Name given to the report.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Descriotion given to the report.
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// Foreign key.
    /// </summary>
    public int CreatedBy { get; set; }

    /// <summary>
    /// Time the report was initially created.
    /// </summary>
    public DateTimeOffset CreatedOn { get; set; }

    /// <summary>
    /// Foreign key.
    /// </summary>
    public int ModifiedBy { get; set; }

    /// <summary>
    /// Time the report was most recently modified.
    /// </summary>
    public DateTimeOffset ModifiedOn { get; set; }

    /// <summary>
    /// Whether the report is up to date with the last modification or not.
    /// </summary>
    public AdvancedReportStatus Status { get; set; }

    /// <summary>
    /// The time the result was last generated.
    /// </summary>
    public DateTimeOffset? GeneratedOn { get; set; }

    /// <summary>
    /// Foreign key. The type of <see cref="AdvancedReportResult"/> the generated result is.
    /// </summary>
    public AdvancedReportResultType? ResultType { get; set; }

    /// <summary>
    /// Foreign key. The lower bound for <see cref="AdvancedReportResultType.CountOverTime"/>.
    /// </summary>
    public decimal? ResultLower { get; set; }

    /// <summary>
    /// Foreign key. The upper bound for <see cref="AdvancedReportResultType.CountOverTime"/>.
    /// </summary>
    public decimal? ResultUpper { get; set; }

    /// <summary>
    /// Foreign key. The amount of buckets generated for <see cref="AdvancedReportResultType.CountOverTime"/>.
    /// </summary>
    public decimal? ResultCount { get; set; }

    /// <summary>
    /// A value indicating the type off timing action to apply.
    /// </summary>
    public AdvancedReportTimingType? TimingType { get; set; }

    /// <summary>
    /// A start time (inclusive) to limit the report to sessions.
    /// </summary>
    public DateTimeOffset? TimingFrom { get; set; }

    /// <summary>
    /// An end time (inclusive) to limit the report to sessions.
    /// </summary>
    public DateTimeOffset? TimingTo { get; set; }

    /// <summary>
    /// A session status to filter session results on.
    /// </summary>
    public SessionStatusFilter SessionStatus { get; set; }

    /// <summary>
    /// The session attempt status to filter all assignment sessions on.
    /// </summary>
    public SessionAttemptFilter Attempt { get; set; }

    /// <summary>
    /// A JSON serialized array of <see cref="AdvancedReportColumn"/> to generate the final columns in the report.
    /// </summary>
    public string? ColumnSelection { get; set; }

    /// <summary>
    /// Key to aggregate copy calls.
    /// </summary>
    public int? OriginalAdvancedReportId { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual User? CreatedByUser { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual User? ModifiedByUser { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReport? OriginalAdvancedReport { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<AdvancedReportSourceData> SourceData { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<AdvancedReportUser>? SharedUsers { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<AdvancedReportGroup>? SharedGroups { get; set; }

    #endregion

    /// <summary>
    /// Builds an unsaved duplicate with no key, so saving it inserts a new report. GeneratedOn,
    /// ResultCount and the shared users and groups are not carried over. Every source data entry
    /// and its filters are copied, and each copy points at the new report.
    /// </summary>
    public AdvancedReport Copy()
    {
        // A copy points at this report's original, or at this report when it is an original, so a
        // copy of a copy keeps the same value.
        var result = new AdvancedReport
        {
            Name = Name,
            ChannelId = ChannelId,
            CreatedBy = CreatedBy,
            ModifiedBy = ModifiedBy,
            CreatedOn = CreatedOn,
            ModifiedOn = ModifiedOn,
            Description = Description,
            Status = Status,
            ColumnSelection = ColumnSelection,
            SessionStatus = SessionStatus,
            Attempt = Attempt,
            ResultType = ResultType,
            ResultLower = ResultLower,
            ResultUpper = ResultUpper,
            TimingType = TimingType,
            TimingFrom = TimingFrom,
            TimingTo = TimingTo,
            OriginalAdvancedReportId = OriginalAdvancedReportId ?? AdvancedReportId
        };

        // Order is copied for each entry, so the tabs of the copy keep the same sequence.
        foreach (var sourceData in SourceData)
            switch (sourceData)
            {
                // The more specific types are tested before any base type, because a switch on
                // type takes the first match.
                case AdvancedReportSourceDataSchedule scheduleSourceData:
                    // The filter rows are new objects tied to the copy, so saving the copy never
                    // moves the source report's filters.
                    var scheduleCopy = new AdvancedReportSourceDataSchedule
                    {
                        AdvancedReport = result,
                        Order = scheduleSourceData.Order,
                        ScheduleStatusFilter = scheduleSourceData.ScheduleStatusFilter,
                        SpecificFilter = scheduleSourceData.SpecificFilter
                    };
                    foreach (var scheduleFilter in scheduleSourceData.Filters)
                        scheduleCopy.Filters.Add(new AdvancedReportSourceDataFilterSchedule
                        {
                            AdvancedReportSourceData = scheduleCopy,
                            ScheduleId = scheduleFilter.ScheduleId
                        });
                    result.SourceData.Add(scheduleCopy);
                    break;
                case AdvancedReportSourceDataAssignment assignmentSourceData:
                    var assignmentCopy = new AdvancedReportSourceDataAssignment
                    {
                        AdvancedReport = result,
                        Order = assignmentSourceData.Order,
                        AssignmentStatusFilter = assignmentSourceData.AssignmentStatusFilter,
                        SpecificFilter = assignmentSourceData.SpecificFilter
                    };
                    foreach (var assignmentFilter in assignmentSourceData.Filters)
                        assignmentCopy.Filters.Add(new AdvancedReportSourceDataFilterAssignment
                        {
                            AdvancedReportSourceData = assignmentCopy,
                            TreeId = assignmentFilter.TreeId
                        });
                    result.SourceData.Add(assignmentCopy);
                    break;
                case AdvancedReportSourceDataGroup groupSourceData:
                    var groupCopy = new AdvancedReportSourceDataGroup
                    {
                        AdvancedReport = result,
                        Order = groupSourceData.Order,
                        SpecificFilter = groupSourceData.SpecificFilter
                    };
                    foreach (var groupFilter in groupSourceData.Filters)
                        groupCopy.Filters.Add(new AdvancedReportSourceDataFilterGroup
                        {
                            AdvancedReportSourceData = groupCopy,
                            GroupId = groupFilter.GroupId
                        });
                    result.SourceData.Add(groupCopy);
                    break;
                case AdvancedReportSourceDataUser userSourceData:
                    var userCopy = new AdvancedReportSourceDataUser
                    {
                        AdvancedReport = result,
                        Order = userSourceData.Order,
                        UserStatusFilter = userSourceData.UserStatusFilter,
                        SpecificFilter = userSourceData.SpecificFilter
                    };
                    foreach (var userFilter in userSourceData.Filters)
                        userCopy.Filters.Add(new AdvancedReportSourceDataFilterUser
                        {
                            AdvancedReportSourceData = userCopy,
                            UserId = userFilter.UserId
                        });
                    result.SourceData.Add(userCopy);
                    break;
                // Session source data has no filters and no specific filter flag, so only the
                // order is copied.
                case AdvancedReportSourceDataSession sessionSourceData:
                    var sessionCopy = new AdvancedReportSourceDataSession
                    {
                        AdvancedReport = result,
                        Order = sessionSourceData.Order
                    };
                    result.SourceData.Add(sessionCopy);
                    break;
                // Any new source data subclass needs its own case here, or copying a report that
                // uses it throws.
                default:
                    throw new InvalidOperationException("The given entity type does not exist.");
            }

        return result;
    }
}

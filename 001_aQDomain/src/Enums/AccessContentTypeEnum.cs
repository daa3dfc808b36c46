/*
 * Content types numbered from one, so zero matches no member.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Enums;

public enum AccessContentTypeEnum
{
    ItemFolders = 1,
    
    Assignments = 2,

    Scenarios = 3,

    Schedules = 4,

    ItemDevelopmentReports = 5,

    AdvancedReports = 6,
}

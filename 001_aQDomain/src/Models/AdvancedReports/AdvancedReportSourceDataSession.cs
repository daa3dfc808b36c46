/*
 * Session source data with no filters; the constructor sets EntityType to Session.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.AdvancedReports;

public class AdvancedReportSourceDataSession : AdvancedReportSourceData
{
    public AdvancedReportSourceDataSession()
    {
        EntityType = AdvancedReportEntityType.Session;
    }
}

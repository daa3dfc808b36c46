/*
 * Background task identifying an advanced report by id and name; the constructor sets its type to
 * report generation.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.BackgroundTasks
{
    public class GenerateAdvancedReportTask : BackgroundTask
    {
        public GenerateAdvancedReportTask()
        {
            Type = BackgroundTaskType.GenerateAdvancedReport;
        }
        public int AdvancedReportId { get; set; }
        public string AdvancedReportName { get; set; }
    }
}

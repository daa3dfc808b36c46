/*
 * Background task carrying an export's file name and asset type; its constructor tags it as an
 * export.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.BackgroundTasks
{
    public class ExportTask : BackgroundTask
    {
        public ExportTask()
        {
            Type = BackgroundTaskType.Export;
        }
        public string FileName { get; set; }
        public BinaryAssetType ExportType { get; set; }
    }
}

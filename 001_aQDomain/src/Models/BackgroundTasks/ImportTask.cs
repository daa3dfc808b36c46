/*
 * Import background task holding a tree structure id and the amount imported, typed as import on
 * construction.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.BackgroundTasks
{
    public class ImportTask : BackgroundTask
    {
        public ImportTask()
        {
            Type = BackgroundTaskType.Import;
        }
        public int TreeStructureId { get; set; }
        public int AmountImported { get; set; }
    }
}

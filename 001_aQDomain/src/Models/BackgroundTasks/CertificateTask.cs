/*
 * Export task whose constructor presets the Certificate type and PDF output, and which also
 * carries a session access code.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.BackgroundTasks
{
    public class CertificateTask : ExportTask
    {
        public CertificateTask()
        {
            Type = BackgroundTaskType.Certificate;
            ExportType = BinaryAssetType.Pdf;
        }

        public string SessionAccessCode { get; set; }
    }
}

/*
 * Links one Schedule to one PackageSessions row by their two ids, and holds references to both
 * objects.
 */
using aQ.Domain.Models.Sessions;

namespace aQ.Domain.Models.Planning
{
    public partial class SchedulePackageSession
    {
        public int ScheduleId { get; set; }
        public int PackageSessionId { get; set; }
        public PackageSessions PackageSession { get; set; }

        public Schedule Schedule { get; set; }
    }
}

/*
 * Lookup class that names a schedule type and holds the schedules of that type, starting with an
 * empty HashSet. It shares its name with the ScheduleType enum in aQ.Domain.Enums, so code that
 * imports both namespaces must qualify the name.
 */
using System.Collections.Generic;

namespace aQ.Domain.Models.Planning
{
    public partial class ScheduleType
    {
        public ScheduleType()
        {
            Schedule = new HashSet<Schedule>();
        }

        public int ScheduleTypeId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public ICollection<Schedule> Schedule { get; set; }
    }
}

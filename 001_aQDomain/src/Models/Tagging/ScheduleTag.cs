/*
 * Joins a tag to a schedule, with navigations to the tag and the schedule.
 */
using aQ.Domain.Models.Planning;

namespace aQ.Domain.Models.Tagging
{
    public class ScheduleTag
    {

        public int TagId { get; set; }

        public int ScheduleId { get; set; }

        public Tag Tag { get; set; }

        public Schedule Schedule { get; set; }

    }
}

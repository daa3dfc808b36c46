/*
 * Tags a schedule. Each row has its own ScheduleTagId and ties one Schedule to one Tag, by id and
 * by navigation.
 */
using aQ.Domain.Models.Entity;

using aQ.Domain.Models.Tagging;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Planning
{
    public class ScheduleTag : ChannelEntity
    {
        public int ScheduleTagId { get; set; }
        public int ScheduleId { get; set; }
        public int TagId { get; set; }

        public Schedule Schedule { get; set; }
        public Tag Tag { get; set; }

    }
}

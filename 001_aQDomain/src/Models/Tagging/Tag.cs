/*
 * Named tag of a given type that records its creator and creation time and links to tree
 * structures and schedules through the two join types.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Planning;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Tagging
{
    public class Tag : ChannelEntity
    {
        /// <summary>
        /// The empty constructor leaves both collections null until they are assigned.
        /// </summary>
        public Tag()
        {
        }

        public int TagId { get; set; }
        public string Name { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int CreatedBy { get; set; }

        public TagType Type { get; set; }

        public ICollection<AssignmentTag> AssignmentTags { get; set; }

        public ICollection<ScheduleTag> ScheduleTags { get; set; }

        public User CreatedByNavigation { get; set; }

    }
}

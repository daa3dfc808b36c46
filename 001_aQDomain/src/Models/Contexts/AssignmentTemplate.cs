/*
 * A named, channel-scoped assignment template whose settings live in a JSON string. It has flags
 * for default assessment, default exercise and soft deletion. Tree-level copies are listed in
 * TreeAssignmentTemplates, which the constructor starts empty. Clone makes a new copy with a fresh
 * access code.
 */
using System;
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Contexts
{
    public class AssignmentTemplate : ChannelEntity, IAssignmentTemplate
    {
        public AssignmentTemplate()
        {
            TreeAssignmentTemplates = new HashSet<TreeAssignmentTemplate>();
        }

        public int AssignmentTemplateId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public string AccessCode { get; set; }
        public string JsonData { get; set; }
        public bool IsDefaultAssessment { get; set; }
        public bool IsDefaultExercise { get; set; }
        public bool IsDeleted { get; set; }

        public User CreatedByNavigation { get; set; }
        public User ModifiedByNavigation { get; set; }
        public ICollection<TreeAssignmentTemplate> TreeAssignmentTemplates { get; set; }

        /// <summary>
        /// Copies channel, audit fields, name, description and JSON, and generates a new Guid
        /// access code. The id, both default flags, IsDeleted and the references are not copied, so
        /// the copy has id 0, all three flags false, null user references and an empty
        /// TreeAssignmentTemplates set.
        /// </summary>
        public AssignmentTemplate Clone()
        {
            return new AssignmentTemplate
            {
                ChannelId = this.ChannelId,
                AccessCode = Guid.NewGuid().ToString(),
                CreatedBy = this.CreatedBy,
                CreatedOn = this.CreatedOn,
                ModifiedBy = this.ModifiedBy,
                ModifiedOn = this.ModifiedOn,
                Name = this.Name,
                Description = this.Description,
                JsonData = this.JsonData
            };
        }
    }
}

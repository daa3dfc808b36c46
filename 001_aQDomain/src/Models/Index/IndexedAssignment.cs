/*
 * Flat search record for one assignment, keyed by tree structure and channel. Creator and modifier
 * appear both as display strings and as user ids. Linked users, groups and tags are id or string
 * arrays stored next to separate counts, and scenario, SCORM package and template details are held
 * as plain ids and strings.
 */
using aQ.Domain.Enums;
using System;

namespace aQ.Domain.Models.Index
{
    public class IndexedAssignment
    {
        public int Id { get; set; }
        public int TreeStructureId { get; set; }
        public int ChannelId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public TreeType TreeType { get; set; }
        public TreeStatus Status { get; set; }
        public GradingStatus GradingStatus { get; set; }
        public bool? HasTimeLimit { get; set; }
        public int? TimeLimit { get; set; }
        public string? AccessCode { get; set; }
        public string? AssignmentTemplate { get; set; }
        /// <summary>
        /// Keeps both an original and a tree-level template id, and two flags record whether the
        /// assignment and review templates are overridden.
        /// </summary>
        public int OriginalAssignmentTemplateId { get; set; }
        public int TreeAssignmentTemplateId { get; set; }
        public bool AssignmentTemplateOverridden { get; set; }
        public bool ReviewTemplateOverridden { get; set; }
        public Language? InterfaceLanguage { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int CreatedByUserId { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public int ModifiedByUserId { get; set; }
        /// <summary>
        /// Id arrays; NumberOfLinkedUsers and NumberOfLinkedGroups are stored alongside and are not
        /// computed from them here.
        /// </summary>
        public int[] Users { get; set; }
        public int[] Groups { get; set; }
        public int NumberOfLinkedUsers { get; set; }
        public int NumberOfLinkedGroups { get; set; }
        public string[] Tags { get; set; }
        public int NumberOfTags { get; set; }
        public int NumberOfItems { get; set; }
        public decimal TotalScore { get; set; }
#nullable enable
        /// <summary>
        /// Defaults to null, and the nullable context is switched on only around this property.
        /// </summary>
        public string? ScormPackage { get; set; } = null;
#nullable disable
        public bool ExportIT1000 { get; set; }
        public bool HasDeprecatedItems { get; set; }
        public int? ScenarioId { get; set; }
        public string? Scenario { get; set; }
        public ItemSelectionMode ItemSelectionMode { get; set; }
        public int? LowestNumberOfItems { get; set; }
        public AdaptivityType AdaptivityType { get; set; }
    }
}

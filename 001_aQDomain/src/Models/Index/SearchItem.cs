/*
 * Base search record for a tree item: ids for the item, its tree, parent, root and channel, item
 * and node types stored both as id and as name, and creator, modifier and deleter each as name and
 * id with a time. It also carries score bounds, deletion flags and display settings such as
 * calculator, time limit and font size. IndexedItem extends it.
 */
using System;
using MinoDex.Model.Common.Enums;

namespace aQ.Domain.Models.Index
{
    public class SearchItem
    {
        public int Id { get; set; }

        public int TreeId { get; set; }

        public int ParentId { get; set; }

        public int RootId { get; set; }

        public string Name { get; set; }

        public int ChannelId { get; set; }

        public int ItemTypeId { get; set; }

        public string ItemType { get; set; }

        public int TreeNodeTypeId { get; set; }

        public string TreeNodeType { get; set; }

        public int CreatedByUserId { get; set; }

        public string CreatedBy { get; set; }

        public DateTimeOffset CreatedOn { get; set; }

        public int ModifiedByUserId { get; set; }

        public string ModifiedBy { get; set; }

        public DateTimeOffset ModifiedOn { get; set; }

        public decimal? MaximumScore { get; set; }

        public decimal? MinimumScore { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Kept apart from IsDeleted, so each deletion flag is stored and queried on its own.
        /// </summary>
        public bool IsAncestorDeleted { get; set; }

        public string DeletedBy { get; set; }

        /// <summary>
        /// DeletedByUserId and DeletedOn are nullable, so both can stay empty.
        /// </summary>
        public int? DeletedByUserId { get; set; }

        public DateTimeOffset? DeletedOn { get; set; }

        public int? ItemStatusId { get; set; }

        /// <summary>
        /// Sits beside a nullable CalculatorType, so the calculator type may be absent.
        /// </summary>
        public bool HasCalculator { get; set; }

        public CalculatorType? CalculatorType { get; set; }

        public int? NrOfUnresolvedComments { get; set; }

        public int? TimeLimit { get; set; }

        public int? FontSize { get; set; }
    }
}

/*
 * Flat row that holds one column name, numeric ColumnNameCode and value for a package session. It
 * also carries the session's access code, package, user, date, order and category strings. Its
 * tree structure, node, parent and linked structure ids are optional.
 */
using System;

#nullable disable

namespace aQ.Domain.Models.DataWareHouse
{
    public partial class DwhSession
    {
        public int DataWarehouseId { get; set; }
        public string ColumnName { get; set; }
        public int ColumnNameCode { get; set; }
        public string ColumnValue { get; set; }
        public string Rrn { get; set; }
        public int PackageSessionId { get; set; }
        public string AccessCode { get; set; }
        public DateTime Date { get; set; }
        public int PackageId { get; set; }
        public string QuestionCategory { get; set; }
        public string MainCategory { get; set; }
        public int? DetailCategory { get; set; }
        public int OrderId { get; set; }
        public int? TreeStructureId { get; set; }
        /// <summary>
        /// Nullable, so a row may name no tree structure or node at all.
        /// </summary>
        public int? TreeNodeId { get; set; }
        public int UserId { get; set; }
        public int? ParentTreeStructureId { get; set; }
        public bool Logged { get; set; }
        public int? LinkedTreeStructureId { get; set; }
    }
}

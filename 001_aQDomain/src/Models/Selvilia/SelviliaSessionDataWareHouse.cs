/*
 * Flat row that holds one column name and value for a package session and package, with date,
 * order, selection, test code and several category fields. Compared with DwhSession it has no
 * UserId, ColumnNameCode or tree node ids, and adds Selectie and TestCode.
 */
using System;

#nullable disable

namespace aQ.Domain.Models.Selvilia
{
    public partial class SelviliaSessionDataWareHouse
    {
        public int DataWarehouseId { get; set; }
        public string ColumnName { get; set; }
        public string ColumnValue { get; set; }
        public string Rrn { get; set; }
        public int PackageSessionId { get; set; }
        public string AccessCode { get; set; }
        public string Selectie { get; set; }
        public DateTime Date { get; set; }
        public int PackageId { get; set; }
        public string Category { get; set; }
        public int OrderId { get; set; }
        public string Category2 { get; set; }
        public string TestCode { get; set; }
        /// <summary>
        /// Category3 is a nullable int while Category and Category2 are strings.
        /// </summary>
        public int? Category3 { get; set; }
        public string QuestionSpecificCategory { get; set; }
        public int? LinkedTreeStructureId { get; set; }
    }
}

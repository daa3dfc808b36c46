/*
 * An entry with an Id, a nullable Date and a document string.
 */
using System;

namespace MinoDex.Model.Item.ItemParts
{
    public class Entry
    {
        /// <summary>
        /// Uses the date as dd/MM/yyyy when it is set, and otherwise "#" plus the Id, e.g. "#7".
        /// </summary>
        public string GetName()
        {
            if (Date != null)
            {
                DateTime d = (DateTime)Date;
                return d.ToString("dd/MM/yyyy");
            }
            else
                return "#" + Id;
        }
        public int Id { get; set; }
        public DateTime? Date { get; set; }
        public string Document { get; set; }
    }
}

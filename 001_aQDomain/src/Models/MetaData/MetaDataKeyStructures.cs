/*
 * Groups metadata keys of all four kinds under one node of a key library. It uses LeftValue and
 * RightValue bounds so that structures can nest inside one another.
 */
using aQ.Domain.Models.Entity;
using System.Collections.Generic;

namespace aQ.Domain.Models.MetaData
{
    public class MetaDataKeyStructures : ChannelEntity
    {
        public MetaDataKeyStructures()
        {
            // The four key collections start as empty sets, so keys of any kind can be added at
            // once.
            this.MetaDataKeyBooleans = new HashSet<MetaDataKeyBooleans>();
            this.MetaDataKeyEnums = new HashSet<MetaDataKeyEnums>();
            this.MetaDataKeyNumbers = new HashSet<MetaDataKeyNumbers>();
            this.MetaDataKeyStrings = new HashSet<MetaDataKeyStrings>();
        }

        public int MetaDataKeyStructureId { get; set; }
        public int MetaDataKeyLibraryId { get; set; }
        /// <summary>
        /// As with ContextStructures, a structure spanning 1 to 10 contains any structure whose
        /// bounds lie between, such as 2 to 5. A leaf has RightValue equal to LeftValue plus one.
        /// </summary>
        public int LeftValue { get; set; }
        public int RightValue { get; set; }
        public string Name { get; set; }
        public bool IsDeleted { get; set; }

        public MetaDataKeyLibraries MetaDataKeyLibrary { get; set; }
        public ICollection<MetaDataKeyBooleans> MetaDataKeyBooleans { get; set; }
        public ICollection<MetaDataKeyEnums> MetaDataKeyEnums { get; set; }
        public ICollection<MetaDataKeyNumbers> MetaDataKeyNumbers { get; set; }
        public ICollection<MetaDataKeyStrings> MetaDataKeyStrings { get; set; }
    }
}

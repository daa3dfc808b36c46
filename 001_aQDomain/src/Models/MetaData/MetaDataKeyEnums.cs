/*
 * Defines an enum metadata key inside a key structure. It owns its value rows and collects the
 * value choices that blocks, tree nodes and tree node logs make for this key.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Tree;
using System.Collections.Generic;

namespace aQ.Domain.Models.MetaData
{
    public class MetaDataKeyEnums : ChannelEntity
     {
        /// <summary>
        /// All four collections start as empty sets. The block and tree join rows pick from
        /// MetaDataKeyEnumValues by value id, not by literal.
        /// </summary>
        public MetaDataKeyEnums()
        {
            BlockMetaDataKeyEnums = new HashSet<BlockMetaDataKeyEnums>();
            this.MetaDataKeyEnumValues = new HashSet<MetaDataKeyEnumValues>();
            TreeNodeLogMetaDataKeyEnum = new HashSet<TreeNodeLogMetaDataKeyEnum>();
            TreeNodeMetaDataKeyEnum = new HashSet<TreeNodeMetaDataKeyEnum>();
        }

        public int MetaDataKeyEnumId { get; set; }
        public int MetaDataKeyStructureId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Unlike the boolean, number and string keys, this one has no DefaultValue. It carries a
        /// Type int instead.
        /// </summary>
        public int Type { get; set; }
        public bool IsDeleted { get; set; }
        public string AccessCode { get; set; }

        public MetaDataKeyStructures MetaDataKeyStructure { get; set; }
        public ICollection<BlockMetaDataKeyEnums> BlockMetaDataKeyEnums { get; set; }
        public ICollection<MetaDataKeyEnumValues> MetaDataKeyEnumValues { get; set; }
        public ICollection<TreeNodeLogMetaDataKeyEnum> TreeNodeLogMetaDataKeyEnum { get; set; }
        public ICollection<TreeNodeMetaDataKeyEnum> TreeNodeMetaDataKeyEnum { get; set; }
    }
}

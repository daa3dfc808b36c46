/*
 * Defines a numeric metadata key inside a key structure, with a default value, a deleted flag and
 * an access code. It collects the values that blocks, tree nodes and tree node logs hold for this
 * key.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Tree;
using System.Collections.Generic;

namespace aQ.Domain.Models.MetaData
{
    public class MetaDataKeyNumbers : ChannelEntity
     {
        /// <summary>
        /// The three value collections start as empty sets, so values can be added without null
        /// checks.
        /// </summary>
        public MetaDataKeyNumbers()
        {
            BlockMetaDataKeyNumbers = new HashSet<BlockMetaDataKeyNumbers>();
            TreeNodeLogMetaDataKeyNumber = new HashSet<TreeNodeLogMetaDataKeyNumber>();
            TreeNodeMetaDataKeyNumber = new HashSet<TreeNodeMetaDataKeyNumber>();
        }

        public int MetaDataKeyNumberId { get; set; }
        public int MetaDataKeyStructureId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The default is a double, matching the double Value on the block and tree node log rows,
        /// for example 2.5.
        /// </summary>
        public double DefaultValue { get; set; }
        public bool IsDeleted { get; set; }
        public string AccessCode { get; set; }

        public MetaDataKeyStructures MetaDataKeyStructure { get; set; }
        public ICollection<BlockMetaDataKeyNumbers> BlockMetaDataKeyNumbers { get; set; }
        public ICollection<TreeNodeLogMetaDataKeyNumber> TreeNodeLogMetaDataKeyNumber { get; set; }
        public ICollection<TreeNodeMetaDataKeyNumber> TreeNodeMetaDataKeyNumber { get; set; }
    }
}

/*
 * Defines a boolean metadata key inside a key structure, with a default value, a deleted flag and
 * an access code. It collects the values that blocks, tree nodes and tree node logs hold for this
 * key.
 */
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.MetaData
{
    public class MetaDataKeyBooleans : ChannelEntity
     {
        /// <summary>
        /// The three value collections start as empty sets, so values can be added without null
        /// checks.
        /// </summary>
        public MetaDataKeyBooleans()
        {
            BlockMetaDataKeyBooleans = new HashSet<BlockMetaDataKeyBooleans>();
            TreeNodeLogMetaDataKeyBoolean = new HashSet<TreeNodeLogMetaDataKeyBoolean>();
            TreeNodeMetaDataKeyBoolean = new HashSet<TreeNodeMetaDataKeyBoolean>();
        }

        public int MetaDataKeyBooleanId { get; set; }
        public int MetaDataKeyStructureId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// DefaultValue is a plain bool, so it can never be unset. It reads false when nothing
        /// assigns it.
        /// </summary>
        public bool DefaultValue { get; set; }
        public bool IsDeleted { get; set; }
        public string AccessCode { get; set; }

        public MetaDataKeyStructures MetaDataKeyStructure { get; set; }
        public ICollection<BlockMetaDataKeyBooleans> BlockMetaDataKeyBooleans { get; set; }
        public ICollection<TreeNodeLogMetaDataKeyBoolean> TreeNodeLogMetaDataKeyBoolean { get; set; }
        public ICollection<TreeNodeMetaDataKeyBoolean> TreeNodeMetaDataKeyBoolean { get; set; }
    }
}

/*
 * Defines a string metadata key inside a key structure, with a default value, a deleted flag and
 * an access code. It collects the values that blocks, tree nodes and tree node logs hold for this
 * key.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Tree;
using System.Collections.Generic;

namespace aQ.Domain.Models.MetaData
{
    public class MetaDataKeyStrings : ChannelEntity
     {
        public MetaDataKeyStrings()
        {
            // The three value collections start as empty sets, so values can be added without null
            // checks.
            BlockMetaDataKeyStrings = new HashSet<BlockMetaDataKeyStrings>();
            TreeNodeLogMetaDataKeyString = new HashSet<TreeNodeLogMetaDataKeyString>();
            TreeNodeMetaDataKeyString = new HashSet<TreeNodeMetaDataKeyString>();
        }

        public int MetaDataKeyStringId { get; set; }
        public int MetaDataKeyStructureId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// This default is a reference type, so unlike the bool and double defaults it can be null.
        /// </summary>
        public string DefaultValue { get; set; }
        public bool IsDeleted { get; set; }
        public string AccessCode { get; set; }

        public MetaDataKeyStructures MetaDataKeyStructure { get; set; }
        public ICollection<BlockMetaDataKeyStrings> BlockMetaDataKeyStrings { get; set; }
        public ICollection<TreeNodeLogMetaDataKeyString> TreeNodeLogMetaDataKeyString { get; set; }
        public ICollection<TreeNodeMetaDataKeyString> TreeNodeMetaDataKeyString { get; set; }
    }
}

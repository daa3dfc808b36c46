/*
 * Stores which enum value a tree node log entry held for an enum metadata key, as a
 * MetaDataKeyEnumValues id rather than a literal.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Tree
{
    public class TreeNodeLogMetaDataKeyEnum
    {
        public int MetaDataKeyEnumId { get; set; }
        public int TreeNodeLogId { get; set; }
        public int MetaDataKeyEnumValueId { get; set; }

        public MetaDataKeyEnums MetaDataKeyEnum { get; set; }
        public MetaDataKeyEnumValues MetaDataKeyEnumValue { get; set; }
        public TreeNodeLog TreeNodeLog { get; set; }
    }
}

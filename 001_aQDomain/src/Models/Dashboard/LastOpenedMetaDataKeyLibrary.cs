/*
 * Last-opened entry pointing at a metadata key library by id and reference.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Dashboard
{
    public class LastOpenedMetaDataKeyLibrary : LastOpened
    {
        public int MetaDataKeyLibraryId { get; set; }
        public virtual MetaDataKeyLibraries MetaDataKeyLibrary { get; set; }
    }
}

using aQ.Domain.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace aQ.Domain.Models.Blobs
{
    /// <summary>
    /// Where a stored file sits: its type, the channel folder and its file name.
    /// </summary>
    public class Blob
    {
        public BlobType Type { get; set; }

        public string ChannelIdentifier { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Output file path starting from content folder.
        /// </summary>
        public string Folder { get; set; }
    }
}

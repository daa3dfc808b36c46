/*
 * Title and message text of the queue page for one language, with a navigation to that language's
 * record.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Settings
{
    public class QueuePageTranslation: ChannelEntity
    {
        public int LanguageId { get; set; }
        public string Title { get; set; }

        public string Message { get; set; }

        public virtual Languages Language { get; set; }
    }
}

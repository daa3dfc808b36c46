/*
 * String payload for one AdaptivityData record; IdNavigation leads back to that record.
 */
using System;
namespace aQ.Domain.Models.Adaptivity
{
    public class AdaptivityDocument
    {
        public Guid Id { get; set; }
        public string Data { get; set; }

        public AdaptivityData IdNavigation { get; set; }
    }
}

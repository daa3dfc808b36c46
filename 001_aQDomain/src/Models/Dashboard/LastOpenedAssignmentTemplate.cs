/*
 * Last-opened entry pointing at an assignment template by id and reference.
 */
using aQ.Domain.Models.Contexts;

namespace aQ.Domain.Models.Dashboard
{
    public class LastOpenedAssignmentTemplate : LastOpened
    {
        public int AssignmentTemplateId { get; set; }
        public virtual AssignmentTemplate AssignmentTemplate { get; set; }

    }
}

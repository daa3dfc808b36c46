/*
 * Contract for a template that exposes an access code and JSON data as two settable strings.
 */
namespace aQ.Domain.Models.Contexts;

public interface IAssignmentTemplate 
{
    public string AccessCode { get; set; }

    public string JsonData { get; set; }
}

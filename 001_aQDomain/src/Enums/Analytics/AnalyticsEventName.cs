/*
 * Holds analytics event names as snake_case strings in static get-only properties, set once, so
 * callers share one spelling for each event.
 */
using System.Diagnostics.CodeAnalysis;

namespace aQ.Domain.Enums.Analytics;

[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Snake case ensures compliance to Matomo event naming convention.")]
public class AnalyticsEventName
{
    public static string AuthoringItembankAddItemSuccess { get; } = "authoring_itembank_additem_success";
    
    public static string ResultsAdvancedReportsGenerateSuccess { get; } = "results_advanced_reports_generate_success";
    
    public static string AuthoringAssignmentsAddSuccess { get; } = "authoring_assignments_add_success";
}

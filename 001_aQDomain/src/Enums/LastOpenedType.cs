/*
 * Kinds of entity recorded as last opened, with explicit numbers from 1 to 23 and no gaps, so each
 * number in that range maps to exactly one kind and 0 maps to none.
 */
namespace aQ.Domain.Enums;

public enum LastOpenedType
{
    Item = 1,
    Schedule = 2,
    AdvancedReport = 3,
    Scenario = 4,
    ContentReviewTask = 5,
    ItemDevelopmentReport = 6,
    User = 7,
    Group = 8,
    Role = 9,
    AssignmentTemplate = 10,
    MetaDataKeyLibrary = 11,
    Theme = 12,
    Campaign = 13,
    Certificate = 14,
    Assignment = 15,
    Grading = 16,
    AssignmentReport = 17,
    Analysis = 18,
    Monitoring = 19,
    UserReport = 20,
    ScormAssignment = 21,
    GradingTask = 22,
    GradingSubTask = 23
}

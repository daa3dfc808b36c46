/*
 * Ways a package session can arise, numbered 1 to 14; no member has value 0.
 */
namespace aQ.Domain.Enums;

public enum PackageSessionType
{
    Default = 1,
    GuidedChatApp = 2,
    Sso = 3,
    LoginCredentials = 4,
    BackofficeAssessment = 5,
    BackofficeSchedule = 6,
    BackofficePreview = 7,
    PlayerPackageAccessCode = 8,
    Mobile = 9,
    ExportWithAccessCodes = 10,
    FromPlayer = 11,
    Edumail = 12,
    AccessCode = 13,
    Lti = 14
}

using System;
using aQ.Domain.Enums;
using aQ.Domain.Models.Sessions;

namespace aQ.Domain.Models.Lms;

/// <summary>
/// Ties a package session to an LMS and tracks when results are due and when they were sent.
/// </summary>
public class LmsSession
{
    public int PackageSessionId { get; set; }

    /// <summary>
    /// this column will contain the LmsSource and also the type of answer defining the evaluation
    ///  > LTI and LTI 1.3 Evaluation / LTI 1.3 Attempt
    ///  > AFAS => CourseOutcome / Free_Horizontal_1
    ///  > Cornerstone Evaluation[some string] / LO_Complete
    ///  > Generic => tbd
    /// </summary>
    public LmsType Lms { get; set; }
    /// <summary>
    /// Serialized details whose shape depends on Lms, for example LTISessionDetails or
    /// AFASSessionDetails.
    /// </summary>
    public string JsonDetails { get; set; }

    /// <summary>
    /// Null until results have been sent; SendResultsToLmsOn holds the planned send time.
    /// </summary>
    public DateTimeOffset? ResultsSentToLmsOn { get; set; }
    public DateTimeOffset? SendResultsToLmsOn { get; set; }

    public virtual PackageSessions PackageSession { get; set; }
    public virtual LmsTypeObject LmsObject { get; set; }
}

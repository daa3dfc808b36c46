/*
 * Records that a tree was published to an LMS: which LMS, which user added it and when. The
 * LMS-specific details are kept as a single JSON string.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Tree;
using System;

namespace aQ.Domain.Models.Lms;

public class LmsPublication
{
    public int TreeId { get; set; }
    public LmsType Lms { get; set; }
    public int AddedByUserId { get; set; }
    public DateTimeOffset AddedOn { get; set; }
    public string JsonDetails { get; set; }

    // Navigation properties
    public virtual Tree.Tree Tree { get; set; }
    public virtual LmsTypeObject LmsObject { get; set; }
    public virtual User AddedByUser { get; set; }
}

/*
 * A named certificate template for one language that points at a template file. It tracks its
 * creator and modifier and lists the certificates built from it.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using System.Collections;
using System.Collections.Generic;

namespace aQ.Domain.Models.Certification;

public partial class Template
{
    public int TemplateId { get; set; }

    public string Name { get; set; }

    public int CreatedBy { get; set; }

    public DateTimeOffset CreatedOn { get; set; }

    public int ModifiedBy { get; set; }

    public DateTimeOffset ModifiedOn { get; set; }

    /// <summary>
    /// A plain flag; nothing here stops several templates being marked default.
    /// </summary>
    public bool IsDefault { get; set; }

    public string TemplateFileName { get; set; }

    public int LanguageId { get; set; }

    public User CreatedByNavigation { get; set; }

    public Languages Language { get; set; }

    public User ModifiedByNavigation { get; set; }

    public ICollection<Certificate> Certificate { get; set; } = new HashSet<Certificate>();
}

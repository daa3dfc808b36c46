/*
 * Join record linking a certificate to a tree structure by their ids, with references to both.
 */
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Certification;

public partial class CertificatePublication
{
    public int TreeStructureId { get; set; }

    public int CertificateId { get; set; }

    public Certificate Certificate { get; set; }

    public TreeStructure TreeStructure { get; set; }
}

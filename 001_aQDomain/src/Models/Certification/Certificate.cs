/*
 * A named certificate definition in a channel, built on a template, tracking who created, modified
 * and deleted it. Deletion is marked with IsDeleted plus optional DeletedBy and DeletedOn instead
 * of removing the row. The constructor starts its publication and session collections empty.
 */
using System;
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Certification
{
    public class Certificate : ChannelEntity
    {
        public Certificate()
        {
            CertificatePublication = new HashSet<CertificatePublication>();
            CertificateSession = new HashSet<CertificateSession>();
        }

        public int CertificateId { get; set; }
        public string Name { get; set; }
        public int TemplateId { get; set; }
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        /// <summary>
        /// IsDeleted, DeletedBy and DeletedOn are separate properties, and nothing in this class
        /// sets them together.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? DeletedBy { get; set; }
        public DateTimeOffset? DeletedOn { get; set; }

        public User CreatedByNavigation { get; set; }
        public User DeletedByNavigation { get; set; }
        public User ModifiedByNavigation { get; set; }
        public Template Template { get; set; }
        public ICollection<CertificatePublication> CertificatePublication { get; set; }
        public ICollection<CertificateSession> CertificateSession { get; set; }
    }
}

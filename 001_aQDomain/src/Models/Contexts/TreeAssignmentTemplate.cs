/*
 * A tree-level copy of an assignment template. It keeps its own JSON settings, a link to the
 * template it came from and an IsOverridden flag. ResetJsonData replaces the JSON and clears the
 * flag. SetJsonDataOverridden recomputes the flag by comparing this copy's JSON with a base JSON
 * after both pass through AssignmentTemplateData.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using MinoDex.Model.Context;
using aQ.Domain.Models.Tree;
using aQ.Domain.Models.Sessions;

namespace aQ.Domain.Models.Contexts
{
    public class TreeAssignmentTemplate : ChannelEntity, IAssignmentTemplate
    {
        public TreeAssignmentTemplate()
        {
            PackageSessions = new HashSet<PackageSessions>();
            TreeContext = new HashSet<TreeContext>();
        }

        public int TreeAssignmentTemplateId { get; set; }
        public string AccessCode { get; set; }
        public int OriginalAssignmentTemplateId { get; set; }
        public bool IsOverridden { get; set; }
        public string JsonData { get; set; }
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }

        public virtual User CreatedByNavigation { get; set; }
        public virtual User ModifiedByNavigation { get; set; }
        public virtual AssignmentTemplate OriginalAssignmentTemplate { get; set; }
        public ICollection<PackageSessions> PackageSessions { get; set; }
        public ICollection<TreeContext> TreeContext { get; set; }

        /// <summary>
        /// Round-trips the input through AssignmentTemplateData, so the stored string takes that
        /// model's shape and layout. With default Newtonsoft settings, fields the model lacks are
        /// dropped.
        /// </summary>
        public void ResetJsonData(string newJsonData)
        {
            var newData = JsonConvert.DeserializeObject<AssignmentTemplateData>(newJsonData);
            JsonData = JsonConvert.SerializeObject(newData);
            IsOverridden = false;
        }

        /**
        *   Determines whether the template is overridden or not
        *   based on all properties present in the AssignmentTemplateData model
        *   except for the translation of the messages "PASSED" and "FAILED" inside resources
        *   (translation included in exports and for default templates).
        */
        public bool IsJsonDataOverridden(string baseJsonData)
        {
            AssignmentTemplateData myData = JsonConvert.DeserializeObject<AssignmentTemplateData>(JsonData);
            AssignmentTemplateData outerData = JsonConvert.DeserializeObject<AssignmentTemplateData>(baseJsonData);

            // Both JSON strings must be valid, and both Resources lists must be non-null after
            // deserializing, or RemoveAll throws.
            outerData.Resources.RemoveAll(r => r.Key == "message.passed" || r.Key == "message.failed");
            myData.Resources.RemoveAll(r => r.Key == "message.passed" || r.Key == "message.failed");

            // The comparison is on re-serialized text, so the original formatting does not matter.
            // Example: base and own JSON that differ only in whitespace or key order produce
            // identical strings and give false.
            var myDataSerialized = JsonConvert.SerializeObject(myData);
            var baseDataSerialized = JsonConvert.SerializeObject(outerData);

            return (!myDataSerialized.Equals(baseDataSerialized));
        }

        /// <summary>
        /// Call after JsonData or the base template changes, so IsOverridden reflects the current
        /// comparison.
        /// </summary>
        public void SetJsonDataOverridden(string baseJsonData)
        {
            IsOverridden = IsJsonDataOverridden(baseJsonData);
        }
    }
}

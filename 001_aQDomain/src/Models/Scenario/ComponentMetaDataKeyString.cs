/*
 * Stores a component's string value for a string metadata key id. Only the component has a
 * navigation.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Scenario
{


    public class ComponentMetaDataKeyString
    {

        public int MetaDataKeyStringId { get; set; }
        public int ComponentId { get; set; }
        public string Value { get; set; }

        public Component Component { get; set; }

    }

}

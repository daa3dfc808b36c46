/*
 * Stores a component's bool value for a boolean metadata key id. Only the component has a
 * navigation.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Scenario
{
    public class ComponentMetaDataKeyBoolean
    {
        public int MetaDataKeyBooleanId { get; set; }
        public int ComponentId { get; set; }
        public bool Value { get; set; }

        public Component Component { get; set; }

    }

}

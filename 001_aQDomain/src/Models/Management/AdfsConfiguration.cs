/*
 * Holds WtRealm and federation metadata settings as an IExternalProviderConfiguration; ToString
 * renders all three values as one bracketed name=value list.
 */
namespace aQ.Domain.Models.Management
{
    public class AdfsConfiguration : IExternalProviderConfiguration
    {
        public string WtRealm { get; set; }
        public string FederationMetaData { get; set; }
        public string FederationMetaDataType { get; set; }

        public override string ToString()
        {
            return $"[WtRealm={WtRealm}, FederationMetaData={FederationMetaData}, FederationMetaDataType={FederationMetaDataType}]";
        }

        public AdfsConfiguration() : base()
        {
        }
    }
}

/*
 * Source of federation metadata, with Url as 0 and File as 1.
 */
namespace aQ.Domain.Models.Management;

public enum FederationMetaDataType
{
    Url,
    File
}

/*
 * Item development report kinds: metadata (1) or item type (2).
 */
namespace aQ.Domain.Enums;

public enum ItemDevelopmentReportType
{
    MetadataReport = 1,
    ItemTypeReport = 2
}

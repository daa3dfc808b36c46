/*
 * A named balance chart with its content in Data, a content item type id, an optional channel id
 * and a deprecated flag.
 */
namespace aQ.Domain.Models.Economatic;

public class BalanceCharts
{
    public int BalanceChartId { get; set; }

    public string Data { get; set; }

    public string Name { get; set; }

    public int ContentItemTypeId { get; set; }

    public bool Deprecated { get; set; }

    public int? ChannelId { get; set; }
}

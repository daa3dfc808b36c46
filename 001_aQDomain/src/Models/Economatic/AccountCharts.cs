/*
 * A named account chart whose content lives in the Data string, with default and deleted flags and
 * a set of channel security links.
 */
using aQ.Domain.Models.Security;
using System.Collections.Generic;

namespace aQ.Domain.Models.Economatic;

public class AccountCharts
{
    public AccountCharts()
    {
        // Starts the security set empty, so links can be added without a null check.
        ChannelAccountChartSecurity = new HashSet<ChannelAccountChartSecurity>();
    }

    public int AccountChartId { get; set; }

    public string Data { get; set; }

    public string Name { get; set; }

    public bool IsDefault { get; set; }

    public bool IsDeleted { get; set; }

    public virtual ICollection<ChannelAccountChartSecurity> ChannelAccountChartSecurity { get; set; }
}

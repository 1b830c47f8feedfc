/*
 * Holds device search inputs for server-side paging. Filter returns items as given, and IsNull
 * tells whether any search criterion is set.
 */
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Models.Filters;

/// <summary>
/// Filter for Device using server side pagination
/// </summary>
public class DeviceFilter : BaseFilter<Device>
{
    public DeviceFilter()
    {
        Status = null;
        LastUpdateStart = null;
        LastUpdateEnd = null;
        SubStatus = null;
        SerialNumber = null;
        City = null;
        RowsPerPage = 10;
        Token = null;
        IsSerialAscOrder = true;
    }

    public string City { get; set; }

    public bool IsSerialAscOrder { get; set; }

    public DateTime? LastUpdateEnd { get; set; }

    public DateTime? LastUpdateStart { get; set; }

    public string SerialNumber { get; set; }

    public DeviceStatus? Status { get; set; }

    public DegradedStatus? SubStatus { get; set; }

    public string Token { get; set; }
    /// <summary>
    /// The constructor does not set this, so it starts null, which IsNull treats as unset.
    /// </summary>
    public string ZipCode { get; set; }

    public override IEnumerable<Device> Filter(IEnumerable<Device> items)
    {
        return items;
    }

    public override bool IsNull()
    {
        // Token and IsSerialAscOrder are ignored here. For example, a filter with only Token set
        // still reports null, while City set to "x" makes it non-null.
        return string.IsNullOrEmpty(SerialNumber) && string.IsNullOrEmpty(City) && string.IsNullOrEmpty(ZipCode) && Status == null &&
               SubStatus == null &&
               LastUpdateStart == null &&
               LastUpdateEnd == null;
    }
}

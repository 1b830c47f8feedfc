/*
 * Holds the inputs for a device-activity query. Filter passes items through unchanged, so the
 * inputs matter only to code that reads them, while IsNull reports whether any criterion is set.
 */
using Torrinix.Actors.Devices.Selmelix.Activities;

namespace Torrinix.AdminPortal.Models.Filters;

/// <summary>
/// filter for the different filter inputs for device activities paging
/// </summary>
public class DeviceActivityFilter : BaseFilter<DeviceActivity>
{
    public DeviceActivityFilter()
    {
        RowsPerPage = 10;
        Title = null;
        FromDate = null;
        ToDate = null;
        Token = null;
        DateOrder = true;
        CreatedBy = null;
        CreatedOn = null;
        SelmelixActivityLogCategory = null;
    }

    public string? CreatedBy { get; set; }

    public long? CreatedOn { get; set; }

    public bool? DateOrder { get; set; }

    public SelmelixActivityLogCategory? SelmelixActivityLogCategory { get; set; }

    public DateTimeOffset? FromDate { get; set; }

    /// <summary>
    /// This hides the base RowsPerPage, so code holding a BaseFilter reference reads and writes the
    /// base property instead of this one.
    /// </summary>
    public new int RowsPerPage { get; set; }

    public DateTimeOffset? ToDate { get; set; }

    public string? Title { get; set; }

    public string? Token { get; set; }

    public override IEnumerable<DeviceActivity> Filter(IEnumerable<DeviceActivity> items)
    {
        return items;
    }

    /// <summary>
    /// Token and DateOrder are not checked, so a filter with only those set still counts as null.
    /// Empty strings count as unset.
    /// </summary>
    public override bool IsNull()
    {
        return !CreatedOn.HasValue &&
               string.IsNullOrEmpty(CreatedBy) &&
               !FromDate.HasValue &&
               !ToDate.HasValue &&
               !SelmelixActivityLogCategory.HasValue &&
               string.IsNullOrEmpty(Title);
    }
}

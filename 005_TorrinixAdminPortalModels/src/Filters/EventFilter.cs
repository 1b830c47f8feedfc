/*
 * Holds event query inputs for paging. Filter returns items unchanged, so only IsNull acts on the
 * inputs.
 */
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Models.Filters;

/// <summary>
/// Model class for the different filter inputs for event paging
/// </summary>
public class EventFilter : BaseFilter<DeviceEvent>
{
    public EventFilter()
    {
        Codes = null;
        Source = null;
        Type = null;
        StartDate = null;
        EndDate = null;
        Token = null;
        IsDateDescOrder = true;
    }

    public IEnumerable<string> Codes { get; set; }

    public DateTimeOffset? EndDate { get; set; }

    public bool? IsDateDescOrder { get; set; }

    public Subsystem? Source { get; set; }

    public DateTimeOffset? StartDate { get; set; }

    public string Token { get; set; }

    public SeverityType? Type { get; set; }

    public override IEnumerable<DeviceEvent> Filter(IEnumerable<DeviceEvent> items)
    {
        return items;
    }

    public override bool IsNull()
    {
        // An empty Codes sequence counts as unset, the same as null. Token and IsDateDescOrder are
        // not considered. Any() enumerates Codes, so a lazy sequence is run here.
        return (Codes is null || !Codes.Any()) &&
               Source == null &&
               Type == null &&
               StartDate == null &&
               EndDate == null;
    }
}

/*
 * Shows a device's scheduled controls on a chart whose window starts at the current UTC hour. On
 * initialization it loads the controls for the device and window, records the ongoing one, then
 * maps each control id to a color. Non-default ids cycle through a five-color palette, and the
 * default control gets a fixed color. The window's hour count sets both the end time and the
 * per-hour width.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints;

[Authorize]
public partial class ControlsChart : SelmelixComponent
{
    private const string DefaultColor = "#0475B9";
    private const double Ratio = 0.997;
    private readonly List<string> colorsNotDefault = ["#82E4FF", "#0FAEE0", "#0F7CE0", "#034D83", "#012D46"];
    private readonly Dictionary<string, string> controlColorByName = new();
    /// <summary>
    /// Truncated to the top of the current UTC hour, so 14:37 becomes 14:00.
    /// </summary>
    private readonly DateTime startTimeUtc = new(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, DateTime.UtcNow.Hour, 0, 0, DateTimeKind.Utc);

    private List<Control> controls = [];
    private string ongoingControlId = string.Empty;
    private TimeWindowEnum timeWindow = TimeWindowEnum.WholeDay;
    [Parameter] public Guid DeviceId { get; set; } = Guid.Empty;

    [Parameter] public string TimeZone { get; set; } = "America/Toronto";

    [Parameter] public bool IsOnline { get; set; }

    /// <summary>
    /// The enum's numeric value is read as a number of hours.
    /// </summary>
    private DateTime EndTimeUtc => startTimeUtc.AddHours((int)timeWindow);

    private DateTime StartTimeDeviceLocal => TimeZoneInfo.ConvertTimeFromUtc(startTimeUtc, TimeZone.GetTimeZoneInfoByTimeZone());
    /// <summary>
    /// For a 24-hour window this is 0.997 / 24 ≈ 0.0415, formatted as roughly 4.15%.
    /// </summary>
    private string WidthAvg => (Ratio / (int)timeWindow).ToString("P2");

    [Inject] protected IDeviceService DeviceService { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        controls = await DeviceService.GetScheduledControlsAsync(DeviceId, timeWindow);
        // Holds the first ongoing control's id, or an empty string when none is ongoing.
        ongoingControlId = controls.Find(x => x.IsOngoing)?.Id ?? string.Empty;
        SetControlColor();
    }

    private void SetControlColor()
    {
        controlColorByName.Clear();
        // We need to reinitialize the colors every time we load the data and not just once on initialization
        var nonDefaultControls = controls.Where(x => !x.IsDefault).Select(x => x.Id).ToHashSet().ToList();
        // A sixth distinct id wraps to the first color, since 5 % 5 = 0.
        for (var i = 0; i < nonDefaultControls.Count; i++)
            controlColorByName[nonDefaultControls[i]] = colorsNotDefault[i % colorsNotDefault.Count];
        var defaultControlName = controls.Find(x => x.IsDefault)?.Id;
        // Assigned last, so the default control's color is not overwritten by the palette.
        if (defaultControlName is not null) controlColorByName[defaultControlName] = DefaultColor;
    }
}

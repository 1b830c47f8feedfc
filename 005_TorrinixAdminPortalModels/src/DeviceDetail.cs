using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class DeviceDetail
{
    /// <summary>
    /// Model defaults to Ara_360, so a new instance reports the digital twin label until a caller
    /// sets another model.
    /// </summary>
    public DeviceDetail()
    {
        //set device model as Ara_360 by default.
        Model = DeviceModel.Ara;
    }

    /// <summary>
    /// Gets or sets the active alarms.
    /// </summary>
    /// <value>
    /// The active alarms.
    /// </value>
    public List<ActiveAlarm> ActiveAlarms { get; set; } = new List<ActiveAlarm>();

    /// <summary>
    /// Gets or sets the boot time days.
    /// </summary>
    /// <value>
    /// The boot time days.
    /// </value>
    public string? BootTimeDays { get; set; }

    /// <summary>
    /// Gets or sets the boot time hours.
    /// </summary>
    /// <value>
    /// The boot time hours.
    /// </value>
    public string? BootTimeHours { get; set; }

    /// <summary>
    /// Gets or sets the boot time minutes.
    /// </summary>
    /// <value>
    /// The boot time minutes.
    /// </value>
    public string? BootTimeMinutes { get; set; }

    private const string AraDigitalTwin = "Ara Digital Twin";

    /// <summary>
    /// Ara_360 is shown under the AraDigitalTwin label; every other model shows its enum name.
    /// </summary>
    public string SelmelixModel => Model == DeviceModel.Ara ? AraDigitalTwin : Model.ToString();

    public IFirmwareDefinition? Firmware { get; init; }

    public DateTime? LastHeartBeat { get; set; }

    /// <summary>
    /// Null while no heartbeat is recorded; the format string goes to GetDateTimeFormatted
    /// unchanged.
    /// </summary>
    public string? LastHeartBeatStr => LastHeartBeat?.GetDateTimeFormatted("ddd, MMM dnn yyyy");

    public string? Location { get; set; }

    public DeviceModel Model { get; set; }

    /// <summary>
    /// Gets or sets the serial number.
    /// </summary>
    /// <value>
    /// The serial number.
    /// </value>
    public string SerialNumber { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the status color.
    /// </summary>
    /// <value>
    /// The status color.
    /// </value>
    public string StatusColor { get; set; }

    public string SubStatus { get; set; }

    public string Status { get; set; } = string.Empty;

    /// <summary>
    /// Used when no time zone is set; the value is an IANA zone id, not a Windows one.
    /// </summary>
    public string TimeZone { get; set; } = "America/Toronto";
    /// <summary>
    /// Both AC and DC keys exist from construction, so a lookup by either type finds an empty
    /// meter value instead of throwing on a missing key.
    /// </summary>
    public Dictionary<TransactionType, DeviceMeterValue> LatestMeterValueOfTransaction { get; set; } = new()
    {
        {
            TransactionType.AC, new DeviceMeterValue()
        },
        {
            TransactionType.DC, new DeviceMeterValue()
        }
    };
}

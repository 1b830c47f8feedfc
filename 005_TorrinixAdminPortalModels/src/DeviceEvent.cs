using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class DeviceEvent
{
    /// <summary>
    /// Gets or sets a value indicating whether [cleared].
    /// </summary>
    /// <value>
    /// <c>true</c> if [cleared]; otherwise, <c>false</c>.
    /// </value>
    public bool Cleared { get; set; }

    /// <summary>
    /// Gets or sets the code.
    /// </summary>
    /// <value>
    /// The code.
    /// </value>
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Gets the date.
    /// </summary>
    /// <value>
    /// The date.
    /// </value>
    public string Date => Timestamp.GetDateTimeFormatted("d MMM yyyy");

    /// <summary>
    /// Gets the date time.
    /// </summary>
    /// <value>
    /// The date time.
    /// </value>
    public string DateTime => Timestamp.GetDateTimeFormatted("h:mm tt");

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the full description.
    /// </summary>
    /// <value>
    /// The full description.
    /// </value>
    public string FullDescription { get; set; }

    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <value>
    /// The identifier.
    /// </value>
    public string ID { get; set; }

    /// <summary>
    /// Gets or sets the source.
    /// </summary>
    /// <value>
    /// The source.
    /// </value>
    public string Source { get; set; }

    /// <summary>
    /// Gets or sets the status.
    /// </summary>
    /// <value>
    /// The status.
    /// </value>
    public string Status { get; set; }

    /// <summary>
    /// Gets or sets the timestamp.
    /// </summary>
    /// <value>
    /// The timestamp.
    /// </value>
    public DateTimeOffset Timestamp { get; set; }

    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    /// <value>
    /// The type.
    /// </value>
    public SeverityType Type { get; set; }

    /// <summary>
    /// Gets or sets the type of the trigger.
    /// </summary>
    /// <value>
    /// The type of the trigger.
    /// </value>
    public EventTrigger TriggerType { get; set; }
}

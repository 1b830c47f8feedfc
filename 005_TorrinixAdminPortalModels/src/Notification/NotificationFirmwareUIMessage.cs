/*
 * Firmware notification carrying name, version and status text. The constructor starts all three
 * as empty strings, after the base constructor has set ActorName.
 */
namespace Torrinix.AdminPortal.Models.Notification;

public class NotificationFirmwareUIMessage : NotificationUIMessage
{
    public NotificationFirmwareUIMessage()
    {
        FirmwareName = string.Empty;
        FirmwareVersion = string.Empty;
        FirmwareStatus = string.Empty;
    }

    public string FirmwareName { get; set; }

    public string FirmwareStatus { get; set; }
    public string FirmwareVersion { get; set; }
}

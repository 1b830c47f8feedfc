/*
 * Support notification carrying the counts of updated and not updated devices.
 */
namespace Torrinix.AdminPortal.Models.Notification;

public class NotificationSupportUIMessage : NotificationUIMessage
{
    public int NumberOfDevicesNotUpdated { get; set; }

    public int NumberOfDevicesUpdated { get; set; }
}

/*
 * Firmware subscription keyed by device Guid, with the serial number used as ActorName, so
 * equality follows the device. FirmwareStatusResult starts at the enum default.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.AdminPortal.Models.Notification;

public class SubscriptionInfoFirmware : SubscriptionInfo
{
    public SubscriptionInfoFirmware(IFirmwareInfo firmwareInfo, Guid deviceGuid, string serialNumber) : base(deviceGuid, serialNumber)
    {
        FirmwareInfo = firmwareInfo;
    }

    public IFirmwareInfo FirmwareInfo { get; set; }

    public FirmwareStatus FirmwareStatusResult { get; set; }
}

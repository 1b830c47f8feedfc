/*
 * Boot reasons sent in ISelmelixBootRequest; the ten members take implicit values 0 to 9 in
 * declaration order.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

[JsonStringEnum]
public enum SelmelixBootReason
{
    ApplicationReset,
    FirmwareUpdate,
    LocalReset,
    PowerUp,
    RemoteReset,
    ScheduledReset,
    Triggered,
    Unknown,
    Watchdog,
    Blackout
}

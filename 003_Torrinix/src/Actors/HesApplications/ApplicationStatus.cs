/*
 * Lifecycle states of an application, from pending through installing and uninstalling to failures
 * and device-side steps. Values are implicit, so Unknown is 0 and inserting a member renumbers
 * every member after it.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum ApplicationStatus
{
    Unknown,
    PendingInstall,
    Installing,
    Installed,
    InstallFailed,
    PendingUninstall,
    Uninstalling,
    Uninstalled,
    UninstallFailed,
    Suspended,
    Configured,
    Pending,
    DeviceSuspended,
    DeviceUninstallationProcessing,
    SendInstallationToDevices,
    WaitingDeploymentReports
}

/*
 * Firmware states reported in IFirmwareStatusNotificationRequest, covering download, signature and
 * certificate checks, installation, publishing and bootloader outcomes.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum]
public enum FirmwareStatus
{
    /// <summary>
    /// Values are implicit and follow declaration order, so inserting a member shifts the number of
    /// every later one.
    /// </summary>
    CertificateVerified,
    Downloaded,
    DownloadFailed,
    Downloading,
    DownloadScheduled,
    DownloadPaused,
    Idle,
    InstallationFailed,
    InstallationRejected,
    Installing,
    Installed,
    InstallRebooting,
    InstallScheduled,
    InstallVerificationFailed,
    InvalidSignature,
    InvalidCertificate,
    RevokedCertificate,
    PublishFailed,
    SignatureVerified,
    PendingInstallation,
    PartiallyInstalled,
    Accepted,
    Available,
    BootloaderUpToDate,
    ProcessFailed
}

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using System;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface ISelmelixFirmwareStatusNotificationRequest : IGraphSerializable
{
    /// <summary>
    ///     This contains the firmware version of the charger which is currently running on the charger.<br/>
    ///     For scenarios where multiple firmware images are running on separate non-atomic components, this field will
    ///     contain the version that identifies the mixture of all individual images running on the device or if that is not
    ///     available a version (the major and minor numbers) that safely identifies all the images running.<br/>
    ///     Deprecated. Use <see cref="FirmwareVersions"/> instead.
    /// </summary>
    string FirmwareVersion { get; }

    /// <summary>
    ///     These specify the firmware version(s) of the selected components for this update.<br/>
    ///     This version only references the components as mentioned in the field <see cref="FirmwareVersions"/>. The firmware
    ///     version of the other (not mentioned in <see cref="FirmwareVersions"/>) components can still be used.
    /// </summary>
    IReadOnlyList<IFirmwareVersion> FirmwareVersions { get; }

    /// <summary>
    ///     Date the firmware is successfully installed on the charger
    /// </summary>
    DateTimeOffset? InstallDateTime { get; }

    /// <summary>
    ///     Progress of the download of the available firmware.<br/>
    ///     Value between 0.0 and 100.0, inclusive.
    /// </summary>
    decimal? Progress { get; }

    /// <summary>
    ///     The request id that was provided in the UpdateFirmware.req that started this firmware update.
    /// </summary>
    long RequestId { get; }

    /// <summary>
    ///     Result of the DownloadFirmware.req
    /// </summary>
    FirmwareStatus Status { get; }
}

/*
 * Firmware description for IUpdateFirmwareRequest: a Location, a required RetrieveDateTime, an
 * optional InstallDateTime, a Signature and a SigningCertificate.
 */
using System;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public partial interface IFirmware : IGraphSerializable
{
    DateTimeOffset? InstallDateTime { get; }
    string Location { get; }
    DateTimeOffset RetrieveDateTime { get; }
    string Signature { get; }
    string SigningCertificate { get; }
}

/*
 * Reply to a firmware update request, carrying an UpdateFirmwareStatus.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IUpdateFirmwareResponse : IGraphSerializable
{
    UpdateFirmwareStatus Status { get; }
}

/*
 * Firmware update request: an IFirmware, a RequestId, and optional long retry settings.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IUpdateFirmwareRequest : IGraphSerializable
{
    IFirmware Firmware { get; }
    long RequestId { get; }
    long? Retries { get; }
    long? RetryInterval { get; }
}

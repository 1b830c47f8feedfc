using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="SetVariablesRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetVariablesRequestMessage : IDeviceRequestMessage<ISetVariablesRequest>
{
}

using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="GetVariablesRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetVariablesRequestMessage : IDeviceRequestMessage<IGetVariablesRequest>
{
}

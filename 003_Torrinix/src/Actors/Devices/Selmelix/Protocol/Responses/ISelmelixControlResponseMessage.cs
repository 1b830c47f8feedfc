using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixControlResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixControlResponseMessage : IResponseMessage<IControlStatusResponse>
{
}

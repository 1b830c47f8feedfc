using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixControlStatusResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixControlStatusResponseMessage : IResponseMessage<IControlStatusResponse>
{
}

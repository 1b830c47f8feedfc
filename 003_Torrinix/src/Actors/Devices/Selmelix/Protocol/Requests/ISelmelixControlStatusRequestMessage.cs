using Torrinix.Actors.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixControlStatusRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixControlStatusRequestMessage : IGrainRequestMessage<IControlStatusRequest>
{
}

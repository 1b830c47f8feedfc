using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixStopTransactionRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStopTransactionRequestMessage : IDeviceRequestMessage<ISelmelixStopTransactionRequest>
{
}

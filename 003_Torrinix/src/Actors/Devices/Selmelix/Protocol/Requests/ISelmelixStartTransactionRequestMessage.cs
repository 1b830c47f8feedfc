using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixStartTransactionRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStartTransactionRequestMessage : IDeviceRequestMessage<ISelmelixStartTransactionRequest>
{
}

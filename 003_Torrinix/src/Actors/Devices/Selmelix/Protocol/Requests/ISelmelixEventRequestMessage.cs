using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixEventRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixEventRequestMessage : IGrainRequestMessage<ISelmelixEventRequest>
{
}

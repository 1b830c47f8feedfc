using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixDataUriRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixDataUriRequestMessage : IGrainRequestMessage<ISelmelixDataUriRequest>
{
}

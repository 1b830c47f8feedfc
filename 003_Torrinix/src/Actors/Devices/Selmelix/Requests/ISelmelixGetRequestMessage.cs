namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixGetRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGetRequestMessage : IRequestMessage<ISelmelixGetRequest>
{
}

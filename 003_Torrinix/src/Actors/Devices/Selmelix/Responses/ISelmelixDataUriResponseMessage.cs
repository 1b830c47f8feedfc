namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="SelmelixDataUriResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixDataUriResponseMessage : IResponseMessage<ISelmelixDataUriResponse>
{
}

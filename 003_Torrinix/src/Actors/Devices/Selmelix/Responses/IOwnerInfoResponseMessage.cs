namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="OwnerInfoResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IOwnerInfoResponseMessage : IResponseMessage<IOwnerInfoResponse>
{
}

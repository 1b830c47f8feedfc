namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="BlobLocationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IBlobLocationResponseMessage : IResponseMessage<IBlobLocationResponse>
{
}

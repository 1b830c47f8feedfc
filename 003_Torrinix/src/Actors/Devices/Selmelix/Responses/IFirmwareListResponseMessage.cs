namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="FirmwareListResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IFirmwareListResponseMessage : IResponseMessage<IFirmwareListResponse>
{
}

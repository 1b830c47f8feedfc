namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="FirmwareUploadRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IFirmwareUploadRequestMessage : IRequestMessage
{
}

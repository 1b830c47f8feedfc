namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="FirmwareListRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IFirmwareListRequestMessage : IRequestMessage<IFirmwareListRequest>
{
}

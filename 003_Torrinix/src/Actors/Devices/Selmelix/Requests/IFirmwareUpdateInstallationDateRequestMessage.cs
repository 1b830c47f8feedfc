using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="FirmwareUpdateInstallationDateRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IFirmwareUpdateInstallationDateRequestMessage : IGrainRequestMessage<IFirmwareUpdateInstallationDateRequest>
{
}

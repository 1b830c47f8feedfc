namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="UpdateHesAppInstallationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IUpdateHesAppInstallationRequestMessage : IRequestMessage<IHesAppInstallationUpdateRequest>
{
}

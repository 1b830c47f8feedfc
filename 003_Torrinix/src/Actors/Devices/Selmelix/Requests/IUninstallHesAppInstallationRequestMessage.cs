namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="UninstallHesAppInstallationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IUninstallHesAppInstallationRequestMessage : IRequestMessage<Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest>
{
}

namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="UninstallHesAppInstallationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IUninstallHesAppInstallationResponseMessage : IResponseMessage<Torrinix.Actors.HesApplications.IHesApplicationInstallation>
{
}

using Torrinix.Actors.HesApplications;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="AddHesAppInstallationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddHesAppInstallationResponseMessage : IResponseMessage<IHesApplicationInstallation>
{
}

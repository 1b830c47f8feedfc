using Torrinix.Actors.HesApplications;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddHesAppInstallationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddHesAppInstallationRequestMessage : IRequestMessage<IHesApplicationInstallationDefinition>
{
}

using Torrinix.Actors.HesApplications;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="UpdateHesAppInstallationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IUpdateHesAppInstallationResponseMessage : IResponseMessage<IHesApplicationInstallation>
{
}

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="RemoveHesAppInstallationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IRemoveHesAppInstallationRequestMessage : IRequestMessage<Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest>
{
}

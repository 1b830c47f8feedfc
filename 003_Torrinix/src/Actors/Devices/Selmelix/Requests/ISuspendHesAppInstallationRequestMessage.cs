namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SuspendHesAppInstallationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISuspendHesAppInstallationRequestMessage : IRequestMessage<IHesAppInstallationSuspendRequest>
{
}

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="GetHesAppInstallationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetHesAppInstallationRequestMessage : IRequestMessage
{
}

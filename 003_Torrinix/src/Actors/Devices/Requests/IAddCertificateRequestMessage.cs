using Torrinix.Authentication.Certificates;

namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// The contract of <see cref="AddCertificateRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddCertificateRequestMessage : IRequestMessage<ICertificate>
{
}

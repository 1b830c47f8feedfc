/*
 * Response contract whose result is an ICertificateChainResult from the certificate responses
 * namespace; it has no discriminator attribute.
 */
using Torrinix.Authentication.Certificates.Responses;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Responses/AllocateSigningAuthority")]
public interface IAllocateSigningAuthorityResponseMessage : IResponseMessage<ICertificateChainResult>
{
}

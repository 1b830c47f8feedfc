namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate")]
public interface IGetSigningAuthorityCertificateRequestMessage : IRequestMessage<IGetSigningAuthorityCertificateRequest>
{
}

/*
 * Response contract carrying an IGetSigningAuthorityCertificateResponse, tagged only with a JSON
 * type string.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Responses/GetSigningAuthorityCertificate")]
public interface IGetSigningAuthorityCertificateResponseMessage : IResponseMessage<IGetSigningAuthorityCertificateResponse>
{
}

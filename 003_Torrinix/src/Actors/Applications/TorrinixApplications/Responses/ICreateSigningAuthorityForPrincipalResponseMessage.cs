/*
 * Response contract carrying an ICreateSigningAuthorityForPrincipalResponse, tagged only with a
 * JSON type string.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Responses/CreateSigningAuthorityForPrincipal")]
public interface ICreateSigningAuthorityForPrincipalResponseMessage : IResponseMessage<ICreateSigningAuthorityForPrincipalResponse>
{
}

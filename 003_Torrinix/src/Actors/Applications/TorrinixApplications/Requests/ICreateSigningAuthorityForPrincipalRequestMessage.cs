namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal")]
public interface ICreateSigningAuthorityForPrincipalRequestMessage : IRequestMessage<ICreateSigningAuthorityForPrincipalRequest>
{
}

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority")]
public interface IAddSigningAuthorityRequestMessage : IRequestMessage<IAddSigningAuthorityRequest>
{
}

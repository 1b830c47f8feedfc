namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority")]
public interface IRemoveSigningAuthorityRequestMessage : IRequestMessage<IRemoveSigningAuthorityRequest>
{
}

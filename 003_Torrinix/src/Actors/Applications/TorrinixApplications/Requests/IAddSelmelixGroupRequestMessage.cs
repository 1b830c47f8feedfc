namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup")]
public interface IAddSelmelixGroupRequestMessage : IRequestMessage<IAddSelmelixGroupRequest>
{
}

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive")]
public interface IKeepConnectionAliveRequestMessage : IRequestMessage<IKeepConnectionAliveRequest>
{
}

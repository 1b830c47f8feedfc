namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/GetUsers")]
public interface IGetUsersRequestMessage : IRequestMessage
{
}

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner")]
public interface ISetDeviceOwnerRequestMessage : IRequestMessage<ISetDeviceOwnerRequest>
{
}

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddDevice")]
public interface IAddDeviceRequestMessage : IRequestMessage<IAddDeviceRequest>
{
}

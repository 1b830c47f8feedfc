namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/RemoveHesApplicationVersion")]
public interface IRemoveHesApplicationVersionRequestMessage : IRequestMessage<IRemoveHesApplicationVersionRequest>
{
}

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency")]
public interface IRemoveHesApplicationVersionDependencyRequestMessage : IRequestMessage<IHesApplicationVersionRequest>
{
}

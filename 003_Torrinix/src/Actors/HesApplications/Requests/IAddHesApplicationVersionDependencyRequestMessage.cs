namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/AddHesApplicationVersionDependency")]
public interface IAddHesApplicationVersionDependencyRequestMessage : IRequestMessage<IHesApplicationVersionRequest>
{
}

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/AddHesApplicationVersion")]
public interface IAddHesApplicationVersionRequestMessage : IRequestMessage<IAddHesApplicationVersionRequest>
{
}

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/UpdateHesApplicationVersion")]
public interface IUpdateHesApplicationVersionRequestMessage : IRequestMessage<IAddHesApplicationVersionRequest>
{
}

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/UpdateHesApplication")]
public interface IUpdateHesApplicationRequestMessage : IRequestMessage<IAddHesApplicationRequest>
{
}

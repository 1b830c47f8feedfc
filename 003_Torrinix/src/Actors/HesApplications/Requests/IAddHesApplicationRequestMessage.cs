namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/AddHesApplication")]
public interface IAddHesApplicationRequestMessage : IRequestMessage<IAddHesApplicationRequest>
{
}

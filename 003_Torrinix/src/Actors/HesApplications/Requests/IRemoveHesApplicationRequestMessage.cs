namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/RemoveHesApplication")]
public interface IRemoveHesApplicationRequestMessage : IRequestMessage<IRemoveHesApplicationRequest>
{
}

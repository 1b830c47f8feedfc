using Torrinix.Actors.Requests;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/HesApplication")]
public interface IHesApplicationRequestMessage : IGrainRequestMessage<IHesApplicationRequest>
{
}

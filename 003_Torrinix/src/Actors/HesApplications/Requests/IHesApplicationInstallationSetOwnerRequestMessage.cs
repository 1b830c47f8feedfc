using Torrinix.Actors.Requests;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner")]
public interface IHesApplicationInstallationSetOwnerRequestMessage : IGrainRequestMessage<IHesApplicationInstallationSetOwnerRequest>
{
}

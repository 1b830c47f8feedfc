using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/ClientApplications/Requests/RegisterClientApplication")]
public interface IRegisterClientApplicationRequestMessage : IGrainRequestMessage
{
}

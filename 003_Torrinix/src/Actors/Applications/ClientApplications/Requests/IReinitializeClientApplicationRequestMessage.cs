using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication")]
public interface IReinitializeClientApplicationRequestMessage : IGrainRequestMessage
{
}

/*
 * Declares a grain request message carrying an IHesApplicationInstallationResetRequest, deriving
 * from IGrainRequestMessage rather than from the plain IRequestMessage.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/HesApplicationInstallationReset")]
[AddTypeDiscriminator]
public interface IHesApplicationInstallationResetRequestMessage : IGrainRequestMessage<IHesApplicationInstallationResetRequest>
{
}

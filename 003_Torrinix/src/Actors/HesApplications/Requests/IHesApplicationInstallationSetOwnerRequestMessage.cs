/*
 * Declares a grain request message carrying an IHesApplicationInstallationSetOwnerRequest, built
 * on IGrainRequestMessage instead of the plain request base.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner")]
[AddTypeDiscriminator]
public interface IHesApplicationInstallationSetOwnerRequestMessage : IGrainRequestMessage<IHesApplicationInstallationSetOwnerRequest>
{
}

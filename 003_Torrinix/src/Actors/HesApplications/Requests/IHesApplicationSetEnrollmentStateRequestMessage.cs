/*
 * Declares a grain request message carrying an IHesApplicationSetEnrollmentStateRequest, derived
 * from IGrainRequestMessage rather than IRequestMessage.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/HesApplicationSetEnrollmentState")]
[AddTypeDiscriminator]
public interface IHesApplicationSetEnrollmentStateRequestMessage : IGrainRequestMessage<IHesApplicationSetEnrollmentStateRequest>
{
}

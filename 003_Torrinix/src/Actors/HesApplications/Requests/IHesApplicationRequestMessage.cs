/*
 * Declares a grain request message carrying an IHesApplicationRequest, marked with a JSON type
 * name and a discriminator.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/HesApplication")]
[AddTypeDiscriminator]
public interface IHesApplicationRequestMessage : IGrainRequestMessage<IHesApplicationRequest>
{
}

/*
 * Declares a request message carrying an IAddHesApplicationRequest, marked with a JSON type name
 * and a type discriminator.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/AddHesApplication")]
[AddTypeDiscriminator]
public interface IAddHesApplicationRequestMessage : IRequestMessage<IAddHesApplicationRequest>
{
}

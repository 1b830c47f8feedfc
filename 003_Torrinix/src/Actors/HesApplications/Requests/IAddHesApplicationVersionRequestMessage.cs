/*
 * Declares a request message carrying an IAddHesApplicationVersionRequest, marked with a JSON type
 * name and a type discriminator.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/AddHesApplicationVersion")]
[AddTypeDiscriminator]
public interface IAddHesApplicationVersionRequestMessage : IRequestMessage<IAddHesApplicationVersionRequest>
{
}

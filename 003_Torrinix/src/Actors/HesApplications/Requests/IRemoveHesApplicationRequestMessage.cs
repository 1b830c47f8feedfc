/*
 * Declares a request message carrying an IRemoveHesApplicationRequest, marked with a JSON type
 * name and a discriminator.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/RemoveHesApplication")]
[AddTypeDiscriminator]
public interface IRemoveHesApplicationRequestMessage : IRequestMessage<IRemoveHesApplicationRequest>
{
}

/*
 * Declares a request message carrying an IRemoveHesApplicationVersionRequest, marked with a JSON
 * type name and a discriminator.
 */
namespace Torrinix.Actors.HesApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/HesApplications/Requests/RemoveHesApplicationVersion")]
[AddTypeDiscriminator]
public interface IRemoveHesApplicationVersionRequestMessage : IRequestMessage<IRemoveHesApplicationVersionRequest>
{
}

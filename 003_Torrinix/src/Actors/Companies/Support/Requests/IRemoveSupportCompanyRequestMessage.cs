/*
 * Grain request contract carrying an IRemoveSupportCompanyRequest, marked with a JSON type string
 * and a type discriminator.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Companies.Support.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Companies/Support/Requests/RemoveSupportCompany")]
[AddTypeDiscriminator]
public interface IRemoveSupportCompanyRequestMessage : IGrainRequestMessage<IRemoveSupportCompanyRequest>
{
}

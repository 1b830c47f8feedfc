/*
 * Request contract carrying an ISupportCompanyDevicesUpdatedRequest, marked with a JSON type
 * string and a type discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated")]
[AddTypeDiscriminator]
public interface ISupportCompanyDevicesUpdatedRequestMessage : IRequestMessage<ISupportCompanyDevicesUpdatedRequest>
{
}

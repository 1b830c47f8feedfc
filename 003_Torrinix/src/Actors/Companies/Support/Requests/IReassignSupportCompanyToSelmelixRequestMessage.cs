/*
 * Request contract carrying an IReassignSupportCompanyToSelmelixRequest, marked with a JSON type
 * string and a type discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Companies/Support/Requests/ReassignSupportCompanyToSelmelix")]
[AddTypeDiscriminator]
public interface IReassignSupportCompanyToSelmelixRequestMessage : IRequestMessage<IReassignSupportCompanyToSelmelixRequest>
{
}

/*
 * Request message carrying a site's add-utility-contract request, tagged with a discriminator and
 * a type path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddUtilityContract")]
public interface IAddUtilityContractRequestMessage : IRequestMessage<IAddUtilityContractRequest>
{
}

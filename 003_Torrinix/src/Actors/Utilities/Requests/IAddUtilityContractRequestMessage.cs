/*
 * Utilities-side add-contract message carrying a utility contract definition, separate from the
 * sites message of the same name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Utilities.Contracts;

namespace Torrinix.Actors.Utilities.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Utilities/Requests/AddUtilityContract")]
public interface IAddUtilityContractRequestMessage : IRequestMessage<IUtilityContractDefinition>
{
}

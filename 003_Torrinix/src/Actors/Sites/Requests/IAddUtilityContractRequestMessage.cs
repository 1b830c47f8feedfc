using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddUtilityContract")]
public interface IAddUtilityContractRequestMessage : IRequestMessage<IAddUtilityContractRequest>
{
}

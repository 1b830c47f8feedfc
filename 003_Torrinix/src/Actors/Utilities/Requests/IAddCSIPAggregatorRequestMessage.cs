using Torrinix.Messaging;
using Torrinix.Actors.CSIP;

namespace Torrinix.Actors.Utilities.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Utilities/Requests/AddCSIPAggregator")]
public interface IAddCSIPAggregatorRequestMessage : IRequestMessage<ICSIPAggregatorDefinition>
{
}

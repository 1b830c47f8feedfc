using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.CSIP.Requests;

[JsonImplementationTypeOverride(Type = "Actors/CSIP/Requests/ResetAggregator")]
public interface IResetAggregatorRequestMessage : IGrainRequestMessage<IResetAggregatorRequest>
{
}

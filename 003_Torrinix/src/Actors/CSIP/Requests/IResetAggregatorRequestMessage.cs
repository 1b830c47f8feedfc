/*
 * Grain request contract, not a plain request, carrying an IResetAggregatorRequest with a
 * discriminator and a JSON type string.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.CSIP.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/CSIP/Requests/ResetAggregator")]
public interface IResetAggregatorRequestMessage : IGrainRequestMessage<IResetAggregatorRequest>
{
}

/*
 * Request message carrying a CSIP aggregator definition, tagged with a type discriminator and a
 * fixed type path.
 */
using Torrinix.Messaging;
using Torrinix.Actors.CSIP;

namespace Torrinix.Actors.Utilities.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Utilities/Requests/AddCSIPAggregator")]
public interface IAddCSIPAggregatorRequestMessage : IRequestMessage<ICSIPAggregatorDefinition>
{
}

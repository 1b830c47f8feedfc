/*
 * Abstract base for data transfer requests; GenerateClass names MessageId as the discriminator
 * field and DataTransferTypeAttribute, which subtypes carry, as the tag.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[GenerateClass(IsAbstract = true, DiscriminatorAttribute = typeof(DataTransferTypeAttribute), DiscriminatorField = "MessageId")]
public interface IDataTransferRequest : IGraphSerializable
{
    [IsDiscriminator]
    string MessageId { get; }

    string VendorId { get; }
}

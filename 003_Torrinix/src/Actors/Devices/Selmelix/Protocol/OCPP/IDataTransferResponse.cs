/*
 * Abstract base for data transfer replies, holding only a DataTransferStatus.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[GenerateClass(IsAbstract = true)]
public interface IDataTransferResponse : IGraphSerializable
{
    DataTransferStatus Status { get; }
}

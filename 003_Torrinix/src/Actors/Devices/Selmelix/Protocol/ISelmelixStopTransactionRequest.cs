/*
 * Request to stop a transaction identified by its string TransactionId, recording the
 * ITriggerSource behind it.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface ISelmelixStopTransactionRequest : IGraphSerializable
{
    string TransactionId { get; }

    ITriggerSource TriggerSource { get; }
}

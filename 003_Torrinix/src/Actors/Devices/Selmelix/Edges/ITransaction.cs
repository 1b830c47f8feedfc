/*
 * Declares a transaction interface on IEdgeOut that exposes its definition, plus an enum for idle,
 * charging, discharging or both.
 */
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Extensions;
using Torrinix.Graph.Vertices;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Edges;

/// <summary>
/// Shares its simple name with Protocol.OCPP.ITransaction, so a file importing both namespaces must
/// qualify it.
/// </summary>
[AddTypeDiscriminator]
public interface ITransaction : IEdgeOut
{
    ITransactionDefinition Definition { get; }
}

public enum TransactionChargingState
{
    Idle,
    DischargingOnly,
    ChargingOnly,
    ChargingAndDischarging
}

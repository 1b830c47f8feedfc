/*
 * Historical data request holding only a Type string; Type is not an enum, so this contract
 * restricts no values.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Protocol;

namespace Torrinix.Actors.Devices.Selmelix.HistoricalData;

public interface ISelmelixGetHistoricalDataRequest : IGraphSerializable
{
    string Type { get; }
}

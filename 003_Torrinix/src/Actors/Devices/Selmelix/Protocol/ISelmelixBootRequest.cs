/*
 * Boot message pairing a SelmelixBootReason with an ISelmelixChargingStation describing the
 * station.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface ISelmelixBootRequest : IGraphSerializable
{
    SelmelixBootReason Reason { get; }

    ISelmelixChargingStation ChargingStation { get; }
}

/*
 * One forecast sample: Power is non-nullable, while ChargingState and Soc are nullable and may be
 * absent.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface IForecastDataValue : IGraphSerializable
{
    ChargingState? ChargingState { get; }
    double Power { get; }
    double? Soc { get; }
}

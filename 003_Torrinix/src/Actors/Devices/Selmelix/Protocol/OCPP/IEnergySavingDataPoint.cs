/*
 * Savings for one time span; CO2Saving and EnergySaving are both nullable.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEnergySavingDataPoint : IGraphSerializable
{
    long StartDate { get; }
    long EndDate { get; }

    double? CO2Saving { get; }

    double? EnergySaving { get; }
}

/*
 * Energy values for one time span: a nullable In and Out value for each of six subsystems, plus
 * optional CO2 and energy savings.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IEnergyProductionDataPoint : IGraphSerializable
{
    long StartDate { get; }
    long EndDate { get; }

    double? EssIn { get; }
    double? EssOut { get; }

    double? EvAcIn { get; }
    double? EvAcOut { get; }

    double? EvDcIn { get; }
    double? EvDcOut { get; }

    double? GridIn { get; }
    double? GridOut { get; }

    double? HomeIn { get; }
    double? HomeOut { get; }

    double? PvIn { get; }
    double? PvOut { get; }

    /// <summary>
    /// These two repeat fields of IEnergySavingDataPoint, but neither interface inherits from the
    /// other.
    /// </summary>
    double? CO2Saving { get; }

    double? EnergySaving { get; }
}

/*
 * Energy production table row: in and out amounts for Ess, EvAc, EvDc, grid, home and PV plus CO2
 * and energy savings. Nullable types let a missing value stay distinct from zero.
 */
using Azure.Data.Tables;

namespace Torrinix.Common.Services.SelmelixAnalysis.Tables;

public interface IEnergyProductionTableEntity : ITableEntity
{
    double? EssIn { get; set; }

    double? EssOut { get; set; }

    double? EvAcIn { get; set; }

    double? EvAcOut { get; set; }

    double? EvDcIn { get; set; }

    double? EvDcOut { get; set; }

    double? GridIn { get; set; }

    double? GridOut { get; set; }

    double? HomeIn { get; set; }

    double? HomeOut { get; set; }

    double? PvIn { get; set; }

    double? PvOut { get; set; }

    double? CO2Saving { get; set; }

    double? EnergySaving { get; set; }
}

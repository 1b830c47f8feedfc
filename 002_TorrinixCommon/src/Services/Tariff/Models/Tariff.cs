/*
 * Plain tariff model with no JSON attributes. A TariffRoot holds first-meter, additional-meter and
 * minimum charges plus a list of seasons, and each season covers month slots and weekday and
 * weekend blocks that pair hour slots with tariff entries.
 */
namespace Torrinix.Common.Services.Tariff.Models;

public class TariffBlock
{
    /// <summary>
    /// The default! initializers only silence nullable warnings; these lists stay null until
    /// assigned.
    /// </summary>
    public List<TimeSlot> Hours { get; set; } = default!;

    public List<Tariff> Tariff { get; set; } = default!;
}

public class Charge
{
    public string Unit { get; set; } = default!;

    public double? Value { get; set; }
}

public class Tariff
{
    public double? Adj { get; set; } = default!;

    public double? Max { get; set; } = default!;

    public double? Sell { get; set; } = default!;

    public string Unit { get; set; } = default!;

    /// <summary>
    /// Value is the only non-nullable number here; Adj, Max and Sell match the nullable fields of
    /// OpeneiEnergyRateStructure.
    /// </summary>
    public double Value { get; set; } = default!;
}

public class TariffRoot
{
    public Charge FixedAdditionalMeterCharge { get; set; } = default!;

    public Charge FixedFirstMeterCharge { get; set; } = default!;

    public Charge MinCharge { get; set; } = default!;

    public List<Seasonality> Seasonality { get; set; } = default!;
}

public class Seasonality
{
    public List<TimeSlot> Months { get; set; } = default!;

    public int Season { get; set; } = default!;

    public List<TariffBlock> WeekDays { get; set; } = default!;

    public List<TariffBlock> Weekend { get; set; } = default!;
}

public class TimeSlot
{
    public int Start { get; set; } = default!;

    public int End { get; set; } = default!;
}

/*
 * Tariff structure with three single charges as ITariffRate and the seasons list, which nests
 * months, day types, hours and rates.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ITariffStructure : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    ITariffRate FixedAdditionalMeterCharge { get; }

    ITariffRate FixedFirstMeterCharge { get; }

    ITariffRate MinCharge { get; }

    IReadOnlyList<ITariffSeasonElement> Seasonality { get; }
}

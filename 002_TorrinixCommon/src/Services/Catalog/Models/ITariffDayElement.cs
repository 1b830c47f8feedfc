/*
 * One day's tariff: a list of hour periods and a list of rates.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ITariffDayElement : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    IReadOnlyList<ITariffPeriod> Hours { get; }

    IReadOnlyList<ITariffRate> Tariff { get; }
}

/*
 * A season: its month periods, an integer Season, and day tariffs for weekdays and weekends.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ITariffSeasonElement : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    IReadOnlyList<ITariffPeriod> Months { get; }

    int Season { get; }

    IReadOnlyList<ITariffDayElement> WeekDays { get; }

    IReadOnlyList<ITariffDayElement> Weekend { get; }
}

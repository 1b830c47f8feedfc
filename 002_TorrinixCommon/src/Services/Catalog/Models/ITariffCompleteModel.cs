/*
 * Full tariff record: ITariffModel fields plus country, start and end dates held as strings,
 * optional source, structure and creator id.
 */
using Torrinix.Actors.Tariffs;
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ITariffCompleteModel : ITariffModel, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    string Country { get; }

    string EndDate { get; }

    TariffSource? Source { get; }

    string StartDate { get; }

    ITariffStructure Structure { get; }

    string UserCreatorId { get; }
}

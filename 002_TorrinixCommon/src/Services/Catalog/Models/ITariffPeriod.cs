/*
 * Integer period bounds; both the Months and Hours lists use this type.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ITariffPeriod : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    int End { get; }

    int Start { get; }
}

/*
 * Basic tariff identity: name, description, utility and two URI values, all plain strings.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ITariffModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    string Description { get; }

    string Name { get; }

    string Uri { get; }

    string UriSource { get; }

    string Utility { get; }
}

/*
 * Battery catalog entry: brand, model and integer Id, serializable to graph, XML and JSON.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface IBatteryModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    string BrandName { get; }

    string ModelName { get; }

    int Id { get; }
}

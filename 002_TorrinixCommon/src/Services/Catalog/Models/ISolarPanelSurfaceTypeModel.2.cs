/*
 * Surface type entry: Kind and Index as strings plus a numeric AlbedoValue.
 */
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog.Models;

public interface ISolarPanelSurfaceTypeModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    string Kind { get; }

    string Index { get; }

    double AlbedoValue { get; }
}

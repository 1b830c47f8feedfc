/*
 * Geocoding result combining an optional address, elevations, entity type, geocode points and a
 * location.
 */
using Torrinix.GeoEncoding.Azure;

namespace Torrinix.GeoEncoding;

public interface IGeoEncoded
{
    IAddress? Address { get; }

    IReadOnlyList<Int32> Elevation { get; }

    String EntityType { get; }

    IReadOnlyList<IGeometry> GeocodePoints { get; }

    IGeometry Location { get; }
}

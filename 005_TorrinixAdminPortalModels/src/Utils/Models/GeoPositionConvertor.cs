using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;
using Torrinix.GeoEncoding;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>
/// The position in the device's configuration (latitude, longitude); a device whose configuration has none yet (its
/// default configuration is made from its Location when it is added) is placed at its Location point; else null.
/// </summary>
public class GeoPositionConvertor : IValueConverter<SelmelixDevice, GeoPosition>
{
    public GeoPosition Convert(SelmelixDevice sourceMember, ResolutionContext context) =>
        sourceMember?.Configuration is SelmelixDeviceConfiguration { Latitude: { } lat, Longitude: { } lng }
            ? new GeoPosition(lat, lng)
            : sourceMember?.Location is Point { Coordinates.Count: >= 2 } point
                ? new GeoPosition(point.Coordinates[1], point.Coordinates[0])
                : null!;
}

using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>The position in the device's configuration (latitude, longitude), or null when it has none.</summary>
public class GeoPositionConvertor : IValueConverter<SelmelixDevice, GeoPosition>
{
    public GeoPosition Convert(SelmelixDevice sourceMember, ResolutionContext context) =>
        sourceMember?.Configuration is SelmelixDeviceConfiguration { Latitude: { } lat, Longitude: { } lng }
            ? new GeoPosition(lat, lng)
            : null!;
}

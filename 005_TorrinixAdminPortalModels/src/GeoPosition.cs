/*
 * A latitude and longitude pair, built either from numbers or by parsing strings.
 */
namespace Torrinix.AdminPortal.Models;

public class GeoPosition
{
    public GeoPosition(double lat, double lng)
    {
        Longitude = lng;
        Latitude = lat;
    }

    /// <summary>
    /// double.Parse uses the current culture and throws on null or unparsable text.
    /// </summary>
    public GeoPosition(string lat, string lng)
    {
        Longitude = double.Parse(lng);
        Latitude = double.Parse(lat);
    }

    public double Latitude { get; set; }

    public double Longitude { get; set; }

    public static GeoPosition PARIS = new GeoPosition(48.856575, 2.33433);
}

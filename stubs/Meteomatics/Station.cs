// Part of the Meteomatics stand-in: one station of the shipped list (stations.csv).
namespace Torrinix.Stubs.Meteomatics;

public sealed record Station(string Category, string Type, string Id, string Wmo, string Name, double Lat, double Lon, double Elevation, double BaseTemperature);

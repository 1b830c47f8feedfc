// Stand-in for the Meteomatics weather API (https://api.meteomatics.com), which 002's MeteomaticsWeatherProvider calls.
// It answers, behind HTTP Basic auth:
// - GET  /find_station?location=lat,lon[_lat,lon]&elevation=..&parameters=..&startdate=..&enddate=..
//   with the stations it ships (stations.csv) nearest to the point, or inside the box, as ';'-separated CSV.
// - POST /{start}--{end}:{ISO 8601 step} (or /{start}) with the body {p1,p2}/{stations joined by +}/csv?...
//   with a series per station computed from the station's data, the parameter and the hour (see ValueOf).
// Nothing is canned: every answer is computed from the request and the shipped station list.
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;

namespace Torrinix.Stubs.Meteomatics;

public sealed class MeteomaticsStandIn : IDisposable
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    private readonly HttpListener listener = new();
    private readonly string expectedAuthorization;
    private readonly IReadOnlyList<Station> stations = LoadStations();

    public MeteomaticsStandIn(string prefix, string userName, string password)
    {
        expectedAuthorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
        listener.Prefixes.Add(prefix.EndsWith('/') ? prefix : prefix + "/");
        listener.Start();
        BaseUrl = prefix.TrimEnd('/');
        _ = Task.Run(ServeAsync);
    }

    /// <summary>The address to give as Meteomatics ApiUrl (no trailing slash).</summary>
    public string BaseUrl { get; }

    /// <summary>Starts the stand-in on a free port of 127.0.0.1.</summary>
    public static MeteomaticsStandIn StartOnFreePort(string userName, string password)
    {
        var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return new MeteomaticsStandIn($"http://127.0.0.1:{port}/", userName, password);
    }

    public void Dispose() => listener.Close();

    private async Task ServeAsync()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception) when (!listener.IsListening)
            {
                return;
            }
            catch (HttpListenerException)
            {
                return;
            }

            _ = Task.Run(() => Answer(context));
        }
    }

    private void Answer(HttpListenerContext context)
    {
        var (status, body) = (400, "bad request");
        try
        {
            if (context.Request.Headers["Authorization"] != expectedAuthorization)
            {
                (status, body) = (401, "unauthorized");
            }
            else if (context.Request.HttpMethod == "GET" && context.Request.Url!.AbsolutePath == "/find_station")
            {
                (status, body) = (200, FindStation(context.Request.Url.Query));
            }
            else if (context.Request.HttpMethod == "POST")
            {
                using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
                var path = Uri.UnescapeDataString(context.Request.RawUrl!.TrimStart('/'));
                (status, body) = (200, Series(path, reader.ReadToEnd()));
            }
        }
        catch (Exception e)
        {
            (status, body) = (400, e.Message);
        }

        var bytes = Encoding.UTF8.GetBytes(body);
        context.Response.StatusCode = status;
        context.Response.ContentType = "text/csv";
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }

    private string FindStation(string query)
    {
        var args = query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p.Length > 1 ? p[1] : ""));
        var corners = args["location"].Split('_').Select(ParseLatLon).ToList();
        double? elevation = args.TryGetValue("elevation", out var e) ? double.Parse(e, Inv) : null;
        var end = args.TryGetValue("enddate", out var ed) ? DateTimeOffset.Parse(ed, Inv) : DateTimeOffset.UtcNow;

        var (lat, lon) = corners.Count == 1
            ? corners[0]
            : ((corners[0].Lat + corners[1].Lat) / 2, (corners[0].Lon + corners[1].Lon) / 2);
        var candidates = corners.Count == 1
            ? stations
            : stations.Where(s => Between(s.Lat, corners[0].Lat, corners[1].Lat) && Between(s.Lon, corners[0].Lon, corners[1].Lon)).ToList();

        var csv = new StringBuilder("Station Category;Station Type;ID Hash;WMO ID;Alternative IDs;Name;Location Lat,Lon;Elevation;Start Date;End Date;Horizontal Distance;Vertical Distance;Effective Distance\n");
        foreach (var s in candidates.OrderBy(s => Distance(lat, lon, s.Lat, s.Lon)))
        {
            var horizontal = Math.Round(Distance(lat, lon, s.Lat, s.Lon));
            var vertical = elevation is null ? 0 : Math.Round(s.Elevation - elevation.Value);
            // In this stub, Start Date is always 1990-01-01 and End Date is the request's enddate,
            // or the current time without one, for every station. Alternative IDs also stay empty.
            // Meteomatics instead reports each station's own record period and identifiers.
            csv.Append(Inv, $"{s.Category};{s.Type};{s.Id};{s.Wmo};;{s.Name};{s.Lat},{s.Lon};{s.Elevation}m;1990-01-01T00:00:00Z;{end.UtcDateTime:yyyy-MM-ddTHH:mm:ssZ};{horizontal};{vertical};{horizontal + 100 * Math.Abs(vertical)}\n");
        }

        return csv.ToString();
    }

    private string Series(string timePath, string body)
    {
        // time: start--end:step, or start alone
        DateTimeOffset start, end;
        TimeSpan step;
        var range = timePath.Split("--");
        if (range.Length == 1)
        {
            start = end = DateTimeOffset.Parse(range[0], Inv);
            step = TimeSpan.FromHours(1);
        }
        else
        {
            var stepAt = range[1].LastIndexOf(':');
            start = DateTimeOffset.Parse(range[0], Inv);
            end = DateTimeOffset.Parse(range[1][..stepAt], Inv);
            step = XmlConvert.ToTimeSpan(range[1][(stepAt + 1)..]);
        }

        var parts = body.Split('?')[0].Split('/');
        var parameters = parts[0].Split(',');
        var requested = parts[1].Split('+').Select(FindStationById).ToList();
        var single = requested.Count == 1;

        var csv = new StringBuilder(single ? "validdate" : "lat;lon;validdate");
        foreach (var p in parameters)
        {
            csv.Append(';').Append(p);
        }

        csv.Append('\n');
        foreach (var s in requested)
        {
            for (var t = start; t <= end; t += step)
            {
                if (!single)
                {
                    csv.Append(Inv, $"{s.Lat};{s.Lon};");
                }

                csv.Append(t.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ", Inv));
                foreach (var p in parameters)
                {
                    csv.Append(';').Append(ValueOf(p, s, t).ToString("0.###", Inv));
                }

                csv.Append('\n');
            }
        }

        return csv.ToString();
    }

    /// <summary>A value from the parameter's kind, the station's data and the UTC hour.</summary>
    private static double ValueOf(string parameter, Station s, DateTimeOffset t)
    {
        var hour = t.UtcDateTime.Hour + t.UtcDateTime.Minute / 60.0;
        return parameter.Split(':')[0] switch
        {
            var p when p.StartsWith("t_") => s.BaseTemperature + 0.25 * hour,
            var p when p.StartsWith("dew_point") => s.BaseTemperature - 3.5 + 0.25 * hour,
            var p when p.Contains("_rad") => Math.Round(Math.Max(0, 612.5 * Math.Sin(Math.PI * (hour - 6) / 12)), 1),
            var p when p.StartsWith("wind_speed") => 2.5 + Math.Abs(s.Lat) / 100,
            var p when p.StartsWith("relative_humidity") || p.StartsWith("effective_cloud") => 50 + 1.5 * hour,
            "msl_pressure" => Math.Round(1013.25 - s.Elevation / 8.3, 2),
            _ => 0
        };
    }

    private Station FindStationById(string id)
    {
        var known = stations.FirstOrDefault(s => s.Id == id);
        if (known != null)
        {
            return known;
        }

        var (lat, lon) = ParseLatLon(id);
        // An id that is not a shipped station is read as lat,lon and takes the nearest shipped
        // station's data at those coordinates. Meteomatics computes values for any coordinate from
        // its own models.
        return stations.OrderBy(s => Distance(lat, lon, s.Lat, s.Lon)).First() with { Lat = lat, Lon = lon };
    }

    private static (double Lat, double Lon) ParseLatLon(string text)
    {
        var parts = text.Split(',');
        return (double.Parse(parts[0], Inv), double.Parse(parts[1], Inv));
    }

    private static bool Between(double value, double a, double b) => value >= Math.Min(a, b) && value <= Math.Max(a, b);

    /// <summary>Great-circle distance in metres.</summary>
    private static double Distance(double lat1, double lon1, double lat2, double lon2)
    {
        const double R = 6371000;
        double Rad(double d) => d * Math.PI / 180;
        var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
        return 2 * R * Math.Asin(Math.Sqrt(a));
    }

    private static IReadOnlyList<Station> LoadStations()
    {
        using var stream = typeof(MeteomaticsStandIn).Assembly.GetManifestResourceStream("stations.csv")!;
        using var reader = new StreamReader(stream);
        return reader.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(l => !l.StartsWith('#'))
            .Select(l => l.Split(';'))
            .Select(f => new Station(f[0], f[1], f[2], f[3], f[4], double.Parse(f[5], Inv), double.Parse(f[6], Inv), double.Parse(f[7], Inv), double.Parse(f[8], Inv)))
            .ToList();
    }
}

// Stands in for BlazorGoogleMaps' GoogleMapsComponents.Maps types (package not served here), with only what the
// portal's GoogleMapComponent uses: MapOptions, MapTypeId, LatLngLiteral, Marker/MarkerOptions, InfoWindow,
// MarkerClustering/MarkerClustererOptions and the map object behind GoogleMap.InteropObject. No JS is called: the
// objects keep their state in .NET and the GoogleMap placeholder lists them.
using Microsoft.JSInterop;

namespace GoogleMapsComponents.Maps;

public enum MapTypeId
{
    Roadmap,
}

public class LatLngLiteral
{
    public double Lat { get; set; }

    public double Lng { get; set; }
}

public class MapOptions
{
    public int? MinZoom { get; set; }

    public int? Zoom { get; set; }

    public bool? ScaleControl { get; set; }

    public MapTypeId? MapTypeId { get; set; }

    public bool? MapTypeControl { get; set; }

    public LatLngLiteral? Center { get; set; }
}

/// <summary>The map behind <see cref="GoogleMap.InteropObject"/>: its options, markers and open info window.</summary>
public class Map
{
    private readonly List<Marker> markers = [];

    internal event Action? Changed;

    internal MapOptions? Options { get; set; }

    internal IReadOnlyList<Marker> Markers => markers;

    internal InfoWindow? OpenInfoWindow { get; set; }

    public Task SetOptions(MapOptions options)
    {
        Options = options;
        OnChanged();
        return Task.CompletedTask;
    }

    internal void Add(Marker marker)
    {
        markers.Add(marker);
        OnChanged();
    }

    internal void Remove(Marker marker)
    {
        if (markers.Remove(marker)) OnChanged();
    }

    internal void OnChanged() => Changed?.Invoke();
}

public class MarkerOptions
{
    public Map? Map { get; set; }

    public string? Title { get; set; }

    /// <summary>Icon URL (kept, not drawn by the placeholder).</summary>
    public string? Icon { get; set; }

    public LatLngLiteral? Position { get; set; }
}

public class Marker
{
    private readonly Dictionary<string, List<Func<Task>>> listeners = [];
    private Map? map;

    private Marker(MarkerOptions options) => Options = options;

    internal MarkerOptions Options { get; }

    public static Task<Marker> CreateAsync(IJSRuntime jsRuntime, MarkerOptions options)
    {
        var marker = new Marker(options);
        marker.map = options.Map;
        marker.map?.Add(marker);
        return Task.FromResult(marker);
    }

    public Task AddListener(string eventName, Func<Task> handler)
    {
        if (!listeners.TryGetValue(eventName, out var list)) listeners[eventName] = list = [];
        list.Add(handler);
        return Task.CompletedTask;
    }

    public Task<LatLngLiteral?> GetPosition() => Task.FromResult(Options.Position);

    public Task SetMap(Map? newMap)
    {
        map?.Remove(this);
        map = newMap;
        Options.Map = newMap;
        map?.Add(this);
        return Task.CompletedTask;
    }

    /// <summary>Runs the listeners of an event (the placeholder raises "click" when the marker's entry is clicked).</summary>
    internal async Task RaiseAsync(string eventName)
    {
        if (!listeners.TryGetValue(eventName, out var list)) return;
        foreach (var handler in list.ToList()) await handler();
    }
}

public class InfoWindow : IDisposable
{
    private Map? map;

    internal string? Content { get; private set; }

    internal LatLngLiteral? Position { get; private set; }

    public static Task<InfoWindow> CreateAsync(IJSRuntime jsRuntime) => Task.FromResult(new InfoWindow());

    public Task SetContent(string content)
    {
        Content = content;
        map?.OnChanged();
        return Task.CompletedTask;
    }

    public Task SetPosition(LatLngLiteral? position)
    {
        Position = position;
        return Task.CompletedTask;
    }

    public Task Open(Map map, Marker? anchor = null)
    {
        Close();
        this.map = map;
        map.OpenInfoWindow = this;
        map.OnChanged();
        return Task.CompletedTask;
    }

    private void Close()
    {
        if (map?.OpenInfoWindow == this)
        {
            map.OpenInfoWindow = null;
            map.OnChanged();
        }
        map = null;
    }

    public void Dispose() => Close();
}

public class MarkerClustererOptions
{
    public string? RendererObjectName { get; set; }

    public bool? ZoomOnClick { get; set; }
}

/// <summary>Holds the markers handed to it; the placeholder draws no clusters.</summary>
public class MarkerClustering
{
    private readonly List<Marker> markers;

    private MarkerClustering(IEnumerable<Marker> markers) => this.markers = markers.ToList();

    public static Task<MarkerClustering> CreateAsync(IJSRuntime jsRuntime, Map map, IEnumerable<Marker> markers,
        MarkerClustererOptions? options = null) => Task.FromResult(new MarkerClustering(markers));

    public async Task ClearMarkers(bool noDraw = false)
    {
        foreach (var marker in markers) await marker.SetMap(null);
        markers.Clear();
    }
}

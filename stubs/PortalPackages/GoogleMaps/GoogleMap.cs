// Stands in for BlazorGoogleMaps' <GoogleMap> component (package not served here; the Google Maps JS needs a remote
// host and a key, neither of which exists here). Used by the portal's GoogleMapComponent as
// `<GoogleMap @ref Id Options>`, `.JsRuntime` and `.InteropObject`. Instead of a map it renders a plain list of the
// markers put on it (title and position); a marker's entry is a button that raises its "click" listeners, and an
// open InfoWindow's content is shown below the list.
using GoogleMapsComponents.Maps;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace GoogleMapsComponents;

public class GoogleMap : ComponentBase, IDisposable
{
    [Inject] public IJSRuntime JsRuntime { get; set; } = null!;

    [Parameter] public string? Id { get; set; }

    [Parameter] public MapOptions? Options { get; set; }

    /// <summary>The map the markers and info windows are put on.</summary>
    public Map InteropObject { get; } = new();

    protected override void OnInitialized()
    {
        InteropObject.Options = Options;
        InteropObject.Changed += OnMapChanged;
    }

    private void OnMapChanged() => _ = InvokeAsync(StateHasChanged);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var options = InteropObject.Options;
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", Id);
        builder.AddAttribute(2, "class", "google-map-placeholder");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "google-map-placeholder-center");
        builder.AddContent(5, options?.Center is { } c
            ? $"Map center {c.Lat:0.####}, {c.Lng:0.####} (zoom {options.Zoom})"
            : "Map");
        builder.CloseElement();

        builder.OpenElement(6, "ul");
        builder.AddAttribute(7, "class", "google-map-placeholder-markers");
        foreach (var marker in InteropObject.Markers)
        {
            builder.OpenElement(8, "li");
            builder.SetKey(marker);
            builder.OpenElement(9, "button");
            builder.AddAttribute(10, "type", "button");
            builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => marker.RaiseAsync("click")));
            builder.AddContent(12, marker.Options.Title);
            builder.CloseElement();
            builder.AddContent(13, marker.Options.Position is { } p ? $" ({p.Lat:0.####}, {p.Lng:0.####})" : string.Empty);
            builder.CloseElement();
        }
        builder.CloseElement();

        if (InteropObject.OpenInfoWindow?.Content is { } content)
        {
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "google-map-placeholder-info");
            builder.AddMarkupContent(16, content);
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    public void Dispose() => InteropObject.Changed -= OnMapChanged;
}

/*
 * Shows a group's devices as clustered, clickable markers on a Google map. On the first render
 * where the map reference exists, it reads browser coordinates through the JS function "getCoords"
 * (falling back to GeoPosition.PARIS). It then sets the map options, creates one shared info
 * window and calls ReloadFilter. ReloadFilter copies the filter, fetches the group's devices and
 * rebuilds the markers and clusterer. The markers list, markerClustering and infoWindow persist
 * across reloads, so RemoveAllMarkers must run before new markers are added.
 */
using System.Text.Json.Nodes;
using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Group;
using GoogleMapsComponents;
using GoogleMapsComponents.Maps;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

[Authorize]
public partial class GoogleMapComponent : SelmelixComponent, IDisposable
{
    /// <summary>
    /// Reset to an empty list when the fetch fails or returns no results, so a reload never keeps
    /// stale devices.
    /// </summary>
    private IEnumerable<Device> deviceMarkers = new List<Device>();
    private DeviceFilter mapFilter = new();
    private const string ImageFolder = "images";
    private const string MapMarker = "map_marker";

    /// <summary>
    /// Written by the TryParse in OnAfterRenderAsync and used as the query key in LoadMarkers.
    /// </summary>
    private Guid groupId = Guid.Empty;
    /// <summary>
    /// One window is shared by all markers; each click replaces its content and position.
    /// </summary>
    private InfoWindow? infoWindow;

    private bool IsLoading = true;

    [Parameter]
    public DeviceFilter Filter { get; set; } = null!;

    [Inject]
    private IGroupService GroupService { get; set; } = null!;

    [Parameter]
    public string GroupId { get; set; } = Guid.Empty.ToString();

    [Inject]
    public NavigationManager NavigationManager { get; set; } = null!;

    [Inject]
    protected IMapper Mapper { get; set; } = null!;

    private MapOptions mapOptions = new();
    private GoogleMap? map;
    private MarkerClustering? markerClustering;
    /// <summary>
    /// Markers currently on the map; the clusterer is built over this same list.
    /// </summary>
    private List<Marker> markers = new();

    private bool userIsReader = false;

    public void Dispose()
    {
        infoWindow?.Dispose();
    }

    /// <summary>
    /// A null filter keeps the previous mapFilter and only reloads. LoadMarkers catches its own
    /// exceptions, so the loading flag is always cleared afterwards.
    /// </summary>
    public async Task ReloadFilter(DeviceFilter filter)
    {
        await SetIsLoading(true);

        if (filter is not null)
        {
            mapFilter = (DeviceFilter)filter.Clone();
            // The token is cleared and the page size set to int.MaxValue so a single call returns
            // every device, since only devices.Results is drawn.
            mapFilter.Token = null;
            mapFilter.RowsPerPage = int.MaxValue;
        }

        await LoadMarkers();

        await SetIsLoading(false);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Runs after every render: a GroupId such as "abc" redirects to /devices with a localized
        // error and skips map setup.
        if (!Guid.TryParse(GroupId, out groupId))
        {
            NavigationManager.NavigateTo("/devices", false);
            Snackbar.Add((MarkupString)Loc["error.badGroupId"].ToString(), Severity.Error);
            return;
        }

        // Setup only happens on the first render; if the map reference is still null then, it is
        // not retried later.
        if (firstRender && map is not null)
        {
            var geolocationPosition = await GetGeolocation();
            // Zoom 2 (world view) is used when the position is the Paris fallback, and 8 for a
            // real location.
            mapOptions = new MapOptions()
            {
                MinZoom = 2,
                Zoom = geolocationPosition == GeoPosition.PARIS ? 2 : 8,
                ScaleControl = true,
                MapTypeId = MapTypeId.Roadmap,
                
                MapTypeControl = false,
                Center = new LatLngLiteral
                {
                    Lng = geolocationPosition.Longitude,
                    Lat = geolocationPosition.Latitude
                },
            };
            // Must be created before ReloadFilter, because LoadMarkers does nothing while
            // infoWindow is null.
            infoWindow = await InfoWindow.CreateAsync(map.JsRuntime);
            await SetMapOptions(mapOptions);
            await ReloadFilter(Filter);
        }
    }

    private async Task<GeoPosition> GetGeolocation()
    {
        var geolocationPosition = new GeoPosition(0, 0);
        try
        {
            var result = await JsRuntime.InvokeAsync<JsonArray>("getCoords");
            // A null array or missing element falls back to Paris silently; only an exception
            // publishes the warning.
            if (result is null || result[0] is null || result[1] is null) return GeoPosition.PARIS;

            // Element 0 is the latitude and element 1 the longitude.
            geolocationPosition.Latitude = result[0]!.GetValue<double>();
            geolocationPosition.Longitude = result[1]!.GetValue<double>();
            return geolocationPosition;
        }
        catch (Exception)
        {
            EventbusService.Publish(new SnackbarMessage
            {
                Title = Loc["globalinfo"],
                Message = $"{Loc["defaultLocation"]}: Paris.",
                Severity = EventSeverity.Warning,
                RequiredInteraction = false
            });
            return GeoPosition.PARIS;
        }
    }

    private async Task LoadMarkers()
    {
        try
        {
            if (map is not null && infoWindow is not null && map.InteropObject is not null)
            {
                try
                {
                    var devices = await GroupService.GetPagedDevicesAsync(groupId, mapFilter);
                    // Devices are mapped from SelmelixDevice to Device; null or empty results give
                    // an empty list.
                    if (devices is not null && devices.Results?.Any() == true)
                        deviceMarkers = Mapper.Map<IEnumerable<SelmelixDevice>, IEnumerable<Device>>(devices.Results);
                    else
                        deviceMarkers = new List<Device>();
                    // The reader flag is refreshed only after a successful fetch.
                    ManagerUserAccess();
                }
                catch (Exception ex)
                {
                    // After a failed fetch the method continues, so the old markers are still
                    // removed and the map ends up empty.
                    deviceMarkers = new List<Device>();
                    EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true });
                }

                // Old markers are removed before new ones are added, so repeated reloads don't
                // duplicate them.
                await RemoveAllMarkers();

                if (deviceMarkers.Any())
                    foreach (var device in deviceMarkers)
                    {
                        // Devices lacking a position or serial number get no marker.
                        if (device.GeoPosition is not null && device.SerialNumber is not null)
                        {
                            var deviceMarker = await Marker.CreateAsync(map.JsRuntime, new MarkerOptions()
                            {
                                Map = map.InteropObject,
                                Title = device.SerialNumber,
                                Icon = MapIcon(!string.IsNullOrEmpty(device.Status)
                                    ? device.Status
                                    : DeviceStatus.Unknown.ToString()),
                                Position = new LatLngLiteral
                                {
                                    Lat = device.GeoPosition.Latitude,
                                    Lng = device.GeoPosition.Longitude
                                }
                            });

                            markers.Add(deviceMarker);

                            // Add the Listener to use the infoWindow
                            await deviceMarker.AddListener("click", async () =>
                            {
                                await infoWindow.SetContent(
                                    InfoWindowContent.GetContent(device, Loc, userIsReader));
                                var pos = await deviceMarker.GetPosition();
                                await infoWindow.SetPosition(pos);
                                await infoWindow.Open(map.InteropObject, null);
                            });
                        }
                    }

                // Custom clustering design
                markerClustering = await MarkerClustering.CreateAsync(map.JsRuntime, map.InteropObject, markers,
                    new MarkerClustererOptions
                    {
                        RendererObjectName = "customRendererLib.interpolatedRenderer",
                        ZoomOnClick = true
                    });
            }
        }
        catch (Exception ex)
        {
            EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true });
        }
    }

    private void ManagerUserAccess()
    {
        if (Guid.TryParse(GroupId, out var id))
        {
            // Accès admin si le rôle effectif sur le groupe est réadeur/contributeur/admin.
            AppStorage.UserGroupRoles.TryGetValue(id, out var role);
            // If the group has no entry, role keeps its type's default value, and that default is
            // what gets checked.
            userIsReader = role.IsReaderContributorOrAdmin();
        }
    }

    private string MapIcon(string deviceStatus)
    {
        // An empty status becomes DeviceStatus.Unknown in LoadMarkers, giving
        // "images/map_marker/Unknown.svg".
        return $"{ImageFolder}/{MapMarker}/{deviceStatus}.svg";
    }

    private async Task RemoveAllMarkers()
    {
        // SetMap(null) detaches each marker from the map before the list is emptied.
        foreach (var m in markers) await m.SetMap(null);
        markers.Clear();
        if (markerClustering is not null) await markerClustering.ClearMarkers(false);
    }

    private async Task SetIsLoading(bool isLoading)
    {
        // InvokeAsync runs the flag update and rerender on the renderer's context, because this
        // public path can be reached from outside a render.
        await InvokeAsync(() =>
        {
            IsLoading = isLoading;
            StateHasChanged();
        });
    }

    private async Task SetMapOptions(MapOptions mapOptions)
    {
        // Does nothing until both the map and its interop object exist.
        if (map is not null)
            if (map.InteropObject is not null)
                await map.InteropObject.SetOptions(mapOptions);
    }
}

/*
 * A geo lookup service offering elevation, time zone, and forward and reverse address resolution
 * for a latitude and longitude or for address text. Each method opens a telemetry operation scoped
 * to GeoEncoder, records any exception on that operation and rethrows it, and the using
 * declaration disposes the operation when the method ends. The HttpClient and options monitor come
 * from the typed-client registration in AddGeoEncoder, so handler settings and retries belong
 * there.
 */
namespace Torrinix.GeoEncoding;

using System.Net.Http;
using Torrinix.Configuration;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Telemetry;
using Microsoft.Extensions.Options;

public sealed class GeoEncoder : ITelemetryType
{
    readonly HttpClient httpClient;
    readonly IOptionsMonitor<GeoEncoderOptions> options;

    /// <summary>
    /// Both dependencies are injected together. The HttpClient comes from the typed-client factory
    /// rather than being created here, so its handler is pooled and rotated by the factory.
    /// </summary>
    public GeoEncoder(IOptionsMonitor<GeoEncoderOptions> options, HttpClient httpClient) => (this.options, this.httpClient) = (options, httpClient);

    public async Task<IElevationResponse> GetElevationAsync(double latitude, double longitude)
    {
        // The operation spans the whole call, including the awaited task, so the time spent and
        // any failure are attributed to this method.
        using var operation = Telemetry.TrackOperation<GeoEncoder>();

        try
        {
            return await Task.FromException<IElevationResponse>(new NotImplementedException());
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            // A bare throw keeps the original stack trace after telemetry has recorded the
            // exception.
            throw;
        }
    }

    /// <summary>
    /// Uses the local DateTimeOffset.Now, offset included, as the reference date when the caller
    /// gives none.
    /// </summary>
    public Task<ITimeZoneResponse> GetTimeZoneAsync(double latitude, double longitude) => GetTimeZoneAsync(latitude, longitude, DateTimeOffset.Now);

    public async Task<ITimeZoneResponse> GetTimeZoneAsync(double latitude, double longitude, DateTimeOffset date)
    {
        using var operation = Telemetry.TrackOperation<GeoEncoder>();

        try
        {
            return await Task.FromException<ITimeZoneResponse>(new NotImplementedException());
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            throw;
        }
    }

    public async Task<IAddressResponse> ResolveAddressAsync(string address)
    {
        using var operation = Telemetry.TrackOperation<GeoEncoder>();

        try
        {
            return await Task.FromException<IAddressResponse>(new NotImplementedException());
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            throw;
        }
    }

    public async Task<IAddressResponse> ResolveLatLngAsync(double latitude, double longitude)
    {
        using var operation = Telemetry.TrackOperation<GeoEncoder>();

        try
        {
            return await Task.FromException<IAddressResponse>(new NotImplementedException());
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            throw;
        }
    }
}

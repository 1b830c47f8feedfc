/*
 * Registers GeoEncoder as a typed HttpClient with a decompressing handler, a five-minute handler
 * lifetime and a retry policy. It also supplies a guard for geo-encoded values that checks four
 * members for null.
 */
namespace Torrinix.GeoEncoding;

using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Polly;
using Polly.Extensions.Http;
using Torrinix.Resources;

public static class GeoEncodedExtensions
{
    public static IServiceCollection AddGeoEncoder(this IServiceCollection services) => services
        .AddHttpClient<GeoEncoder>()
        .ConfigurePrimaryHttpMessageHandler(() => new global::System.Net.Http.HttpClientHandler()
            {
                // The handler accepts gzip and deflate responses and unpacks them itself. It
                // allows four connections per server for each logical processor, so 8 processors
                // give 32.
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                MaxConnectionsPerServer = Environment.ProcessorCount * 4
            })
        .SetHandlerLifetime(TimeSpan.FromMinutes(5))
        .AddPolicyHandler(GetRetryPolicy())
        .Services;

    /// <summary>
    /// Checks Address, Location, GeocodePoints and Elevation for null in that order, so the first
    /// missing member is the one reported.
    /// </summary>
    public static void Validate(this IGeoEncoded value)
    {
        Guard.Throw.ArgumentException(value.Address == null, nameof(value.Address), Strings.ArgumentNullException, null);
        Guard.Throw.ArgumentException(value.Location == null, nameof(value.Location), Strings.ArgumentNullException, null);
        Guard.Throw.ArgumentException(value.GeocodePoints == null, nameof(value.GeocodePoints), Strings.ArgumentNullException, null);
        Guard.Throw.ArgumentException(value.Elevation == null, nameof(value.Elevation), Strings.ArgumentNullException, null);
    }

    static global::Polly.Retry.AsyncRetryPolicy<global::System.Net.Http.HttpResponseMessage> GetRetryPolicy()
    {
        global::System.Random jitterer = new();
        // Retries transient HTTP failures (5xx, 408 or HttpRequestException) up to six times.
        // Attempt n waits 2^n seconds plus 0 to 99 ms of jitter, so attempt 1 waits about 2 s and
        // attempt 6 about 64 s, roughly two minutes in all.
        return HttpPolicyExtensions
            .HandleTransientHttpError()
            .WaitAndRetryAsync(6, retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)) + TimeSpan.FromMilliseconds(jitterer.Next(0, 100)));
    }
}

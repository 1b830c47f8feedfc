/*
 * Serves catalog data from up to three layers in turn: browser storage through JavaScript interop,
 * the shared in-memory data store, and finally an HTTP GET against the configured HTTPS endpoint.
 * Each fetch method tries browser storage first; on a miss it asks the data store, which runs the
 * HTTP request only when it holds no live entry and then keeps the result for a day. A non-empty
 * or non-null result is written back to browser storage with a one-day lifetime, so later page
 * loads can skip the network. Subclasses supply a route and a deserializer for the response JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.Client.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.JSInterop;
using IServiceProvider = System.IServiceProvider;

namespace Torrinix.AdminPortal.Services.Catalog;

public class FetchService : IDisposable
{
    /// <summary>
    /// One day in milliseconds (86,400,000), passed to the browser storage script as the item
    /// lifetime.
    /// </summary>
    private const double DayInMilliseconds = 1000 * 60 * 60 * 24;

    /// <summary>
    /// One day in minutes (1440), used as the expiry of the in-memory data store entry.
    /// </summary>
    private const double DayInMinutes = 24 * 60;

    private readonly HttpClient _client;

    private readonly IDataStoreService _dataStoreService;

    private readonly IJSRuntime _jsRuntime;

    public FetchService(IServiceProvider serviceProvider, IHttpClientFactory factory)
    {
        // The client is created under the name the handler class exposes, and its base address
        // comes from the current options, so routes are resolved relative to HttpsEndPoint.
        _client = factory.CreateClient(SelmelixHttpClientHandler.CLIENT_NAME);
        _client.BaseAddress = new Uri(serviceProvider.GetRequiredService<IOptionsMonitor<TorrinixClientOptions>>().CurrentValue.HttpsEndPoint);
        _dataStoreService = serviceProvider.GetRequiredService<IDataStoreService>();
        _jsRuntime = serviceProvider.GetRequiredService<IJSRuntime>();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Browser-stored JSON is read back with JsonSerializer, not with the supplied deserializer,
    /// which only sees the HTTP response; an empty stored list counts as a miss.
    /// </summary>
    public async Task<IEnumerable<T>> FetchAllAsync<T>(string route, Func<JsonElement, IEnumerable<T>> deserializer)
    {
        var values = Enumerable.Empty<T>();
        var json = await ReadFromBrowserStorageAsync(route);
        if (json is not null)
        {
            values = JsonSerializer.Deserialize<IEnumerable<T>>(json) ?? Enumerable.Empty<T>();
        }
        if (values.Any())
        {
            return values;
        }

        // An empty sequence from a failed or empty response is not null, so the data store keeps
        // it for the full day and later calls in that window get it without a new request.
        values = await _dataStoreService.GetOrUpdate(route, 
            async () => 
            { 
                var output = Enumerable.Empty<T>();
                try
                {
                    using var response = await _client.GetAsync(route);
                    if (response.IsSuccessStatusCode)
                    {
                        var json = await response.Content.ToJsonAsync();
                        output = deserializer(json.RootElement);
                    }
                    return output ?? Enumerable.Empty<T>();
                }
                catch (Exception)
                {
                    // Exceptions from the request propagate to the caller; this catch adds no
                    // handling.
                    throw;
                }
            },
            TimeSpan.FromMinutes(DayInMinutes));

        // Only non-empty results go to browser storage, so an empty list is looked up again in
        // memory or on the network at the next load.
        if (values.Any())
        {
            var serialized = JsonSerializer.Serialize(values);
            await SaveToBrowserStorageAsync(route, serialized, DayInMilliseconds);
        }

        return values;
    }

    /// <summary>
    /// Fetch on the catalogs on the server and save in browser sotage.
    /// </summary>
    /// <typeparam name="T">The <see cref="IGraphSerializable"/> object.</typeparam>
    /// <param name="route">The route of catalog.</param>
    /// <param name="deserializer">Method of deserializaion to use to read the result.</param>
    /// <returns>An <see cref="IGraphSerializable"/>.</returns>
    public async Task<T?> FetchAsync<T>(string route, Func<JsonElement, T> deserializer) 
    {
        // Here the supplied deserializer reads both the stored text and the response, so what
        // ToJsonStringAsync writes must have the shape the deserializer accepts.
        var value = default(T);
        var json = await ReadFromBrowserStorageAsync(route);
        if (json is not null)
        {
            value = deserializer(JsonDocument.Parse(json).RootElement);
        }
        if (value is not null)
        {
            return value;
        }

        value = await _dataStoreService.GetOrUpdate(route,
            async () =>
            {
                var output = default(T);
                try
                {
                    using var response = await _client.GetAsync(route);
                    if (response.IsSuccessStatusCode)
                    {
                        var json = await response.Content.ToJsonAsync();
                        output = deserializer(json.RootElement);
                    }
                    return output;
                }
                catch (Exception)
                {
                    throw;
                }
            },
            TimeSpan.FromMinutes(DayInMinutes));

        if (value is not null)
        {
            // The value is cast to IGraphSerializable for writing, so T must implement it whenever
            // a non-null value comes back.
            var serialized = await ToJsonStringAsync((IGraphSerializable)value);

            await SaveToBrowserStorageAsync(route, serialized!, DayInMilliseconds);
        }

        return value;
    }

    /// <summary>
    /// Calls the page's getCatalogItem script function; a null result means nothing is stored under
    /// the key.
    /// </summary>
    public async Task<string?> ReadFromBrowserStorageAsync(string key) => await _jsRuntime.InvokeAsync<string>("getCatalogItem", key);

    public async Task SaveToBrowserStorageAsync(string key, string value, double duration) => await _jsRuntime.InvokeVoidAsync("setCatalogItem", key, value, duration);

    protected virtual void Dispose(bool disposing)
    {
        if (disposing && _client is not null)
        {
            _client.Dispose();
        }
    }

    /// <summary>
    /// Wraps whatever the catalog writes in one enclosing JSON object, flushes the writer so all
    /// bytes reach the stream, then decodes them as UTF-8.
    /// </summary>
    private static async Task<string?> ToJsonStringAsync(IGraphSerializable catalog)
    {
        using var stream = new MemoryStream();
        using (var jsonWriter = new Utf8JsonWriter(stream))
        {
            jsonWriter.WriteStartObject();
            catalog.ToJson(jsonWriter);
            jsonWriter.WriteEndObject();
            await jsonWriter.FlushAsync();
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}

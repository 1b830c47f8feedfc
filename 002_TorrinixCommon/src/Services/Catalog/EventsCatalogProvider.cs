/*
 * Loads an events catalog JSON blob from Azure Blob Storage, parses it into an in-memory catalog
 * and answers lookups by code, by severity and by a list of codes from that copy. Each public
 * getter except the application-events fast path first calls TryInitializeEventCatalogAsync. That
 * method reloads only when the catalog is missing or empty or the next-check time has passed, and
 * it downloads only when the blob's last-modified time is newer than the loaded copy's. A static
 * semaphore serialises loads, and the reload test is repeated after the wait so queued callers
 * reuse a finished load. Failures are logged through telemetry and leave the getters returning
 * empty results or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Common.Configuration;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Extensions.Options;

namespace Torrinix.Common.Services.Catalog;

/// <summary>
/// Provides the ability to access the events catalog JSON file from persisted storage in the cloud.
/// </summary>
public sealed class EventsCatalogProvider : IEventsCatalogProvider, IDisposable
{
    private readonly string connectionString;
    private readonly string containerName;
    private readonly string eventsCatalogSource;
    /// <summary>
    /// Static, so only one load runs at a time across every provider instance in the process, not
    /// just within one instance.
    /// </summary>
    private static readonly SemaphoreSlim AsyncLock = new(1);
    private readonly CancellationTokenSource cancellationTokenSource = new();
    private IEnumerable<IEventType>? catalogApplicationEvents;
    private bool disposed;
    private IEventsCatalog? eventCatalog;
    /// <summary>
    /// Despite its name, this holds the time after which the next blob check is due: now plus
    /// refreshFreqInMin after each check, or MaxValue when refreshFreqInMin is 0.
    /// </summary>
    private DateTimeOffset lastFetchedInUtc = DateTimeOffset.MinValue;
    /// <summary>
    /// The blob's last modified time when the current catalog was downloaded; a newer blob is
    /// loaded at the next check.
    /// </summary>
    private DateTimeOffset loadedCatalogLastModified = DateTimeOffset.MinValue;
    /// <summary>
    /// Minutes between blob checks; 0 means a loaded, non-empty catalog is never checked again.
    /// </summary>
    private readonly int refreshFreqInMin;
    /// <summary>
    /// Used only when the connection string is empty, to build the container client from a URI
    /// instead.
    /// </summary>
    private readonly Uri? uri;

    /// <summary>
    /// Initializes a new instance of the <see cref="EventsCatalogProvider" /> class.
    /// </summary>
    /// <param name="options">Storage configuration options.</param>
    /// <param name="connectionString">Connection string.</param>
    /// <param name="uri">The URI of the provider</param>
    /// <param name="containerName">Name of the container.</param>
    /// <param name="eventsCatalogSource">Name of the file.</param>
    public EventsCatalogProvider(
        IOptionsMonitor<ConfigurationStorageOptions>? options = default,
        string? connectionString = default,
        Uri? uri = default,
        string containerName = "eventscatalog",
        string eventsCatalogSource = "events_catalog.json",
        int refreshFreqInMin = 15)
    {
        // When options are supplied they override the connection string, container name and file
        // name parameters, and only the first configured connection string is used. Without
        // options, null arguments become empty strings, which TryInitializeEventCatalogAsync
        // treats as missing settings.
        this.connectionString = options != null ? options.CurrentValue.ConnectionStrings[0] : connectionString ?? string.Empty;
        this.containerName = options != null ? options.CurrentValue.ContainerName : containerName ?? string.Empty;
        this.eventsCatalogSource = options != null ? options.CurrentValue.EventsCatalogSource : eventsCatalogSource ?? string.Empty;
        this.uri = uri;
        this.refreshFreqInMin = refreshFreqInMin;
    }

    /// <summary>
    /// Builds provider from the URI.
    /// </summary>
    /// <param name="uri">The URI of the provider</param>
    /// <param name="containerName">Name of the container.</param>
    /// <param name="eventsCatalogSource">Name of the file.</param>
    /// <returns><see cref="EventsCatalogProvider"/></returns>
    public static EventsCatalogProvider BuildProviderFromUri(Uri uri, string containerName = "eventscatalog",
        string eventsCatalogSource = "events_catalog.json", int refreshFreqInMin = 15) => new(uri: uri, containerName: containerName,
        eventsCatalogSource: eventsCatalogSource, refreshFreqInMin: refreshFreqInMin);

    /// <inheritdoc/>
    public void Dispose()
    {
        // Don't process discard calls
        // If this function is being called the user wants to discard
        // the object.
        if (this.disposed)
        {
            return;
        }

        // Set before the remaining steps, so a repeated call returns at the check above.
        this.disposed = true;

        if (eventCatalog != null)
        {
            Dispose();
        }
        cancellationTokenSource.Cancel();
    }

    /// <inheritdoc />
    public async Task<IEnumerable<IEventType>> GetApplicationEventsAsync()
    {
        // Once a list exists it is returned without the refresh check, so a newer blob reaches
        // this method only after another getter has triggered a reload that replaces the list.
        if (catalogApplicationEvents != null)
        {
            return catalogApplicationEvents;
        }

        await TryInitializeEventCatalogAsync().ConfigureAwait(false);

        // Gives an empty list rather than null when settings are missing or loading failed.
        return catalogApplicationEvents ?? new List<IEventType>(0);
    }

    /// <inheritdoc />
    public async Task<IEventType?> GetEventByCodeAsync(string code)
    {
        // The code must parse as a non-negative integer, but the lookup below compares the
        // original string. For example, "007" passes this check yet matches only an event whose
        // Code is exactly "007", not "7".
        if (!int.TryParse(code, out int intValue) || intValue < 0)
        {
            Telemetry.Telemetry.TrackTrace("EventsCatalogProvider: Code is invalid", TorrinixLogLevel.Error);
            return null;
        }

        await TryInitializeEventCatalogAsync().ConfigureAwait(false);

        if (eventCatalog != null)
        {
            // Ordinal, case-sensitive string match; null when no event has that code.
            return eventCatalog.Events.FirstOrDefault(x => x.Code == code);
        }

        Telemetry.Telemetry.TrackTrace("EventsCatalogProvider GetEventByCodeAsync: eventCatalog is null", TorrinixLogLevel.Error);
        return null;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<IEventType>> GetEventsBySeverityAsync(EventSeverityType severity)
    {
        await TryInitializeEventCatalogAsync().ConfigureAwait(false);

        if (eventCatalog != null)
        {
            // The result is deferred: it filters the Events collection read here when the caller
            // enumerates it, even if a reload has replaced the catalog since.
            return eventCatalog.Events.Where(x => x.Severity == severity) ?? Array.Empty<IEventType>();
        }

        Telemetry.Telemetry.TrackTrace("EventsCatalogProvider GetEventsBySeverityAsync: eventCatalog is null", TorrinixLogLevel.Error);
        return new List<IEventType>(0);
    }

    /// <inheritdoc />
    public async Task<IEventsCatalog> GetEventsCatalogAsync()
    {
        await TryInitializeEventCatalogAsync().ConfigureAwait(false);

        if (eventCatalog != null)
        {
            return eventCatalog;
        }

        Telemetry.Telemetry.TrackTrace("EventsCatalogProvider GetEventsCatalogAsync: eventCatalog is null", TorrinixLogLevel.Error);

        // Stores an empty catalog so callers get a non-null result; because it has no events,
        // IsFileReloadRequired still returns true and the next call tries to load again.
        eventCatalog = new EventsCatalog(new List<EventType>(), 0);

        return eventCatalog;
    }

    /// <inheritdoc />
    public async Task<Dictionary<string, IEventType?>> GetEventsInfoByCodesAsync(List<string?> codes)
    {
        // An empty list returns an empty dictionary before any load is attempted.
        if (!codes.Any())
        {
            Telemetry.Telemetry.TrackTrace("EventsCatalogProvider: Code is invalid", TorrinixLogLevel.Error);
            return new Dictionary<string, IEventType?>(0);
        }

        await TryInitializeEventCatalogAsync().ConfigureAwait(false);

        if (eventCatalog == null)
        {
            Telemetry.Telemetry.TrackTrace("EventsCatalogProvider GetEventsInfoByCodesAsync: eventCatalog is null", TorrinixLogLevel.Error);
            return new Dictionary<string, IEventType?>(0);
        }

        // Matching here ignores case, but the per-code lookup below compares exactly. So a
        // requested "abc" pulls in an event coded "ABC" yet still maps to null.
        var events = eventCatalog.Events.Where(x => codes.Contains(x.Code, StringComparer.OrdinalIgnoreCase)).ToList() ??
            Enumerable.Empty<IEventType>().ToList();

        var dict = new Dictionary<string, IEventType?>();

        foreach (var code in codes)
        {
            // Every requested code gets a key, with null when no event matches; Add throws on a
            // code repeated in the list and on a null code.
            dict.Add(code!, events.FirstOrDefault(x => x.Code == code));
        }

        return dict;
    }

    /// <summary>
    /// Checks if the file should be reloaded
    /// </summary>
    /// <param name="date">Last file modification date</param>
    /// <returns>True if the file should be reloaded</returns>
    private bool IsFileReloadRequired(DateTimeOffset? date)
    {
        // Checked first, so a missing or empty catalog is fetched again on every call, whatever
        // the next-check time.
        if (eventCatalog == null || !eventCatalog.Events.Any())
        {
            return true;
        }

        if (!date.HasValue)
        {
            return true;
        }

        // True only once the given time is strictly past the next-check time. For example, a check
        // at 10:00 with refreshFreqInMin 15 sets 10:15, so calls up to and including 10:15 skip
        // and the first later call checks the blob.
        return DateTimeOffset.Compare(date.Value, lastFetchedInUtc) > 0;
    }

    /// <summary>
    /// Tries to initialize the event catalog.
    /// </summary>
    private async Task TryInitializeEventCatalogAsync()
    {
        // The && binds tighter than ||, so loading needs a container name and a file name plus
        // either a connection string or a URI; otherwise nothing loads.
        if (string.IsNullOrEmpty(containerName) || string.IsNullOrEmpty(eventsCatalogSource) ||
            string.IsNullOrEmpty(connectionString) && uri == null)
        {
            Telemetry.Telemetry.TrackTrace("EventsCatalogProvider: options values is empty", TorrinixLogLevel.Error);

            return;
        }

        // Fast path without taking the lock when the loaded catalog is still current.
        if (!IsFileReloadRequired(DateTimeOffset.UtcNow))
        {
            return;
        }

        // Waiting here and re-testing inside the lock lets callers queued behind a load reuse its
        // result instead of downloading again.
        await AsyncLock.WaitAsync().ConfigureAwait(false);

        try
        {
            // Performs a second check after acquiring the lock
            if (!IsFileReloadRequired(DateTimeOffset.UtcNow))
            {
                return;
            }

            // A non-empty connection string takes precedence over the URI.
            var blobContainerClient = !string.IsNullOrEmpty(connectionString)
                ? new BlobContainerClient(connectionString, containerName)
                : new BlobContainerClient(uri);

            var blobClient = blobContainerClient.GetBlobClient(eventsCatalogSource);

            // Checks the last modified file date
            var lastFileModifiedDate = await blobClient.GetPropertiesAsync();

            // A zero-length blob is reported as not found, and it still pushes the next-check time
            // forward.
            if (lastFileModifiedDate.Value == null ||
                lastFileModifiedDate.Value.ContentLength == 0)
            {
                Telemetry.Telemetry.TrackTrace("EventsCatalogProvider: TryInitializeEventCatalogAsync EventsCatalogSource file not found",
                    TorrinixLogLevel.Error);

                lastFetchedInUtc = refreshFreqInMin == 0 ? DateTimeOffset.MaxValue : DateTimeOffset.UtcNow.AddMinutes(refreshFreqInMin);
                return;
            }

            // The blob has not changed since the loaded catalog was downloaded, so only the
            // next-check time moves forward.
            if (eventCatalog != null && eventCatalog.Events.Any() &&
                lastFileModifiedDate.Value.LastModified <= loadedCatalogLastModified)
            {
                lastFetchedInUtc = refreshFreqInMin == 0 ? DateTimeOffset.MaxValue : DateTimeOffset.UtcNow.AddMinutes(refreshFreqInMin);
                return;
            }

            // Retries download 3 times
            int attempt = 0;
            // Only exceptions count as failed attempts; an error response returns at once. After
            // three exceptions the loop ends with the previous catalog and times unchanged, and
            // nothing is logged.
            while (attempt < 3)
            {
                // Each attempt downloads to a new temporary file, deleted once read.
                var downloadPath = Path.GetTempFileName();

                try
                {
                    // Writes the blob into the temporary file, and the response is checked before
                    // the file is read.
                    using var response = await blobClient.DownloadToAsync(downloadPath).ConfigureAwait(false);

                    if (response.IsError)
                    {
                        return;
                    }

                    byte[] data;

                    using (Stream stream = File.Open(downloadPath, FileMode.Open))
                    {
                        data = new byte[stream.Length];
                        await stream.ReadAsync(data, 0, (int)stream.Length);
                    }

                    using var stm = new MemoryStream(data, 0, data.Length);
                    using var jsonResult = await stm.ToJsonAsync();
                    // Replaces the shared catalog that every getter reads.
                    eventCatalog = EventsCatalogJsonSerializer.GetEventsCatalog(jsonResult.RootElement);

                    // Keeps warning events that have at least one action in the Applications
                    // category, materialised with ToList so GetApplicationEventsAsync serves it
                    // without filtering again.
                    catalogApplicationEvents = eventCatalog.Events.Where(e => e.Severity == EventSeverityType.Warning
                                                                        && e.Actions != null
                                                                        && e.Actions.Any(a => a.Category == Principals.Users.EventCategory.Applications)).ToList();

                    // Records the blob's time for the unchanged-blob test above, then schedules
                    // the next check.
                    loadedCatalogLastModified = lastFileModifiedDate.Value.LastModified;
                    lastFetchedInUtc = refreshFreqInMin == 0 ? DateTimeOffset.MaxValue : DateTimeOffset.UtcNow.AddMinutes(refreshFreqInMin);
                    return;
                }
                catch
                {
                    ++attempt;
                }
                finally
                {
                    // Runs after success, an error response or an exception, so each attempt
                    // removes its own temporary file.
                    File.Delete(downloadPath);
                }
            }
        }
        catch (Exception e)
        {
            // Catches failures outside the retry loop, such as client construction or the
            // properties request, and leaves the previous catalog in place.
            Telemetry.Telemetry.TrackTrace($"EventsCatalogProvider Exception: {e.Message}", TorrinixLogLevel.Error);
        }
        finally
        {
            // Released in finally so a failed load does not block later callers.
            AsyncLock.Release();
        }
    }
}

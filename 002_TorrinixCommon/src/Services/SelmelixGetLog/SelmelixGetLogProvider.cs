/*
 * Collects log blobs stored under year/month/day prefixes for a date range and packs them into a
 * zip held in memory. GetSelmelixLogsByUriAsync builds a container client from the URL, calls
 * DownloadFilesFromBlobContainerAsync, then ZipSelmelixBlobFiles. It traces start, end and errors
 * with a shortened container name. Every blob's content stays in memory until the zip bytes are
 * returned.
 */
using System.IO.Compression;
using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Torrinix.Providers;
using Torrinix.Telemetry;

namespace Torrinix.Common.Services.SelmelixGetLog;

public class SelmelixGetLogProvider : ISelmelixGetLogProvider, ISelmelixGetBlobLog
{
    public async Task<List<SelmelixBlobFile>> DownloadFilesFromBlobContainerAsync(BlobContainerClient blobContainer,
        DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken cancellationToken = default)
    {
        List<SelmelixBlobFile> blobDownloadedFiles = [];

        // The count of days is inclusive and uses only the date parts. A start late on day 5 and
        // an end early on day 7 give 3 iterations.
        double days = (endDate.Date - startDate.Date).TotalDays + 1;
        for (int i = 0; i < days; i++)
        {
            DateTimeOffset fromDay = startDate.AddDays(i);
            // The prefix is year/month/day of each day, built from startDate plus i days, so it
            // keeps startDate's offset.
            string filePath = $"{fromDay:yyyy}/{fromDay:MM}/{fromDay:dd}";

            // With no delimiter given, every listed item is a blob, so x.Blob is set.
            var pages = blobContainer.GetBlobsByHierarchyAsync(
                prefix: filePath,
                cancellationToken: cancellationToken).AsPages();

            await foreach (Page<BlobHierarchyItem> page in pages)
            {
                // Blobs within a page download concurrently, and pages are processed one after
                // another.
                await Task.WhenAll(
                    page.Values.Select(async x =>
                    {
                        string blobName = x.Blob.Name;
                        global::Azure.Response<BlobDownloadResult> response = await blobContainer.GetBlobClient(blobName)
                            .DownloadContentAsync(cancellationToken);

                        // The tasks add to the shared list at the same time, so the lock is
                        // needed. Entries end up in completion order, not name order.
                        lock (blobDownloadedFiles)
                        {
                            // Slashes become underscores so each zip entry is flat, for example
                            // a/b/c.log becomes a_b_c.log.
                            blobDownloadedFiles.Add(new SelmelixBlobFile(blobName.Replace("/", "_"), response));
                        }
                    })
                );
            }
        }

        return blobDownloadedFiles;
    }

    public async Task<byte[]> GetSelmelixLogsByUriAsync(Uri selmelixLogUrl, DateTimeOffset startDate,
        DateTimeOffset endDate, CancellationToken cancellationToken = default)
    {
        string logContainerName = GetLogContainerNameFromUrl(selmelixLogUrl.AbsoluteUri.ToString());
        Torrinix.Telemetry.Telemetry.TrackTrace($"GetSelmelixLogsByUriAsync. Start: {logContainerName}");

        try
        {
            BlobContainerClient blobContainerClient = new BlobContainerClient(selmelixLogUrl);

            List<SelmelixBlobFile> files =
                await DownloadFilesFromBlobContainerAsync(blobContainerClient, startDate, endDate,
                    cancellationToken);

            byte[] logFile = ZipSelmelixBlobFiles(files);

            Torrinix.Telemetry.Telemetry.TrackTrace($"GetSelmelixLogsByUriAsync. End: {logContainerName}");
            return logFile;
        }
        catch (Exception e)
        {
            Torrinix.Telemetry.Telemetry.TrackTrace($"GetSelmelixLogsByUriAsync {logContainerName}. Error: {e.Message}",
                TorrinixLogLevel.Error);
            // A bare throw rethrows with the original stack after the error is traced.
            throw;
        }
    }

    public byte[] ZipSelmelixBlobFiles(List<SelmelixBlobFile> files)
    {
        using MemoryStream memoryStream = new();
        // leaveOpen is true so disposing the archive writes its central directory without closing
        // memoryStream. ToArray runs after this block so it captures a complete zip.
        using (ZipArchive zip = new(memoryStream, ZipArchiveMode.Create, true))
        {
            for (int i = 0; i < files.Count; i++)
            {
                ZipArchiveEntry entry = zip.CreateEntry(files[i].FileName);

                using Stream readStream = files[i].ResponseBlobDownload.Value.Content.ToStream();
                using Stream writeStream = entry.Open();
                readStream.CopyTo(writeStream);
            }
        }

        return memoryStream.ToArray();
    }

    /// <summary>
    /// Returns up to 35 characters starting at the first "log" in the URL, or the whole URL if it
    /// contains none.
    /// </summary>
    private static string GetLogContainerNameFromUrl(string url, int charactersAmount = 35)
    {
        string logContainerName = url.ToString();
        int indexOfLog = logContainerName.IndexOf("log");
        if (indexOfLog < 0) return url;

        // The length is clipped at the end of the string: "log" at index 40 of a 60-character URL
        // gives 20 characters.
        int takeAmount = indexOfLog + charactersAmount > logContainerName.Length
            ? logContainerName.Length - indexOfLog
            : charactersAmount;

        return logContainerName.Substring(indexOfLog, takeAmount);
    }
}

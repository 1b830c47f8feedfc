/*
 * Downloads blob files from a given container between two dates, and packs a list of such files
 * into one zip byte array.
 */
using Azure.Storage.Blobs;

namespace Torrinix.Common.Services.SelmelixGetLog
{
    public interface ISelmelixGetBlobLog
    {
        Task<List<SelmelixBlobFile>> DownloadFilesFromBlobContainerAsync(
            BlobContainerClient blobContainer,
            DateTimeOffset startDate,
            DateTimeOffset endDate,
            CancellationToken cancellationToken = default);

        byte[] ZipSelmelixBlobFiles(List<SelmelixBlobFile> files);
    }
}

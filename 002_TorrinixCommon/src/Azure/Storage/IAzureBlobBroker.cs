/*
 * Blob storage operations addressed by blob and container name: create from text or bytes with a
 * BlobContentType, delete, check existence and read.
 */
namespace Torrinix.Common.Azure.Storage;

public interface IAzureBlobBroker
{
    Task CreateBlobAsync(string content, BlobContentType contentType, string blobName, string containerName,
        CancellationToken cancellationToken = default);

    Task CreateBlobAsync(byte[] byteArray, BlobContentType contentType, string blobName, string containerName,
        CancellationToken cancellationToken = default);

    Task<bool> DeleteBlobIfExistsAsync(string blobName, string containerName, CancellationToken cancellationToken = default);

    Task<bool> ExistsAsync(string blobName, string containerName, CancellationToken cancellationToken = default);

    /// <summary>
    /// Both read methods return the content as a string, so a blob written from bytes, such as Pfx,
    /// comes back as text here.
    /// </summary>
    Task<string> ReadBlobAsync(string blobName, string containerName, CancellationToken cancellationToken = default);

    Task<string> ReadBlobByPrefixAsync(string prefix, string blobName, string containerName,
        CancellationToken cancellationToken = default);
}

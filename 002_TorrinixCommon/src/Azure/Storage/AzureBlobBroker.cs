using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Torrinix.Common.Configuration;
using Microsoft.Extensions.Options;
using System.Text;

namespace Torrinix.Common.Azure.Storage;

/// <summary>
/// Every operation first ensures its container exists, so reads and existence checks also create a
/// missing container.
/// </summary>
public sealed class AzureBlobBroker : IAzureBlobBroker
{
    /// <summary>
    /// Holds the options value taken at construction; later changes through the monitor are not
    /// picked up.
    /// </summary>
    private readonly SelmelixDataStorageOptions                           options;
    /// <summary>
    /// Only Text and Json are mapped; any other content type throws KeyNotFoundException before
    /// upload.
    /// </summary>
    private readonly Dictionary<BlobContentType, string> contentTypes = new()
    {
        { BlobContentType.Text, "text/plain"       },
        { BlobContentType.Json, "application/json" },
    };
    /// <summary>
    /// CurrentValue is read once here, not per call.
    /// </summary>
    public AzureBlobBroker(IOptionsMonitor<SelmelixDataStorageOptions> options) => this.options = options.CurrentValue;

    /// <inheritdoc />
    public async Task CreateBlobAsync(
        string                   content,
        BlobContentType contentType,
        string                   blobName,
        string                   containerName,
        CancellationToken        cancellationToken = default)
    {
        // Содержимое контейнера
        BlobContainerClient container = await GetContainerAsync(containerName, cancellationToken);

        // Клиент для загрузки
        BlobClient blobClient = container.GetBlobClient(blobName);

        // Настройка метаданных
        var headers = new BlobHttpHeaders { ContentType = contentTypes[contentType] };

        // Загрузка данных в память
        using var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(content));

        // Загрузка данных в хранилище
        await blobClient.UploadAsync(memoryStream, new BlobUploadOptions { HttpHeaders = headers }, cancellationToken);
    }
    /// <summary>
    /// The bytes are uploaded as given, with no text encoding applied, unlike the string overload.
    /// </summary>
    public async Task CreateBlobAsync(byte[] byteArray,
                                      BlobContentType contentType,
                                      string blobName,
                                      string containerName,
                                      CancellationToken cancellationToken = default)
    {
        // Содержимое контейнера
        BlobContainerClient container = await GetContainerAsync(containerName, cancellationToken);

        // Клиент для загрузки
        BlobClient blobClient = container.GetBlobClient(blobName);

        // Настройка метаданных
        var headers = new BlobHttpHeaders { ContentType = contentTypes[contentType] };

        // Загрузка данных в память
        using var memoryStream = new MemoryStream(byteArray);

        // Загрузка данных в хранилище
        await blobClient.UploadAsync(memoryStream, new BlobUploadOptions { HttpHeaders = headers }, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<bool> DeleteBlobIfExistsAsync(string blobName, string containerName, CancellationToken cancellationToken = default)
    {
        // Получение секций
        BlobContainerClient container = await GetContainerAsync(containerName, cancellationToken);

        // Удаление блоба если существует
        var status = container.DeleteBlobIfExists(blobName, DeleteSnapshotsOption.IncludeSnapshots,
                                                  cancellationToken: cancellationToken);
        // True only when the blob existed; its snapshots are removed with it.
        return status;
    }
    /// <summary>
    /// For a missing container this returns false after the container has been created.
    /// </summary>
    public async Task<bool> ExistsAsync(string blobName, string containerName, CancellationToken cancellationToken = default)
    {
        // Контейнер
        BlobContainerClient container = await GetContainerAsync(containerName, cancellationToken);

        // Клиент
        BlobClient blobClient = container.GetBlobClient(blobName);

        // Проверка существования
        return await blobClient.ExistsAsync(cancellationToken);
    }

    /// <inheritdoc />
    public async Task<string> ReadBlobAsync(string blobName, string containerName, CancellationToken cancellationToken = default)
    {
        // Контейнер
        BlobContainerClient container = await GetContainerAsync(containerName, cancellationToken);

        // Клиент для загрузки
        BlobClient blob = container.GetBlobClient(blobName);

        // Проверка что блоб существует
        if (!await blob.ExistsAsync()) return null;

        // Память для данных
        using var memoryStream = new MemoryStream();

        // Загрузка данных из блоба
        using var downloadResponse = await blob.DownloadToAsync(memoryStream, cancellationToken);
        // A failed download returns null, the same as a missing blob, so callers cannot tell the
        // two apart.
        if (downloadResponse.IsError) return null;

        // Конвертация данных в строку
        return Encoding.UTF8.GetString(memoryStream.ToArray());
    }
    /// <summary>
    /// Matches on the file name alone, ignoring folders and extension: blobName "42" finds
    /// "{device}/{date}/42.json". The first match in listing order that can be read wins.
    /// </summary>
    public async Task<string> ReadBlobByPrefixAsync(string prefix, string blobName, string containerName, CancellationToken cancellationToken = default)
    {
        // Клиент контейнера
        BlobContainerClient container = await GetContainerAsync(containerName, cancellationToken);

        // Выборка всех блобов по префиксу
        var traits = BlobTraits.All;
        // Includes snapshots, versions and deleted entries, which share the base blob's name.
        var states = BlobStates.All;
        // Listing is paged lazily; a null prefix lists the whole container.
        var items = container.GetBlobsAsync(traits, states, prefix, cancellationToken);

        // Поиск блоба по идентификатору
        await foreach (BlobItem item in items)
            if (Path.GetFileNameWithoutExtension(item.Name) == blobName)
            {
                var content = await ReadBlobAsync(item.Name, containerName, cancellationToken);
                if (content != null) return content;
            }

        // Ничего не найдено
        return null;
    }
    /// <summary>
    /// Builds a new client on each call from the first configured connection string; an empty list
    /// throws here.
    /// </summary>
    private async Task<BlobContainerClient> GetContainerAsync(string containerName, CancellationToken cancellationToken)
    {
        // Клиент для взаимодействия с контейнером
        var blobContainerClient = new BlobContainerClient(options.ConnectionStrings[0], containerName);

        // Создать контейнер если не создан
        await blobContainerClient.CreateIfNotExistsAsync(PublicAccessType.None, cancellationToken: cancellationToken).ConfigureAwait(false);

        // The container is created private, with no public access.
        return blobContainerClient;
    }
}

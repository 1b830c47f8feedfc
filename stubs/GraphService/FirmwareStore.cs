// Part of the stand-in for the Torrinix service: the cloud's firmware store behind 003's IFirmwareHandler (the
// firmware list the portal offers for an OS update, and the upload location). Firmware files are blobs of the
// "Storage:SelmelixData" FirmwareContainerName container (Azurite on 127.0.0.1), named as 002's
// AzureBlobHelper.GetFirmwareBlobName names them: {model}/{type}/{version}/{fileName}.
using Azure.Storage.Blobs;
using Azure.Storage.Sas;
using Microsoft.Extensions.Options;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Configuration;
using Torrinix.Providers;

namespace Torrinix.GraphService;

public sealed class FirmwareStore(IOptions<SelmelixDataStorageOptions> options) : IFirmwareHandler
{
    private static readonly TimeSpan Lifetime = TimeSpan.FromHours(1);

    private async Task<BlobContainerClient> ContainerAsync(CancellationToken cancellationToken)
    {
        var container = new BlobServiceClient(options.Value.ConnectionStrings.First()).GetBlobContainerClient(options.Value.FirmwareContainerName);
        await container.CreateIfNotExistsAsync(cancellationToken: cancellationToken);
        return container;
    }

    public async Task<BlobLocationResponse> GetFirmwareLocationAsync(IFirmwareUploadRequest request, SelmelixStoragePermissions selmelixPermissions, CancellationToken cancellationToken = default)
    {
        var name = AzureBlobHelper.GetFirmwareBlobName(request.Model, request.Type, request.Version, request.FileName);
        var all = selmelixPermissions == SelmelixStoragePermissions.All;
        var permissions = (BlobSasPermissions)0;
        if (all || selmelixPermissions.HasFlag(SelmelixStoragePermissions.Read)) permissions |= BlobSasPermissions.Read;
        if (all || selmelixPermissions.HasFlag(SelmelixStoragePermissions.Add)) permissions |= BlobSasPermissions.Add | BlobSasPermissions.Create;
        if (all || selmelixPermissions.HasFlag(SelmelixStoragePermissions.Update)) permissions |= BlobSasPermissions.Write;
        if (all || selmelixPermissions.HasFlag(SelmelixStoragePermissions.Delete)) permissions |= BlobSasPermissions.Delete;
        var blob = (await ContainerAsync(cancellationToken)).GetBlobClient(name);
        return new BlobLocationResponse(blob.GenerateSasUri(permissions, DateTimeOffset.UtcNow.Add(Lifetime)), name);
    }

    public async Task<List<FirmwareInfo>> GetStoredFirmwaresAsync(IFirmwareListRequest request, CancellationToken cancellationToken = default)
    {
        var container = await ContainerAsync(cancellationToken);
        var firmwares = new List<FirmwareInfo>();
        await foreach (var item in container.GetBlobsAsync(cancellationToken: cancellationToken))
        {
            var parts = item.Name.Split('/', 4);
            if (parts.Length < 4
                || (request.Model is not null && !string.Equals(parts[0], request.Model, StringComparison.OrdinalIgnoreCase))
                || (request.Type is not null && parts[1] != request.Type)
                || (request.Version is not null && parts[2] != request.Version))
                continue;
            // The station downloads the file it is sent to: a read-only location.
            var uri = container.GetBlobClient(item.Name).GenerateSasUri(BlobSasPermissions.Read, DateTimeOffset.UtcNow.Add(Lifetime));
            firmwares.Add(new FirmwareInfo(parts[3], uri, parts[0], parts[1], parts[2]));
        }
        return firmwares;
    }
}

/*
 * Firmware storage access: resolves a blob location for an upload request under the given storage
 * permissions, and lists the stored firmware.
 */
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Providers;

public interface IFirmwareHandler
{
    Task<BlobLocationResponse> GetFirmwareLocationAsync(
          IFirmwareUploadRequest request,
          SelmelixStoragePermissions selmelixPermissions,
          CancellationToken cancellationToken = default);

    Task<List<FirmwareInfo>> GetStoredFirmwaresAsync(IFirmwareListRequest request, CancellationToken cancellationToken = default);
}

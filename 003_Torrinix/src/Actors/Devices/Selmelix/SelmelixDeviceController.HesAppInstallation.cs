/*
 * Handles the two requests that create or change a HES application installation attached to this
 * Selmelix device, working through the Torrinix graph client. The add handler builds an
 * installation from the request, updates it if the device already lists one with that id, or adds
 * it otherwise. The update handler replaces only the configuration of an existing installation.
 * Both handlers reset the installation's grain after writing. Both handlers record failures on
 * their telemetry operation and return them as error responses instead of throwing.
 */
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

// ReSharper disable once InconsistentNaming
namespace Torrinix.Actors.Devices.Selmelix;

/// <inheritdoc />
public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
{
    /// <summary>
    /// Static fields, so every controller instance shares one allocator per edge type.
    /// </summary>
    private static class AllocatorCache
    {
        public static ResourceAllocator<Edges.Device> DeviceResource;

        public static ResourceAllocator<global::Torrinix.Actors.Devices.Edges.SelmelixDevice> SelmelixDeviceResource;

        public static ResourceAllocator<Edges.Transaction> TransactionResource;

        public static ResourceAllocator<Edges.DeviceConfiguration> DeviceConfigurationResource;
    }

    /// <inheritdoc />
    public async ValueTask<AddHesAppInstallationResponseMessage?> OnAddHesAppInstallationAsync(
        AddHesAppInstallationRequestMessage message, CancellationToken cancellationToken)
    {
        using var t = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(
            operation: nameof(OnAddHesAppInstallationAsync));

        try
        {
            var msgReq = message.Request;
            // The configuration id is used both as the new installation's id and as the key for
            // finding an existing one.
            var id = msgReq.Configuration.Id;

            var newHesAppInstall = new HesApplicationInstallation(msgReq.ApplicationId,
                msgReq.Configuration, msgReq.DeviceId, id, msgReq.InstallDate, msgReq.Name,
                OwnerId, msgReq.Version, msgReq.VersionId, status: msgReq.Status,
                suspendedReason: msgReq.SuspendedReason, price: msgReq.Price,
                applicationName: msgReq.ApplicationName);

            // A null result means this device has no installation with this id yet, which sends
            // control to the add path below.
            var update = await TorrinixGraphClient.Devices.Selmelix[Id].Applications.Request()
                .SingleOrDefault(i => i.Id == id)
                .GetAsync(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            if (update is not null)
            {
                await TorrinixGraphClient.HesApplicatiosInstallations[id].Request()
                    .UpdateAsync(newHesAppInstall, cancellationToken)
                    .ConfigureAwait(false);

                // The reset is awaited only after the update completes, so it follows the stored
                // change.
                await TorrinixGraphClient.HesApplicatiosInstallations[id].Request()
                    .ResetGrainAsync(cancellationToken);

                return new AddHesAppInstallationResponseMessage(message, newHesAppInstall);
            }

            // The response on this path carries the value returned by the add call, not the
            // locally built installation.
            var add = await AddHesApplicationInstallationAsync(newHesAppInstall, cancellationToken);

            await TorrinixGraphClient.HesApplicatiosInstallations[id].Request()
                .ResetGrainAsync(cancellationToken);

            return new AddHesAppInstallationResponseMessage(message, add);
        }
        catch (Exception ex)
        {
            // The exception is recorded on the telemetry operation and returned inside the
            // response, so the caller never sees it thrown.
            t.TrackException(ex);
            return AddHesAppInstallationResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }
    
    /// <inheritdoc />
    public async ValueTask<UpdateHesAppInstallationResponseMessage?> OnUpdateHesAppInstallationRequestMessageAsync(
        UpdateHesAppInstallationRequestMessage message, CancellationToken cancellationToken)
    {
        using var t = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(
            operation: nameof(OnUpdateHesAppInstallationRequestMessageAsync));

        try
        {
            // Single is used here, unlike the add path; if the lookup fails, the catch below turns
            // the failure into an error response.
            var existing = await TorrinixGraphClient.Devices.Selmelix[Id].Applications.Request()
                .Single(i => i.Id == message.Request.HesAppId)
                .GetAsync(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            // The with-expression copies the existing record and changes only Configuration, so
            // every other stored field is kept.
            var update = existing with { Configuration = message.Request.Configuration };

            await TorrinixGraphClient.VertexContainer.UpdateAsync(update, cancellationToken);

            await TorrinixGraphClient.HesApplicatiosInstallations[update.Id].Request()
                .ResetGrainAsync(cancellationToken);

            return new UpdateHesAppInstallationResponseMessage(message, update);
        }
        catch (Exception ex)
        {
            t.TrackException(ex);
            return UpdateHesAppInstallationResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }
}

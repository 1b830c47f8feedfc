using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Graph.Diagnostics;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;

namespace Torrinix.Actors.HesApplications
{
    public partial interface IHesApplicationInstallation
        : IEdge<IHesApplication, ISelmelixDevice> { }

    public partial record HesApplicationInstallation
    {
        [JsonSerializable(typeof(IHesApplicationInstallation))]
        internal partial class HesApplicationInstallationJsonSerializerContextCore : TorrinixJsonSerializerContext { }
    }
}

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Request payload for uninstall. The explicit interface member exposes the record's positional
    /// property through the contract the device request messages consume.
    /// </summary>
    file record HesAppInstallationRequest(Guid AppInstallationId) : IHesAppInstallationRequest
    {
        Guid IHesAppInstallationRequest.AppInstallationId => AppInstallationId;
    }

    /// <summary>
    /// Request payload for a configuration update. It carries the full merged configuration, not
    /// just the new definition.
    /// </summary>
    file record HesAppInstallationUpdateRequest(IApplicationConfiguration Configuration, Guid AppInstallationId)
        : IHesAppInstallationUpdateRequest
    {
        Guid IHesAppInstallationUpdateRequest.AppInstallationId => AppInstallationId;
    }

    partial record SelmelixDeviceController
    {
        public sealed partial class ApplicationCollectionRequestBuilder
        {
            public partial record CollectionRequest<T>
                : EdgeCollectionRequest<Edges.HesApplicationInstallation, T, CollectionRequest<T>>
                where T : Vertex, IHesApplicationInstallation
            {
                /// <summary>
                /// Replaces the definition of one installed app on the controller's device and
                /// returns the installation the device reports after the update. A failed response
                /// becomes a RequestException.
                /// </summary>
                public async Task<IHesApplicationInstallation> UpdateConfigurationAsync(Guid appInstallationId,
                    IApplicationConfigurationDefinition definition,
                    CancellationToken cancellationToken)
                {
                    using var telemetry = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                    // Both the controller and the telemetry scope are disposed when the method
                    // exits, so every step below runs inside one tracked operation.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync)
                        .ConfigureAwait(false);

                    // Single requires exactly one installation with this id on this device; unlike
                    // uninstall, a missing installation is not turned into an ArgumentException
                    // here.
                    var installation = await TorrinixGraphClient.Devices.Selmelix[controller.Id].Applications.Request()
                        .Single(i => i.Id == appInstallationId)
                        .GetAsync(cancellationToken).ConfigureAwait(false);

                    // A configuration of any other type yields null here, and is then treated the
                    // same as having no configuration.
                    var config = installation.Configuration as ApplicationConfiguration;
                    ApplicationConfiguration? newConfig = null;

                    // With no usable configuration, a new one is built for this installation id
                    // with the given definition. Otherwise the `with` copy keeps every other field
                    // and swaps only the definition.
                    if (config == null)
                        newConfig = new ApplicationConfiguration(appInstallationId, true, definition,
                            null);
                    else newConfig = config with {Definition = definition};

                    // The message is addressed to the controller's own device id and uses its
                    // connected-response context.
                    var updateRequest = new UpdateHesAppInstallationRequestMessage(controller.Context.ConnectedResponse,
                        controller.Id,
                        new HesAppInstallationUpdateRequest(newConfig, appInstallationId));

                    var responseMessage = await controller.HandleRequestAsync(updateRequest,
                        controller.OnUpdateHesAppInstallationRequestMessageAsync,
                        UpdateHesAppInstallationResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    // The device's result is returned only on success; any error response is
                    // rethrown as a RequestException built from that error.
                    return responseMessage.Succeeded()
                        ? responseMessage.Result
                        : throw RequestException.ForError(responseMessage.Error);
                }

                /// <summary>
                /// Removes one app from the device, but only after confirming the installation
                /// exists and that no other app depends on its version.
                /// </summary>
                public async Task<IHesApplicationInstallation> UninstallAsync(Guid appInstallationId, CancellationToken cancellationToken)
                {
                    using var telemetry = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync)
                        .ConfigureAwait(false);

                    var existInstallation = await TorrinixGraphClient.Devices.Selmelix[controller.Id].Applications.Request()
                         .SingleOrDefault(i => i.Id == appInstallationId)
                         .GetAsync(cancellationToken).ConfigureAwait(false);

                    // After this guard existInstallation cannot be null, which is why the next
                    // line suppresses the null warning.
                    Guard.Throw.ArgumentException(existInstallation == null, "Installation is not found");

                    // Dependants are looked up by the installed version, not by the installation
                    // id.
                    var dependants = await GetDependantsAsync(existInstallation!.VersionId, cancellationToken)
                        .ConfigureAwait(false);

                    // Any dependant blocks the uninstall as a bad request, so dependants must be
                    // removed first.
                    if (dependants.Any())
                        throw RequestException.BadRequest("Please uninstall app dependants from the device first");

                    var uninstallRequest = new UninstallHesAppInstallationRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        new HesAppInstallationRequest(appInstallationId));

                    var responseMessage = await controller.HandleRequestAsync(uninstallRequest,
                        controller.OnUninstallHesAppInstallationAsync,
                        UninstallHesAppInstallationResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    return responseMessage.Succeeded()
                        ? responseMessage.Result
                        : throw RequestException.ForError(responseMessage.Error);
                }
            }
        }
    }
}

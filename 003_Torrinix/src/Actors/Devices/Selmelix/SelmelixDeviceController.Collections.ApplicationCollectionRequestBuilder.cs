/*
 * Adds three device operations on application installations to a nested collection request:
 * install, suspend and uninstall. Each method opens a telemetry operation and obtains a controller
 * through SafeGetControllerAsync, which is disposed asynchronously when the method ends. It then
 * wraps a payload in a request message that carries the controller's connected response and id,
 * and passes it to controller.HandleRequestAsync with the matching controller handler. A succeeded
 * response yields the result; otherwise RequestException.ForError is thrown, and any exception is
 * recorded on the telemetry operation and rethrown. Install also reads the portal's application
 * catalogue and the device's current installations to decide which versions to send.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Immutable;
using Torrinix.Graph.Vertices;
using System.Threading;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Responses;
using Torrinix.Messaging;
using System.Linq.Expressions;
using Torrinix.Graph;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Telemetry;
using System.Linq;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController
{
    public sealed partial class ApplicationCollectionRequestBuilder
    {
        public partial record CollectionRequest<T>
        {
            /// <summary>
            /// Installs an application version on the device asynchronously.
            /// </summary>
            /// <param name="appVersion">The application version.</param>
            /// <param name="definition">Configuration definition associated with the installation.</param>
            /// <returns>The application installation created on the device.</returns>
            public async Task<IHesApplicationInstallation> InstallAsync(IHesApplicationVersion appVersion, IApplicationConfigurationDefinition definition, CancellationToken cancellationToken = default)
            {
                // Disposed when the method returns or throws, after the outer catch has recorded
                // any exception on it.
                using var telemetry = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    // Checked first, so a null version fails before any controller is obtained or
                    // any catalogue query is made.
                    System.Guard.Throw.IfNull(appVersion);

                    await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync)
                        .ConfigureAwait(false);

                    // Every version the portal catalogue lists for the same application, not only
                    // the requested one; used below when nothing of this application is installed
                    // on the device yet.
                    var versions = await TorrinixGraphClient.Portal.VendorsAndApplications.Root.ApplicationsAll().All().Versions
                            .Where(i => i.ApplicationId == appVersion.ApplicationId)
                            .GetAsync(cancellationToken)
                            .ConfigureAwait(false);

                    // The device's current installations of the same application, fetched through
                    // this collection request's own GetAsync.
                    var applications = (await GetAsync(cancellationToken))
                        .Where(a => a.ApplicationId == appVersion.ApplicationId);

                    var installedVersions = applications
                        .Where(i => i.Configuration.IsInstalled)
                        .Select(i => i.VersionId);

                    // By default only the requested version is sent. Example: the catalogue lists
                    // v1, v2 and v3 for app A, the device has v1 installed, and v2 is requested;
                    // installedVersions is not empty, so only v2 is queued.
                    var requestVersions = new IHesApplicationVersion[1] { appVersion };
                    // When no version is installed and the catalogue answered, every catalogue
                    // version is queued instead, in catalogue order. Example: nothing is installed
                    // and v2 is requested, so the queue is [v1, v2, v3]. The filter on
                    // installedVersions removes nothing here because it is empty. An empty
                    // catalogue list gives an empty queue.
                    if (!installedVersions.Any() && versions is not null)
                    {
                        requestVersions = versions.Where(v => !installedVersions.Contains(v.Id)).ToArray();
                    }

                    var versionsId = requestVersions.Select(i => i.Id);

                    // Existing device installations whose version is among the queued ones; the
                    // exclusive-state check in the loop reads them.
                    var installations = applications
                        .Where(i => versionsId.Contains(i.VersionId));

                    foreach (var app in requestVersions)
                    {
                        // Looks up the application record for each queued version so that its
                        // ExclusiveRunningState can be read.
                        var application = await TorrinixGraphClient.Portal.VendorsAndApplications
                            .Root.ApplicationsAll().All()
                            .SingleOrDefault(i => i.Id == app.ApplicationId)
                            .GetAsync(cancellationToken)
                            .ConfigureAwait(false);

                        if (application is not null)
                        {
                            // An application whose exclusive running state is set and is not None
                            // may not be installed again over an installed copy of the same
                            // version. This throw lies outside the inner try, so it ends the whole
                            // method instead of moving on to the next version.
                            if (application.ExclusiveRunningState != null && application.ExclusiveRunningState != ExclusiveRunningState.None)
                            {
                                if (installations?.Any(i => i.VersionId == app.Id && i.Configuration.IsInstalled) == true)
                                {
                                    throw new InvalidOperationException($"{application.DisplayName}: Install Failed. Exclusive running state items can not be installed");
                                }
                            }
                        }

                        // The same definition is passed for every queued version.
                        var message = new AddHesAppInstallationRequestMessage(controller.Context.ConnectedResponse, controller.Id, new HesAppInstallationRequest(app.ApplicationId, app.Id, definition));

                        try
                        {
                            var response = await controller.HandleRequestAsync(message, controller.OnDeviceAddHesAppInstallationAsync, cancellationToken)
                                .ConfigureAwait(false);

                            // Without KeepAlive, a success on a version other than the requested
                            // one is not returned, and the loop moves on to the next version. With
                            // KeepAlive, the first success is returned. In the [v1, v2, v3]
                            // example without KeepAlive, v1 is installed and then the call returns
                            // the installation for v2.
                            if (response.Succeeded())
                            {
                                if (definition.KeepAlive || appVersion.Id == app.Id)
                                    return response.Value!;
                            }
                            else throw RequestException.ForError(response.Error);
                        }
                        catch (Exception ex)
                        {
                            // Without KeepAlive, failures of non-requested versions are recorded
                            // and skipped. A failure of the requested version, or any failure
                            // under KeepAlive, is rethrown and recorded again by the outer catch.
                            telemetry.TrackException(ex);
                            if (definition.KeepAlive || appVersion.Id == app.Id)
                                throw;
                        }
                    }

                    // Reached only when the loop finishes without returning, for example when the
                    // queue is empty or the requested version is not in it.
                    throw new InvalidOperationException($"Failed attempt for all versions of package {appVersion.ApplicationPackageName}");

                }
                catch (Exception ex)
                {
                    telemetry.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Suspends an application installation asynchronously.
            /// </summary>
            /// <param name="appInstallationId">The unique identifier of the application installation to be suspended.</param>
            /// <param name="suspendedReason">The reason for the suspension.</param>
            /// <param name="cancellationToken">A cancellation token that can be used to cancel the operation.</param>
            /// <returns><c>true</c> when the installation was suspended.</returns>
            public async Task<bool> SuspendAsync(Guid appInstallationId, SuspendedReason suspendedReason, CancellationToken cancellationToken = default)
            {
                using var telemetry = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync)
                        .ConfigureAwait(false);

                    // Looks up the installation on this device by id; when there is no match, the
                    // guard below throws ArgumentException before any message is sent.
                    var request = TorrinixGraphClient.Devices.Selmelix[controller.Id].Applications
                        .Request().SingleOrDefault(i => i.Id == appInstallationId);

                    var installation = await request.GetAsync(cancellationToken)
                        .ConfigureAwait(false);

                    System.Guard.Throw.ArgumentException(installation == null, "Installation is not found");

                    var message = new SuspendHesAppInstallationRequestMessage(controller.Context.ConnectedResponse, controller.Id, new HesAppInstallationSuspendRequest(appInstallationId, suspendedReason));

                    // Unlike the install and uninstall calls, this call also passes
                    // BooleanResponseMessage.ForException to HandleRequestAsync.
                    var response = await controller.HandleRequestAsync(message, controller.OnSuspendHesAppInstallationAsync, BooleanResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    // False is never returned: a failed response throws instead.
                    if (response.Succeeded())
                        return true;

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception ex)
                {
                    telemetry.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Uninstalls an application from the device asynchronously.
            /// </summary>
            /// <param name="appInstallationId">The unique identifier of the application installation to be uninstalled.</param>
            /// <param name="cancellationToken">A cancellation token that can be used to cancel the operation.</param>
            /// <returns>A task that represents the asynchronous operation.</returns>
            /// <exception cref="RequestException">Thrown when the application installation request fails.</exception>
            public async Task<IHesApplicationInstallation> UninstallAsync(Guid appInstallationId, CancellationToken cancellationToken = default)
            {
                using var telemetry = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync)
                        .ConfigureAwait(false);

                    var versions = await controller.TorrinixGraphClient.Portal.VendorsAndApplications.Root.ApplicationsAll().All().Versions
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(false);

                    var request = controller.TorrinixGraphClient.Devices.Selmelix[controller.Id].Applications.Request().SingleOrDefault(i => i.Id == appInstallationId);
                    var installation = await request.GetAsync(cancellationToken)
                        .ConfigureAwait(false);

                    // The removal request carries only the installation id.
                    var message = new UninstallHesAppInstallationRequestMessage(controller.Context.ConnectedResponse, controller.Id, new HesAppInstallationRemoveRequest { Id = appInstallationId });

                    var response = await controller.HandleRequestAsync(message, controller.OnUninstallHesAppInstallationAsync, cancellationToken)
                        .ConfigureAwait(false);

                    // Returns the installation object reported in the device handler's response.
                    if (response.Succeeded())
                        return response.Value!;

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception ex)
                {
                    telemetry.TrackException(ex);
                    throw;
                }
            }
        }
    }
}

/*
 * Manages application installations on one Selmelix device controller: installing, reconfiguring,
 * uninstalling, suspending and removing them, sending requests to an installed app, and listing a
 * version's missing dependencies or installed dependants. The mutating methods and the request
 * method share one path: resolve the controller through SafeGetControllerAsync with
 * GetControllerAsync, build a message addressed to controller.Id with
 * controller.Context.ConnectedResponse as reply target, and pass it to
 * controller.HandleRequestAsync with the matching handler and ForException factory. Install,
 * update, uninstall, suspend and remove turn an unsuccessful response into
 * RequestException.ForError. InstallAsync alone checks the graph first: the application, its type,
 * installed dependencies and existing installations of the same application. Some methods run
 * inside a telemetry operation that records any exception and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Extensions;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController
{
    /// <inheritdoc cref="ISelmelixDeviceController.Applications" />
    public sealed partial class ApplicationCollectionRequestBuilder
    {
        /// <summary>
        /// Prepares collection request for installed hes apps onto the current <see cref="SelmelixDeviceController"/>.
        /// </summary>
        /// <typeparam name="T">Select type of collection.</typeparam>
        public partial record CollectionRequest<T> : EdgeCollectionRequest<Edges.HesApplicationInstallation, T, CollectionRequest<T>>
            where T : Vertex, IHesApplicationInstallation
        {
            /// <summary>
            /// Held as an expression tree rather than a compiled delegate, so it is data a query
            /// provider can translate. It matches an edge only when its Relationship equals the
            /// discriminator GraphTypeExtensions yields for the installation edge type.
            /// </summary>
            private static readonly Expression<Func<Edges.HesApplicationInstallation, bool>>
                IsValidRelationship = (e) =>
                    e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.HesApplicationInstallation>();
            
            /// <summary>
            /// Installs a <see cref="IHesApplication"/> onto a <see cref="ISelmelixDeviceController"/> via an
            /// <see cref="IHesApplicationInstallation"/>.
            /// </summary>
            /// <param name="appVersion">Version of the associated <see cref="HesApplication"/> to install.</param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <param name="definition">Appliction configuration to be set.</param>
            /// <returns>Installed <see cref="IHesApplicationInstallation"/> response.</returns>
            public async Task<IHesApplicationInstallation> InstallAsync(
                IHesApplicationVersion appVersion,
                IApplicationConfigurationDefinition definition,
                CancellationToken cancellationToken = default)
            {
                // Disposed when the method exits; the catch below records any exception on it
                // before rethrowing.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                // Every check, fetch and request below sits inside this try, so guard failures,
                // dependency errors and failed responses are all recorded by telemetry.
                try
                {
                    // Checked before any remote call, so a removed version costs no controller or
                    // graph lookups. Comparing with true means only an explicit true rejects.
                    Guard.Throw.ArgumentException(appVersion.IsRemoved == true,
                        "Cannot install removed version");
      
                    // Declared with await using, so the controller is disposed asynchronously on
                    // every exit path, including the throws further down.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync)
                        .ConfigureAwait(false);
                    
                    // The application is looked up by the version's ApplicationId, not by the
                    // version itself, so the checks below concern the parent application.
                    var app = await TorrinixGraphClient.HesApplications[appVersion.ApplicationId]
                        .Request()
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(false);
                    
                    // The null check comes before the other application guards because they read
                    // app's properties.
                    Guard.Throw.ArgumentException(app == null,
                        $"Application {appVersion.ApplicationId} does not exist.");

                    Guard.Throw.ArgumentException(app.IsRemoved == true,
                        $"Cannot install removed application {appVersion.ApplicationId}.");
                    
                    // The configuration definition must be for the same application type; for
                    // example an app of one type cannot receive a definition whose Type differs.
                    Guard.Throw.ArgumentException(app.AppType != definition.Type,
                        $"Application type {app.AppType} does not correspond to the configuration type {definition.Type}.");
                    
                    // Installations already on this device, with removed ones excluded through the
                    // IVirtualActor view. The Where is lazy but runs over the one awaited result,
                    // so the repeated enumerations below refilter it without fetching again.
                    var currentInstallations = (await base.GetAsync(cancellationToken))
                        .Where(i => ((IVirtualActor)i).IsRemoved != true);
                    // Version ids of the non-removed installations whose configuration is marked
                    // installed; installations that exist but are not installed are left out.
                    var installedVersions = currentInstallations.Where(i =>
                        i.Configuration.IsInstalled).Select(i => i.VersionId);
                    
                    // The target version's declared dependency versions, fetched from the graph
                    // rather than from the device.
                    var versions = await TorrinixGraphClient.HesApplications.Versions[appVersion.Id].Dependencies
                        .Request()
                        .GetAsync(cancellationToken).ConfigureAwait(false);

                    // Any dependency whose version id is not installed aborts the install.
                    // Example: the target depends on versions A and B, A is installed and B only
                    // has a non-installed installation, so B fails the Contains test and
                    // BadRequest is thrown. With no dependencies, Any is false and the install
                    // proceeds.
                    if (versions.Where(v => !installedVersions.Contains(v.Id)).Any())
                    {
                        throw RequestException.BadRequest(
                            "Please install app dependencies for the targeted app version first");
                    }

                    // Dependency version ids, used to find the device's installations of those
                    // versions.
                    var versionsId = versions.Select(v => v.Id);
                    // Installation ids, not version ids, are stored in the new configuration. The
                    // source is currentInstallations rather than installed ones, so every
                    // non-removed installation of a dependency version contributes its id.
                    var dependencies = currentInstallations
                        .Where(i => versionsId.Contains(i.VersionId))
                        .Select(i => i.Id).ToList();

                    // All non-removed installations of the same application, whatever their
                    // version.
                    var associatedInstallations = currentInstallations.Where(a => a.ApplicationId == appVersion.ApplicationId);
                    // Stays null unless a non-installed installation of this exact version can be
                    // reused.
                    Guid? generatedInstallationId = null;
                    // With no earlier installation of this application the block is skipped and a
                    // fresh id is made below.
                    if(associatedInstallations.Any())
                    {
                        // One installed copy of the application, of any version, blocks a second
                        // install on this device.
                        if (associatedInstallations.Any(i => i.Configuration.IsInstalled))
                        {
                            throw RequestException.BadRequest("Same application cannot be installed twice on the same device");
                        }

                        // An existing non-installed installation of the same version keeps its id.
                        // Example: the device holds installation X of version 1.2, not installed;
                        // installing 1.2 reuses X.Id, while installing 1.3 gets a new Guid. If two
                        // such installations share the version, SingleOrDefault throws and the
                        // catch records it.
                        var appInstallation = associatedInstallations.SingleOrDefault(i => i.VersionId == appVersion.Id);
                        generatedInstallationId = appInstallation != null ? appInstallation.Id : null;
                    }
                    
                    // The returned definition replaces the parameter, so the configuration built
                    // next carries the install-state definition and not the caller's original.
                    definition = definition.UpdateToInstallState();
                    
                    // The id is either the reused installation id or a new Guid; the dependency
                    // installation ids gathered above travel with the configuration.
                    var configuration = new ApplicationConfiguration(
                        generatedInstallationId != null ? generatedInstallationId.Value : Guid.NewGuid(),
                        true,
                        definition,
                        dependencies);
                    
                    // Register the intent to install.
                    var installDefinition = new HesApplicationInstallationDefinition(
                        appVersion.ApplicationId,
                        configuration,
                        ControllerId,
                        DateTimeOffset.UtcNow,
                        appVersion.ApplicationName,
                        appVersion.VersionNumber,
                        appVersion.Id,
                        DateTimeOffset.UtcNow,
                        applicationName: appVersion.ApplicationName,
                        status: ApplicationStatus.PendingInstall,
                        price: appVersion.Price,
                        executionStatus: null);

                    // Request device to create an app installation.
                    var request = new AddHesAppInstallationRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        installDefinition);

                    // Handle response & return app installation.
                    var response = await controller
                        .HandleRequestAsync<AddHesAppInstallationRequestMessage, AddHesAppInstallationResponseMessage>(
                            request,
                            controller.OnAddHesAppInstallationAsync,
                            AddHesAppInstallationResponseMessage.ForException,
                            cancellationToken)
                        .ConfigureAwait(false);

                    // On success the installation from the response is returned; otherwise the
                    // response's error becomes a RequestException, which the catch records and
                    // rethrows.
                    if (response.Succeeded())
                    {
                        return response.Result;
                    }
                    else
                    {
                        throw RequestException.ForError(response.Error);
                    }
                }
                catch (Exception exp)
                {
                    // A bare throw rethrows the original exception with its stack trace after
                    // telemetry has recorded it.
                    operation.TrackException(exp);
                    throw;
                }
            }

            /// <summary>
            /// Sends a request for the case given.
            /// </summary>
            /// <param name="hesApplicationRequest">Request to be sent</param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <returns><see cref="IHesApplicationResponse"/> response.</returns>
            public async Task<IHesApplicationResponse> SendRequestAsync(
                IHesApplicationRequest hesApplicationRequest,
                CancellationToken cancellationToken = default)
            {
                // Telemetry wraps the whole call, so failures while resolving the controller are
                // recorded too.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                
                try
                {
                    // No checks are made on hesApplicationRequest here; it is wrapped as is into
                    // the message below.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    // The message carries the caller's request unchanged, addressed to this
                    // controller and answered through its connected response.
                    var request = new HesApplicationRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        hesApplicationRequest);

                    // Handle response & return app request response.
                    var response = await controller
                        .HandleRequestAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>(
                            request,
                            controller.OnSendRequestAsync,
                            HesApplicationResponseMessage.ForException,
                            cancellationToken);

                    // Unlike the install and update paths, the response is not checked with
                    // Succeeded; its Result is returned as it stands.
                    return response.Result;
                }
                catch (Exception exp)
                {
                    operation.TrackException(exp);
                    throw;
                }
            }

            /// <summary>
            /// Gets app dependencies from an app version.
            /// </summary>
            /// <param name="appVersionId">The app version id.</param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <returns></returns>
            public async Task<IReadOnlyList<HesApplicationVersion>> GetDependenciesAsync(
                Guid appVersionId,
                CancellationToken cancellationToken = default)
            {
                // Same telemetry pattern: the exception is recorded and rethrown unchanged.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                
                try
                {
                    // Installations on this device; unlike InstallAsync, removed ones are not
                    // filtered out here.
                    var appsInstallation = await GetAsync(cancellationToken);
                    // Only installations whose configuration is marked installed count as
                    // satisfying a dependency.
                    var installedVersions = appsInstallation.Where(i =>
                        i.Configuration.IsInstalled).Select(i => i.VersionId);

                    // Declared dependency versions of the given version, fetched from the graph.
                    var versions = await TorrinixGraphClient.HesApplications.Versions[appVersionId].Dependencies
                        .Request()
                        .GetAsync(cancellationToken).ConfigureAwait(false);

                    // Returns the dependencies still missing on this device, the same test
                    // InstallAsync applies. Example: dependencies A and B with only A installed
                    // yields a list holding B; with all installed the list is empty.
                    return versions.Where(v => !installedVersions.Contains(v.Id)).ToImmutableList();
                }
                catch (Exception exp)
                {
                    operation.TrackException(exp);
                    throw;
                }
            }

            /// <summary>
            /// Gets app dependants from an app version.
            /// </summary>
            /// <param name="appVersionId">The app version id.</param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <returns></returns>
            public async Task<IReadOnlyList<HesApplicationVersion>> GetDependantsAsync(
                Guid appVersionId,
                CancellationToken cancellationToken = default)
            {
                // Same telemetry pattern as the other query methods.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                
                try
                {
                    // Installations on this device, removed ones included, as in
                    // GetDependenciesAsync.
                    var appsInstallation = await GetAsync(cancellationToken);
                    // Version ids of installations whose configuration is marked installed.
                    var installedVersions = appsInstallation.Where(i =>
                        i.Configuration.IsInstalled).Select(i => i.VersionId);

                    // Versions that declare the given version as a dependency.
                    var versions = await TorrinixGraphClient.HesApplications.Versions[appVersionId].Dependants.Request()
                        .GetAsync(cancellationToken).ConfigureAwait(false);

                    // Keeps only dependants installed on this device, the reverse filter of
                    // GetDependenciesAsync. Example: versions C and D depend on the given version
                    // and only C is installed, so the result holds C.
                    return versions.Where(v => installedVersions.Contains(v.Id)).ToImmutableList();
                }
                catch (Exception exp)
                {
                    operation.TrackException(exp);
                    throw;
                }
            }

            /// <summary>
            /// Updates an <see cref="IHesApplicationInstallation"/> with new configuration.
            /// </summary>
            /// <param name="appInstallationId">The current app installation id.</param>
            /// <param name="definition">New configuration.</param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <returns><see cref="IHesApplicationInstallation"/> response.</returns>
            public async Task<IHesApplicationInstallation> UpdateConfigurationAsync(
                Guid appInstallationId,
                IApplicationConfigurationDefinition definition,
                CancellationToken cancellationToken = default)
            {
                // This method has no telemetry operation and no guards; the controller is still
                // disposed on exit through await using.
                await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync)
                    .ConfigureAwait(false);

                // The handler replaces the whole configuration, so the stored one is kept and only
                // its definition is swapped.
                var installation = await TorrinixGraphClient.Devices.Selmelix[controller.Id].Applications.Request()
                    .Single(i => i.Id == appInstallationId)
                    .GetAsync(cancellationToken).ConfigureAwait(false);
                // A stored ApplicationConfiguration is copied with only Definition replaced,
                // keeping its id, flag and dependency ids. Otherwise a new one is built from the
                // installation id and flag true, without a dependency list. The definition is not
                // passed through UpdateToInstallState and not checked against the application type
                // here.
                var configuration = installation.Configuration is ApplicationConfiguration current
                    ? current with { Definition = definition }
                    : new ApplicationConfiguration(appInstallationId, true, definition);

                // The update request pairs the full configuration with the installation id.
                var request = new UpdateHesAppInstallationRequestMessage(
                    controller.Context.ConnectedResponse,
                    controller.Id,
                    new HesAppInstallationUpdateRequest(configuration, appInstallationId));

                // Handled by the controller's update handler; exceptions inside handling become a
                // response through the ForException factory.
                var response = await controller
                    .HandleRequestAsync<UpdateHesAppInstallationRequestMessage,
                        UpdateHesAppInstallationResponseMessage>(
                        request,
                        controller.OnUpdateHesAppInstallationRequestMessageAsync,
                        UpdateHesAppInstallationResponseMessage.ForException, cancellationToken)
                    .ConfigureAwait(false);

                // Success returns the updated installation; failure throws
                // RequestException.ForError, with no telemetry record in this method.
                if (response.Succeeded())
                {
                    return response.Result;
                }
                else
                {
                    throw RequestException.ForError(response.Error);
                }
            }

            /// <summary>
            /// Uninstalls an <see cref="IHesApplicationInstallation"/>.
            /// </summary>
            /// <param name="appInstallationId">The app installation id.</param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <returns><see cref="IHesApplicationInstallation"/> response.</returns>
            public async Task<IHesApplicationInstallation> UninstallAsync(
                Guid appInstallationId,
                CancellationToken cancellationToken = default)
            {
                // No telemetry and no graph checks here; only the installation id reaches the
                // controller.
                await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync)
                    .ConfigureAwait(false);

                // The uninstall request carries nothing but the installation id.
                var request = new UninstallHesAppInstallationRequestMessage(
                    controller.Context.ConnectedResponse, controller.Id,
                    new HesAppInstallationRequest(appInstallationId));

                // Handled by the controller's uninstall handler, with ForException building the
                // response for exceptions.
                var response = await controller
                    .HandleRequestAsync<UninstallHesAppInstallationRequestMessage,
                        UninstallHesAppInstallationResponseMessage>(
                        request,
                        controller.OnUninstallHesAppInstallationAsync,
                        UninstallHesAppInstallationResponseMessage.ForException, cancellationToken)
                    .ConfigureAwait(false);

                // Success returns the installation from the response; failure throws
                // RequestException.ForError.
                if (response.Succeeded())
                {
                    return response.Result;
                }
                else
                {
                    throw RequestException.ForError(response.Error);
                }
            }

            /// <summary>
            /// Suspends an <see cref="IHesApplicationInstallation"/>.
            /// </summary>
            /// <param name="appInstallationId">The app installation id.</param>
            /// <param name="suspendedReason"><see cref="SuspendedReason"/> of suspension.</param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <returns><see langword="true"/> if suspension passed.</returns>
            public async Task<bool> SuspendAsync(
                Guid appInstallationId,
                SuspendedReason suspendedReason,
                CancellationToken cancellationToken = default)
            {
                // No telemetry or checks before sending; the controller is disposed on exit
                // through await using.
                await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync)
                    .ConfigureAwait(false);
                // The suspend request carries the installation id together with the reason.
                var request =
                    new SuspendHesAppInstallationRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                        new HesAppInstallationSuspendRequest(appInstallationId, suspendedReason));

                // The reply type is BooleanResponseMessage, but only Succeeded is read below.
                var response = await controller
                    .HandleRequestAsync<SuspendHesAppInstallationRequestMessage, BooleanResponseMessage>(
                        request,
                        controller.OnSuspendHesAppInstallationAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                // The method returns true or throws; it has no path that returns false.
                if (response.Succeeded())
                {
                    return true;
                }
                else
                {
                    throw RequestException.ForError(response.Error);
                }
            }

            /// <summary>
            /// Removes an <see cref="IHesApplicationInstallation"/>.
            /// </summary>
            /// <param name="appInstallationId"></param>
            /// <param name="cancellationToken">Request cancellation token.</param>
            /// <returns><see langword="true"/> if removal passed.</returns>
            public async Task<bool> RemoveAsync(
                Guid appInstallationId,
                CancellationToken cancellationToken = default)
            {
                // Unlike uninstall and suspend, removal is wrapped in telemetry.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                
                try
                {
                    // Resolved inside the try, so failures here are recorded as well.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync)
                        .ConfigureAwait(false);
                    
                    // The remove request carries only the installation id, like uninstall.
                    var request = new RemoveHesAppInstallationRequestMessage(controller.Context.ConnectedResponse,
                        controller.Id,
                        new HesAppInstallationRequest(appInstallationId));

                    // The handler is referenced through the type name, so it is a static member,
                    // unlike the instance handlers used by the other methods.
                    var response = await controller
                        .HandleRequestAsync<RemoveHesAppInstallationRequestMessage,
                            BooleanResponseMessage>(
                            request,
                            SelmelixDeviceController.OnRemoveHesAppInstallationAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                    // As with SuspendAsync, the result is true or a thrown RequestException, never
                    // false.
                    if (response.Succeeded())
                    {
                        return true;
                    }
                    else
                    {
                        throw RequestException.ForError(response.Error);
                    }
                }
                catch (Exception exp)
                {
                    // The exception is recorded, then rethrown unchanged.
                    operation.TrackException(exp);
                    throw;
                }
            }
            
            /// <summary>
            /// Passed as a method group to SafeGetControllerAsync by every method that needs the
            /// controller; it resolves the controller for ControllerId through the graph client and
            /// passes no cancellation token.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SelmelixDeviceController> GetControllerAsync()
                => TorrinixGraphClient.Devices.Selmelix[ControllerId].Controller().GetAsync();
        }
    }
}

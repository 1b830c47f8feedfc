using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Edges;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Resources;
using Torrinix.Telemetry;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Actors.Applications.TorrinixApplications;

public sealed partial record TorrinixApplicationController
{
    /// <summary>
    /// Collection request builder for HES applications of HES manager
    /// </summary>
    public sealed partial class HesApplicationsCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal HesApplicationsCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Builds a <see cref="CollectionRequest"/> that can be used to perform other operations on this list. 
        /// </summary>
        /// <returns>A <see cref="CollectionRequest"/> that can be used to perform other operations on this list.</returns>
        public CollectionRequest Request() => new(controllerId, torrinixGraphClient);

        /// <summary>
        /// Provides collection of requests for Hes application.
        /// </summary>
        public partial record CollectionRequest : EdgeCollectionRequest<Actors.HesApplications.Edges.HesApplication, Actors.HesApplications.HesApplication, CollectionRequest>
        {
            /// <summary>
            /// Adds a new HESApplication to the torrinix application manager.
            /// </summary>
            /// <param name="hesAppDefinition">HesApplication to add.</param>
            /// <param name="cancellationToken">Optional cancellation token.</param>
            /// <returns>Added HESApplication.</returns>
            /// <exception cref="Torrinix.Graph.CollectionRequestException"></exception>
            /// <exception cref="Torrinix.Messaging.RequestException">The operation was not successful.</exception>
            /// <exception cref="Torrinix.Transactions.ConcurrencyException"></exception>
            /// <exception cref="Torrinix.Streams.StreamWriteException"></exception>
            public async Task<Actors.HesApplications.HesApplication> AddAsync(
                HesApplicationDefinition hesAppDefinition,
                CancellationToken cancellationToken = default)
            {
                // The operation scope covers the duplicate check, the creation and any rollback,
                // so all of their failures are recorded.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    // The controller is fetched directly rather than through
                    // SafeGetControllerAsync, so its exceptions reach the outer catch without that
                    // wrapper.
                    var controller = await GetControllerAsync().ConfigureAwait(false);
                    await using var _ = controller;

                    // The name check runs before anything is created, so a duplicate name leaves
                    // no vertex behind.
                    await EnsureNoDuplicateAsync(hesAppDefinition, cancellationToken).ConfigureAwait(false);

                    // The HES application is created first; it exists on its own until it is
                    // linked to the controller below.
                    var newHesApplication = await base.AddAsync(hesAppDefinition, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // This links the new HES application to the controller's
                        // HesApplicationsCollection. If linking fails, the catch block deletes the
                        // new application.
                        await TorrinixGraphClient.Applications.Torrinix[controller.Id][nameof(TorrinixApplicationController.HesApplicationsCollection)].Request()
                            .AddAsync(newHesApplication.Id, cancellationToken).ConfigureAwait(false);
                        return newHesApplication;
                    }
                    catch (Exception ex)
                    {
                        // The rollback deletes the HES application that was just created, so a
                        // failed link leaves no orphan. If this delete throws, that exception
                        // replaces the wrapped one.
                        await TorrinixGraphClient.HesApplications[newHesApplication.Id].Request().DeleteAsync(cancellationToken)
                            .ConfigureAwait(false);
                        // The original exception is kept as the inner exception, and its
                        // demystified message is put into the text.
                        throw new CollectionRequestException($"Failed to update the list of hesApplications in Torrinix Application, due to error: {ex.Demystify().Message}", ex);
                    }
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }


            private async Task EnsureNoDuplicateAsync(HesApplicationDefinition hesAppDefinition, CancellationToken cancellationToken)
            {
                // Only applications whose IsRemoved is null or false count as existing, so a
                // removed application's name can be reused. SingleOrDefault assumes at most one
                // active match.
                var hesApp = await TorrinixGraphClient.HesApplications.Request()
                    .SingleOrDefault(g => g.Name == hesAppDefinition.Name && (g.IsRemoved == null || g.IsRemoved == false))
                    .GetAsync(cancellationToken)
                    .ConfigureAwait(false);
                // Throws an ArgumentException naming the Name property when an active application
                // with that name already exists.
                Guard.Throw.ArgumentException(hesApp is not null, Strings.ArgumentException_DuplicateHesAppName, nameof(hesAppDefinition.Name));
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<TorrinixApplicationController> GetControllerAsync() => TorrinixGraphClient.Applications.Torrinix[ControllerId].Controller().GetAsync();

        }
    }
}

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
            /// Restricts edges to the HES application edges of the application.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Actors.HesApplications.Edges.HesApplication>(), static e => (Actors.HesApplications.HesApplication)e.GetVertex(), EdgeType.In)
            {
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

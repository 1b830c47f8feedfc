using System;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    public sealed partial record SelmelixDeviceController : EdgeDeviceController
    {
        /// <summary>
        /// Represents a builder for constructing requests related to a <see cref="SelmelixDeviceController"/>.
        /// </summary>
        /// <remarks>
        /// Use this record to configure and build requests targeting <see cref="SelmelixDeviceController"/> instances.
        /// </remarks>
        public sealed partial record RequestBuilder : VertexRequestBuilder
        {
            /// <summary>
            /// Provides methods for querying <see cref="SelmelixDeviceController"/> entities in the graph.
            /// </summary>
            /// <typeparam name="T">
            /// The type of entity, constrained to <see cref="Vertex"/> and <see cref="ISelmelixDevice"/>.
            /// </typeparam>
            public sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>
                where T : Vertex, ISelmelixDevice
            {
                /// <summary>
                /// Retrieves the configuration for the current Selmelix device asynchronously.
                /// </summary>
                /// <param name="cancellationToken">A token to monitor for cancellation requests.</param>
                /// <returns>The configuration of the Selmelix device.</returns>
                public async Task<IConfigurationDefinition?> GetConfigurationAsync(CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>(operation: nameof(GetConfigurationAsync));
                    try
                    {
                        // The controller is asynchronously disposed when the method exits,
                        // including on the exception path.
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        // Device failures surface as a BooleanResponseMessage built by
                        // ForException, not as a thrown exception, which is why the result is
                        // checked on the next step.
                        var response = await controller.HandleRequestAsync<GetConfigurationRequestMessage,
                            BooleanResponseMessage>(
                            new GetConfigurationRequestMessage(controller.Context.ConnectedResponse, this.Id, new ConfigurationRequest()),
                            controller.OnGetConfigurationAsync, BooleanResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);
                        // Stops here if the device did not report success, so stored configuration
                        // is read only after the device has acknowledged the request.
                        response.EnsureSuccess();
                        
                        // Query for configurations...
                        var queryText = new StringBuilder($"SELECT * FROM c WHERE c.t = '{EdgeType.Out}'");
                        // Narrows outgoing edges to those whose discriminator marks them as
                        // DeviceConfiguration, so other edge kinds are never deserialized as
                        // configurations.
                        queryText.AppendFormat(" AND c.r='{0}'",
                            GraphTypeExtensions.DiscriminatorForType<DeviceConfiguration>());
                        // The query is scoped to this device by passing its Id as the partition
                        // key, so only outgoing configuration edges of this vertex are read.
                        var configurations = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                            new QuerySpec(queryText.ToString()),
                            Id.ToString(), SelmelixDeviceController.GetDeviceConfiguration, cancellationToken: cancellationToken).ConfigureAwait(false);
                        // Only the first matching configuration is returned; when the query yields
                        // no rows the result is null rather than an exception.
                        return configurations.Any() ? configurations.First().Configuration : default;
                    }
                    catch (Exception ex)
                    {
                        // Records the failure against this operation and rethrows unchanged, so
                        // callers still see the original exception.
                        operation.TrackException(ex);
                        throw;
                    }
                }
            }
        }
    }
}

/*
 * Declares the Selmelix device interface as an edge device that is also graph-serializable, and
 * gives the controller's collection request builder an indexer. The indexer narrows the collection
 * to a single item by id, passing on the same graph client.
 */
using System;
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

namespace Torrinix.Actors.Devices.Selmelix;

[AddTypeDiscriminator]
public partial interface ISelmelixDevice : IEdgeDevice
    , ISelmelixDeviceDefinition
    , IGraphSerializable
{
}

public sealed partial record SelmelixDeviceController
    : IResource
{
    public partial class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Being internal, only code in the same assembly can create this builder; the client goes
        /// to the base class, which exposes it as TorrinixGraphClient.
        /// </summary>
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Each access builds a new RequestBuilder with no lookup or check of the id, so nothing is
        /// contacted until that builder is used.
        /// </summary>
        public RequestBuilder this[Guid id] => new RequestBuilder(id, TorrinixGraphClient);
    }
}

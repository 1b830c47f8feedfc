using System;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Enumerations;
using Torrinix.Actors.Devices.Selmelix.Extensions;
using Torrinix.Actors.Devices.Selmelix.Owned;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Devices.FirmwareUpdate.Owned;
using Torrinix.Actors.Devices.Log;
using Torrinix.Actors.Devices.Owned;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.HesDomainAccessConditions;
using Torrinix.Actors.HesDomainAccessConditions.Owned;
using Torrinix.Actors.HesDomainAccessConditions.Requests;
using Torrinix.Actors.HesDomainAccessConditions.Responses;
using Torrinix.Actors.Meters;
using Torrinix.Actors.Meters.Edges;
using Torrinix.Actors.Meters.Owned;
using Torrinix.Actors.Meters.Requests;
using Torrinix.Actors.Meters.Responses;
using Torrinix.Actors.Plc.FirmwareUpdate;
using Torrinix.Actors.Responses;
using Torrinix.Actors.SecurityProfiles;
using Torrinix.Actors.Services.Requests;
using Torrinix.Actors.Services.Responses;
using Torrinix.Auth;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Messaging.Extensions;

namespace Torrinix.Actors.Devices.Selmelix;

public partial interface ISelmelixDevice : IEdgeDevice
    , ISelmelixDeviceDefinition
    , IGraphSerializable
{
    /// <summary>
    /// The only member added on top of the inherited device contracts.
    /// </summary>
    IFirmwareUpdate FirmwareUpdate { get; set; }
}

public sealed partial record SelmelixDeviceController
    : IResource
{
    public partial class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Internal so that collection builders are only created by the graph client, which passes
        /// itself down to each builder.
        /// </summary>
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Each index access creates a new RequestBuilder for that device id. No lookup happens
        /// until a request built from it is executed.
        /// </summary>
        public RequestBuilder this[Guid id] => new RequestBuilder(id, TorrinixGraphClient);
    }
}

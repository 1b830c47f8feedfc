/*
 * Presents edge devices both as graph vertices and as request controllers. EdgeDeviceController
 * handles echo and certificate-link requests. Its nested builders let callers navigate from one
 * controller id to the related certificates, groups, virtual actors, weather stations, support
 * company and residential sites. A call passes through RequestBuilder and its lazily cached
 * collection builders and ends at a Request() object. For controller work, that object loads the
 * device's controller and hands a request message plus a handler delegate to HandleRequestAsync.
 * Request methods track failures on a telemetry operation and rethrow them, while the certificate
 * handler returns them inside an error response.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Actors.Sites.Residential;
using Torrinix.Authentication.Certificates;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Resources;
using Torrinix.Telemetry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using ICertificate = Torrinix.Authentication.Certificates.ICertificate;
using ISelmelixDevice = Torrinix.Actors.Devices.Selmelix.ISelmelixDevice;

namespace Torrinix.Actors.Devices;

/// <summary>
/// Abstract record built from JSON that acts as the controller for one edge device. The request
/// types nested inside it pass its handlers as delegates to HandleRequestAsync. Because those types
/// are nested, they can reach its private and private protected members.
/// </summary>
public abstract record EdgeDeviceController : VirtualActorController, IEdgeDevice
{
    /// <summary>
    /// Used as the type name printed by ToString below.
    /// </summary>
    public const string ProxyStreamNamespace = "EdgeDeviceController";
    public const string TelemetryStreamNamespace = "IDeviceTelemetry";

    /// <summary>
    /// Fixed to EdgeDeviceController rather than the runtime type, so a derived record that does
    /// not override it reports this same contract.
    /// </summary>
    protected override Type EqualityContract => typeof(EdgeDeviceController);

    /// <summary>
    /// Handles a device echo only when the current context is not itself a device; the guard throws
    /// InvalidOperationException when IsDevice() is true. Otherwise the message goes unchanged to
    /// the next hop through the IRequestForwarder service, with null as the second argument, and
    /// the forwarder's StringResponseMessage is returned as is.
    /// </summary>
    private protected async ValueTask<StringResponseMessage> OnEchoAsync(DeviceEchoRequestMessage requestMessage, CancellationToken cancellationToken)
    {
        Guard.Throw.InvalidOperationException(TorrinixGraphClient.TorrinixContext.IsDevice(), Torrinix.Resources.Strings.InvalidOperationException_DeviceCannotCallItself);
        return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<DeviceEchoRequestMessage, StringResponseMessage>(requestMessage, null, cancellationToken);
    }

    /// <summary>
    /// Grain echo counterpart of the overload above. It forwards through IRequestForwarder in the
    /// same way but has no device-context check, so it runs in either kind of context. Overload
    /// resolution on the message type picks this one for EchoGrainAsync.
    /// </summary>
    private protected async ValueTask<StringResponseMessage> OnEchoAsync(GrainEchoRequestMessage requestMessage, CancellationToken cancellationToken)
    {
        return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<GrainEchoRequestMessage, StringResponseMessage>(requestMessage, null, cancellationToken);
    }

    /// <summary>
    /// Links a certificate to this device by writing a pair of edges in one AddAsync call. Any
    /// exception, whether from the cast or from the edge write, is tracked and turned into an error
    /// BooleanResponseMessage rather than propagating. Callers must therefore inspect the response,
    /// which CertificateCollectionRequest.AddAsync does.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddCertificateAsync(AddCertificateRequestMessage message, CancellationToken cancellationToken)
    {
        // The operation is disposed when the method leaves, whether through the return or through
        // the catch.
        using var operation = Telemetry.Telemetry.TrackOperation<EdgeDeviceController>();
        try
        {
            // The payload is read through IVertex to get the Type and Id that the edge
            // constructors take.
            ICertificate certificate = message.Request;
            // Forward edge: a fresh Guid id, the certificate's vertex type and id, and this
            // device's id.
            var certificateEdge = new Actors.Devices.Edges.Certificate(Guid.NewGuid(), ((IVertex)certificate).Type, ((IVertex)certificate).Id, this.Id);
            // The reverse edge reuses certificateEdge.Id, so both directions share one identifier,
            // and it carries this device's Type instead of the certificate's. Example: certificate
            // C on device D gives two edges with the same new id X. One is typed by the
            // certificate and one by the device, and both name C and D.
            var deviceEdge = new Authentication.Certificates.Edges.Device(certificateEdge.Id, this.Type, ((IVertex)certificate).Id, this.Id);
            // The boolean from the graph is passed back in the response as is; a false result is
            // not turned into an error here.
            bool result = await TorrinixGraphClient.Edges.AddAsync(certificateEdge, deviceEdge, cancellationToken).ConfigureAwait(false);
            return new BooleanResponseMessage(message, result);
        }
        catch(Exception e)
        {
            operation.TrackException(e);
            // RequestException.FromException wraps the caught exception so it can be carried
            // inside the response message.
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Deserialization constructor; all JSON handling happens in the base.
    /// </summary>
    protected EdgeDeviceController(JsonElement json) : base(json) { }
    /// <summary>
    /// Prints as "EdgeDeviceController { members }" using the constant rather than the runtime type
    /// name, so derived records print the same prefix unless they override this. The space before
    /// the closing brace is added only when PrintMembers reports that it wrote something.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(ProxyStreamNamespace);
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Shortcuts on reference identity, then defers entirely to base equality; this record declares
    /// no fields of its own to compare.
    /// </summary>
    public virtual bool Equals(EdgeDeviceController? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions; it copies nothing beyond what the base copies.
    /// </summary>
    protected EdgeDeviceController(EdgeDeviceController original) : base(original) { }

    /// <summary>
    /// Entry builder for the device collection. It adds typed access to the Selmelix device subset
    /// and to single devices by id.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Stays null until Selmelix is first read; from then on the same instance is reused.
        /// </summary>
        private Selmelix.SelmelixDeviceController.CollectionRequestBuilder? selmelix;

        public CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient) { }

        /// <summary>
        /// The new modifier hides a same-named base member. The ??= operator builds the Selmelix
        /// builder once from this builder's graph client and returns the cached instance on later
        /// reads.
        /// </summary>
        public new Selmelix.SelmelixDeviceController.CollectionRequestBuilder Selmelix => selmelix ??= new Selmelix.SelmelixDeviceController.CollectionRequestBuilder(this.TorrinixGraphClient);

        /// <summary>
        /// Unlike Selmelix, a new RequestBuilder is created on every index, keyed by the given
        /// device id.
        /// </summary>
        public new RequestBuilder this[Guid id] => new RequestBuilder(id, this.TorrinixGraphClient);
    }

    /// <summary>
    /// Per-device builder that navigates from one controller id to the edge collections around it
    /// and produces entity requests for the device itself. The six related-collection builders are
    /// created lazily and cached in the fields below.
    /// </summary>
    public sealed record RequestBuilder : VertexRequestBuilder, IEquatable<EdgeDeviceController.RequestBuilder>
    {
        /// <summary>
        /// Each field is null until its matching property is first read. Equals, GetHashCode and
        /// the copy constructor all work on these fields, not on the properties.
        /// </summary>
        private CertificateCollectionRequestBuilder? certificates;
        private GroupCollectionRequestBuilder? groups;
        private VirtualActorCollectionRequestBuilder? virtualactors;
        private WeatherStationCollectionRequestBuilder? weatherStations;
        private ResidentialSiteCollectionRequestBuilder? residentialSites;
        private SupportCompanyCollectionRequestBuilder? supportCompany;

        /// <summary>
        /// Set to this sealed type, so no other builder type reports the same contract.
        /// </summary>
        protected override System.Type EqualityContract => typeof(EdgeDeviceController.RequestBuilder);
        /// <summary>
        /// Internal, so code outside the assembly obtains a RequestBuilder only through an indexer
        /// such as CollectionRequestBuilder[id].
        /// </summary>
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) :
            base(controllerId, torrinixGraphClient) { }

        /// <summary>
        /// Each of these properties builds its collection builder from this ControllerId and graph
        /// client the first time it is read, then returns that same instance.
        /// </summary>
        public CertificateCollectionRequestBuilder Certificates => certificates ??= new CertificateCollectionRequestBuilder(this.ControllerId, this.TorrinixGraphClient);
        public VirtualActorCollectionRequestBuilder Actors => virtualactors ??= new VirtualActorCollectionRequestBuilder(this.ControllerId, this.TorrinixGraphClient);
        public GroupCollectionRequestBuilder Groups => groups ??= new GroupCollectionRequestBuilder(this.ControllerId, this.TorrinixGraphClient);
        public WeatherStationCollectionRequestBuilder WeatherStations => weatherStations ??= new WeatherStationCollectionRequestBuilder(this.ControllerId, this.TorrinixGraphClient);
        public SupportCompanyCollectionRequestBuilder SupportCompany => supportCompany ??= new SupportCompanyCollectionRequestBuilder(this.ControllerId, this.TorrinixGraphClient);
        public ResidentialSiteCollectionRequestBuilder ResidentialSites => residentialSites ??= new ResidentialSiteCollectionRequestBuilder(this.ControllerId, this.TorrinixGraphClient);

        /// <summary>
        /// Returns the device as an EdgeDevice vertex, with GetEdgeDevice deciding how the fetched
        /// JSON becomes the object. The new modifier hides the base Request().
        /// </summary>
        public new EntityRequest<EdgeDevice> Request() => new EntityRequest<EdgeDevice>(ControllerId, TorrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDevice);
        /// <summary>
        /// Internal variant that allocates the EdgeDeviceController itself. The EntityRequest
        /// methods need this to call HandleRequestAsync and the handlers.
        /// </summary>
        internal EntityRequest<EdgeDeviceController> Controller() => new EntityRequest<EdgeDeviceController>(ControllerId, TorrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDeviceController);

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RequestBuilder");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Reading the six properties here forces every lazy builder into existence, so all six
        /// backing fields are set after a ToString call. The comma is added only if the base wrote
        /// members first. The method always returns true because the six members were written.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Certificates = ");
            builder.Append(Certificates);
            builder.Append(", Actors = ");
            builder.Append(Actors);
            builder.Append(", Groups = ");
            builder.Append(Groups);
            builder.Append(", WeatherStations = ");
            builder.Append(WeatherStations);
            builder.Append(", SupportCompany = ");
            builder.Append(SupportCompany);
            builder.Append(", ResidentialSites = ");
            builder.Append(ResidentialSites);
            return true;
        }

        /// <summary>
        /// Folds the base hash and the six backing fields one at a time: each step multiplies the
        /// running value by the constant and adds the next field's hash. A null field contributes
        /// 0, the default comparer's hash for null. The arithmetic wraps on overflow in the default
        /// unchecked context. Because fields are used rather than properties, the result depends on
        /// which builders have already been created.
        /// </summary>
        public override int GetHashCode() => (((((base.GetHashCode() * -1521134295 + 
            EqualityComparer<CertificateCollectionRequestBuilder?>.Default.GetHashCode(certificates)) * -1521134295 + 
            EqualityComparer<GroupCollectionRequestBuilder?>.Default.GetHashCode(groups)) * -1521134295 + 
            EqualityComparer<VirtualActorCollectionRequestBuilder?>.Default.GetHashCode(virtualactors)) * -1521134295 + 
            EqualityComparer<WeatherStationCollectionRequestBuilder?>.Default.GetHashCode(weatherStations)) * -1521134295 + 
            EqualityComparer<ResidentialSiteCollectionRequestBuilder?>.Default.GetHashCode(residentialSites)) * -1521134295 + 
            EqualityComparer<SupportCompanyCollectionRequestBuilder?>.Default.GetHashCode(supportCompany);

        /// <summary>
        /// The collection builder classes do not override Equals, so these comparisons are by
        /// reference. Each pair of fields must be both null or the very same instance, as it is
        /// after a with-copy. Two builders for the same id, where only one has read Certificates,
        /// therefore compare unequal.
        /// </summary>
        public bool Equals(RequestBuilder? other) => ReferenceEquals(this, other) ||
            (base.Equals(other) && EqualityComparer<CertificateCollectionRequestBuilder?>.Default.Equals(certificates, other.certificates)
            && EqualityComparer<GroupCollectionRequestBuilder?>.Default.Equals(groups, other.groups)
            && EqualityComparer<VirtualActorCollectionRequestBuilder?>.Default.Equals(virtualactors, other.virtualactors)
            && EqualityComparer<WeatherStationCollectionRequestBuilder?>.Default.Equals(weatherStations, other.weatherStations)
            && EqualityComparer<ResidentialSiteCollectionRequestBuilder?>.Default.Equals(residentialSites, other.residentialSites)
            && EqualityComparer<SupportCompanyCollectionRequestBuilder?>.Default.Equals(supportCompany, other.supportCompany));

        /// <summary>
        /// Copy constructor for with-expressions. It shares the cached builder instances instead of
        /// creating new ones, so the six field comparisons in Equals hold between copy and
        /// original.
        /// </summary>
        private RequestBuilder(RequestBuilder original) : base(original)
        {
            certificates = original.certificates;
            groups = original.groups;
            virtualactors = original.virtualactors;
            weatherStations = original.weatherStations;
            residentialSites = original.residentialSites;
            supportCompany = original.supportCompany;
        }

        /// <summary>
        /// Request for one device vertex of type T, which must be both a Vertex and an IEdgeDevice.
        /// Each operation loads the device's controller first. It then builds a message from the
        /// controller's connected response and this request's Id and runs it through
        /// HandleRequestAsync with a handler and an exception-to-response factory.
        /// </summary>
        public record EntityRequest<T> : VertexRequest<T> where T : Vertex, IEdgeDevice
        {
            /// <summary>
            /// The closed generic type is used, so EntityRequest&lt;EdgeDevice&gt; and
            /// EntityRequest&lt;EdgeDeviceController&gt; report different contracts.
            /// </summary>
            protected override Type EqualityContract => typeof(EdgeDeviceController.RequestBuilder.EntityRequest<T>);
            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator) { }

            /// <summary>
            /// Sends the text along the device echo path. EnsureSuccess is called on the response
            /// before its Result is read. Any exception along the way is tracked and rethrown with
            /// "throw;", which keeps its original stack.
            /// </summary>
            public async Task<string> EchoDeviceAsync(string message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<Selmelix.SelmelixDeviceController>();
                try
                {
                    var controller = await GetEdgeDeviceControllerAsync();

                    var requestMessage = new DeviceEchoRequestMessage(controller.Context.ConnectedResponse, this.Id, message);
                    // The explicit type arguments make controller.OnEchoAsync bind to the
                    // DeviceEchoRequestMessage overload, so the device-context guard in that
                    // overload applies to this call.
                    var response = await controller.HandleRequestAsync<DeviceEchoRequestMessage, StringResponseMessage>(
                        requestMessage, controller.OnEchoAsync, StringResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch(Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Same flow as EchoDeviceAsync, except that a GrainEchoRequestMessage selects the
            /// unguarded OnEchoAsync overload.
            /// </summary>
            public async Task<string> EchoGrainAsync(string message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<Selmelix.SelmelixDeviceController>();
                try
                {
                    var controller = await GetEdgeDeviceControllerAsync();
                    
                    var requestMessage = new GrainEchoRequestMessage(controller.Context.ConnectedResponse, this.Id, message);
                    var response = await controller.HandleRequestAsync<GrainEchoRequestMessage, StringResponseMessage>(requestMessage, controller.OnEchoAsync, StringResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch(Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Posts telemetry straight to the graph instead of going through HandleRequestAsync,
            /// and only from a device context. In any other context it throws a Forbidden
            /// RequestException, which is tracked and rethrown like any other failure.
            /// </summary>
            public async Task<int> PostTelemetryAsync<T>(IEnumerable<T> values, CancellationToken cancellationToken = default) where T : Actors.Devices.DeviceTelemetry
            {
                using var operation = Telemetry.Telemetry.TrackOperation<Selmelix.SelmelixDeviceController>();
                try
                {
                    var controller = await GetEdgeDeviceControllerAsync();

                    if(controller.TorrinixGraphClient.TorrinixContext.IsDevice())
                    {
                        // Every value must carry this controller's id as its DeviceId. Example:
                        // with controller id A, values tagged [A, A, B] make Any return true, so
                        // the guard throws before anything is posted. An empty sequence passes the
                        // guard and is posted as is. The sequence is iterated here and again by
                        // the post call, so a lazy source is iterated twice.
                        Guard.Throw.InvalidOperationException(values.Any(v => v.DeviceId != controller.Id), "The telemetry value DeviceId must match the controller id.");

                        // Returns the int reported by the graph's post call unchanged.
                        return await controller.TorrinixGraphClient.TorrinixGraph.PostTelmetryAsync(values, cancellationToken).ConfigureAwait(false);
                    }
                    else
                    {
                        throw RequestException.Forbidden(nameof(PostTelemetryAsync));
                    }
                }
                catch(Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Sends the updated device as an UpdateVertexRequestMessage through the controller's
            /// OnUpdateAsync handler and returns the response's boolean Result.
            /// </summary>
            public async Task<bool> UpdateAsync(ISelmelixDevice updatedDevice, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<Selmelix.SelmelixDeviceController>();
                try
                {
                    var controller = await GetEdgeDeviceControllerAsync();
                    // this.Id names the vertex to update; the new values come from updatedDevice.
                    var requestMessage = new UpdateVertexRequestMessage(controller.Context.ConnectedResponse, this.Id, updatedDevice);
                    var response = await controller.HandleRequestAsync<UpdateVertexRequestMessage, BooleanResponseMessage>(requestMessage, controller.OnUpdateAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    return response.Result;
                }
                catch(Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Resolves the controller on every call through the client's Devices indexer and the
            /// internal Controller() request. The method is virtual, so a derived request can
            /// supply the controller another way.
            /// </summary>
            public virtual Task<EdgeDeviceController> GetEdgeDeviceControllerAsync() => base.TorrinixGraphClient.Devices[this.Id].Controller().GetAsync();

            /// <summary>
            /// Uses the same "Name { members }" layout as the other ToString overrides in this
            /// file.
            /// </summary>
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("EntityRequest");
                stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            /// <summary>
            /// Shortcuts on reference identity, then defers to base equality; this request adds no
            /// fields of its own.
            /// </summary>
            public virtual bool Equals(EntityRequest<T>? other) => ReferenceEquals(this, other) || base.Equals(other);

            protected EntityRequest(EntityRequest<T> original) : base(original) { }
        }
    }

    /// <summary>
    /// Builder for the certificates linked to one controller. It stores only the controller id and
    /// the client and hands both to each new CollectionRequest.
    /// </summary>
    public sealed class CertificateCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal CertificateCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Each call returns a new request; nothing is cached at this level.
        /// </summary>
        public CollectionRequest Request() => new CollectionRequest(this.controllerId, this.torrinixGraphClient);

        /// <summary>
        /// Edge collection from the device over Devices.Edges.Certificate edges to certificate
        /// vertices; the last type argument names this record itself.
        /// </summary>
        public record CollectionRequest : Graph.Edges.EdgeCollectionRequest<Actors.Devices.Edges.Certificate, Torrinix.Authentication.Certificates.Certificate, CollectionRequest>
        {
            protected override Type EqualityContract => typeof(CertificateCollectionRequestBuilder.CollectionRequest);

            /// <summary>
            /// Attaches a certificate to the controller through OnAddCertificateAsync. A succeeded
            /// response yields true. Any other response has its carried error thrown as a
            /// RequestException, which the catch tracks and rethrows.
            /// </summary>
            public async Task<bool> AddAsync(ICertificate request, CancellationToken cancellationToken = default)
            {
                var context = TorrinixGraphClient.TorrinixContext;

                using var operation = Telemetry.Telemetry.TrackOperation<EdgeDeviceController>();
                try
                {
                    // The controller is async-disposable, and "await using" disposes it when the
                    // method leaves, on success or on failure.
                    await using var controller = await TorrinixGraphClient.Devices[ControllerId].Controller().GetAsync(cancellationToken).ConfigureAwait(false);

                    var requestMessage = new AddCertificateRequestMessage(controller.Context.ConnectedResponse, ControllerId, request);
                    // OnAddCertificateAsync is private to the enclosing record and is reachable
                    // here only because this type is nested inside it.
                    var response = await controller.HandleRequestAsync<AddCertificateRequestMessage, BooleanResponseMessage>(
                        requestMessage, controller.OnAddCertificateAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    if(response.Succeeded())
                    {
                        return true;
                    }
                    else
                    {
                        // The null-forgiving operator relies on a response that did not succeed
                        // carrying an Error.
                        throw RequestException.ForError(response.Error!);
                    }
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("CollectionRequest");
                stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(CollectionRequest? other) => ReferenceEquals(this, other) || base.Equals(other);

            protected CollectionRequest(CollectionRequest original) : base(original) { }
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient) { }

        }
    }

    /// <summary>
    /// Builder for the groups linked to one controller; its indexer narrows the collection to a
    /// single group by id.
    /// </summary>
    public sealed class GroupCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal GroupCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Each index creates a new GroupRequestBuilder that holds the group id alongside the
        /// controller id.
        /// </summary>
        public GroupRequestBuilder this[Guid id] => new GroupRequestBuilder(id, controllerId, torrinixGraphClient);

        public CollectionRequest Request() => new CollectionRequest(this.controllerId, this.torrinixGraphClient);

        /// <summary>
        /// Holds the selected group id together with the controller id and client. GroupRequest
        /// reads these private fields directly, which nested types are allowed to do.
        /// </summary>
        public class GroupRequestBuilder
        {
            private readonly Guid actorId;
            private readonly Guid controllerId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal GroupRequestBuilder(Guid actorId, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Passes this builder as the parent, so the request reads the ids from it when
            /// GetAsync runs.
            /// </summary>
            public GroupRequest Request() => new GroupRequest(this);

            public class GroupRequest
            {
                private readonly EdgeDeviceController.GroupCollectionRequestBuilder.GroupRequestBuilder parent;

                internal GroupRequest(EdgeDeviceController.GroupCollectionRequestBuilder.GroupRequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// Runs a fresh collection request over the controller's group edges. Single then
                /// narrows it to the entry whose Id equals the indexed group id.
                /// </summary>
                public Task<Torrinix.Actors.Groups.SelmelixGroup> GetAsync<T>(CancellationToken cancellationToken = default) => new CollectionRequest(parent.controllerId, parent.torrinixGraphClient).Single(e => e.Id == this.parent.actorId).GetAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Edge collection over Devices.Edges.SelmelixGroup edges to group vertices, anchored at
        /// the controller id.
        /// </summary>
        public record CollectionRequest : Graph.Edges.EdgeCollectionRequest<Actors.Devices.Edges.SelmelixGroup, Torrinix.Actors.Groups.SelmelixGroup, CollectionRequest>
        {
            protected override Type EqualityContract => typeof(EdgeDeviceController.GroupCollectionRequestBuilder.CollectionRequest);

            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("CollectionRequest");
                stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(CollectionRequest? other) => ReferenceEquals(this, other) || base.Equals(other);

            protected CollectionRequest(CollectionRequest original) : base(original) { }
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient) { }
        }
    }

    /// <summary>
    /// Builder for the residential sites linked to one controller, using the same indexer, per-item
    /// builder and Single lookup pattern as the group builder.
    /// </summary>
    public sealed class ResidentialSiteCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal ResidentialSiteCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        public ResidentialSiteRequestBuilder this[Guid id] => new ResidentialSiteRequestBuilder(id, this.controllerId, this.torrinixGraphClient);

        public CollectionRequest Request() => new CollectionRequest(this.controllerId, this.torrinixGraphClient);

        public class ResidentialSiteRequestBuilder
        {
            private readonly Guid actorId;
            private readonly Guid controllerId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal ResidentialSiteRequestBuilder(Guid actorId, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Hands this builder to the request as its parent so the stored ids are available to
            /// GetAsync.
            /// </summary>
            public ResidentialSiteRequest Request() => new ResidentialSiteRequest(this);

            public class ResidentialSiteRequest
            {
                private readonly EdgeDeviceController.ResidentialSiteCollectionRequestBuilder.ResidentialSiteRequestBuilder parent;

                internal ResidentialSiteRequest(EdgeDeviceController.ResidentialSiteCollectionRequestBuilder.ResidentialSiteRequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// Single narrows the controller's site edges to the one whose Id equals the
                /// indexed id; how zero or several matches are reported is left to the base
                /// request.
                /// </summary>
                public Task<ResidentialSite> GetAsync(CancellationToken cancellationToken = default) => new CollectionRequest(this.parent.controllerId, this.parent.torrinixGraphClient).Single(e => e.Id == this.parent.actorId).GetAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Connects the device to ResidentialSite vertices over Devices.Edges.Site edges.
        /// </summary>
        public record CollectionRequest : Graph.Edges.EdgeCollectionRequest<Actors.Devices.Edges.Site, ResidentialSite, CollectionRequest>
        {
            protected override Type EqualityContract => typeof(EdgeDeviceController.ResidentialSiteCollectionRequestBuilder.CollectionRequest);
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("CollectionRequest");
                stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(CollectionRequest? other) => ReferenceEquals(this, other) || base.Equals(other);

            protected CollectionRequest(CollectionRequest original) : base(original) { }
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient) { }
        }
    }

    /// <summary>
    /// Builder for the support company linked to one controller, following the same per-item lookup
    /// pattern.
    /// </summary>
    public sealed class SupportCompanyCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal SupportCompanyCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        public SupportCompanyRequestBuilder this[Guid id] => new SupportCompanyRequestBuilder(id, this.controllerId, this.torrinixGraphClient);

        public CollectionRequest Request() => new CollectionRequest(this.controllerId, this.torrinixGraphClient);

        public class SupportCompanyRequestBuilder
        {
            private readonly Guid actorId;
            private readonly Guid controllerId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal SupportCompanyRequestBuilder(Guid actorId, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            public SupportCompanyRequest Request() => new SupportCompanyRequest(this);

            public class SupportCompanyRequest
            {
                private readonly EdgeDeviceController.SupportCompanyCollectionRequestBuilder.SupportCompanyRequestBuilder parent;

                internal SupportCompanyRequest(EdgeDeviceController.SupportCompanyCollectionRequestBuilder.SupportCompanyRequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// Same lookup as the other per-item requests, returning the SupportCompany vertex
                /// whose Id matches the indexed id.
                /// </summary>
                public Task<Actors.Companies.Support.SupportCompany> GetAsync(CancellationToken cancellationToken = default) => new CollectionRequest(this.parent.controllerId, this.parent.torrinixGraphClient).Single(e => e.Id == this.parent.actorId).GetAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Connects the device to SupportCompany vertices over Devices.Edges.SupportCompany edges.
        /// </summary>
        public record CollectionRequest : Graph.Edges.EdgeCollectionRequest<Actors.Devices.Edges.SupportCompany, Actors.Companies.Support.SupportCompany, CollectionRequest>
        {
            protected override Type EqualityContract => typeof(EdgeDeviceController.SupportCompanyCollectionRequestBuilder.CollectionRequest);
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("CollectionRequest");
                stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(CollectionRequest? other) => ReferenceEquals(this, other) || base.Equals(other);

            protected CollectionRequest(CollectionRequest original) : base(original) { }
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient) { }
        }
    }

    /// <summary>
    /// Builder for all virtual actors linked to one controller. Unlike the other builders, it
    /// carries an allocator and can filter by concrete actor type through OfType.
    /// </summary>
    public sealed class VirtualActorCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal VirtualActorCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Indexing by id creates a builder for a single actor under this controller.
        /// </summary>
        public VirtualActorRequestBuilder this[Guid id] => new VirtualActorRequestBuilder(id, this.controllerId, this.torrinixGraphClient);

        /// <summary>
        /// The public request allocates VirtualActor instances. The internal Controller() variant
        /// below allocates VirtualActorController instead, using the matching serializer method.
        /// </summary>
        public CollectionRequest<VirtualActor> Request() => new CollectionRequest<VirtualActor>(this.controllerId, this.torrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActor);
        internal CollectionRequest<VirtualActorController> Controller() => new CollectionRequest<VirtualActorController>(this.controllerId, this.torrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActorController);

        public class VirtualActorRequestBuilder
        {
            private readonly Guid actorId;
            private readonly Guid controllerId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal VirtualActorRequestBuilder(Guid actorId, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            public VirtualActorRequest Request() => new VirtualActorRequest(this);

            public class VirtualActorRequest
            {
                private readonly EdgeDeviceController.VirtualActorCollectionRequestBuilder.VirtualActorRequestBuilder parent;

                internal VirtualActorRequest(EdgeDeviceController.VirtualActorCollectionRequestBuilder.VirtualActorRequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// Looks up an actor by id with a concrete result type. OfType&lt;T&gt; first
                /// narrows the collection by T's discriminator and casts each allocated item to T,
                /// and Single then picks the entry with the indexed id. T must be a non-abstract
                /// VirtualActor type for the ValidateType check inside OfType to pass.
                /// </summary>
                public Task<T> GetAsync<T>(CancellationToken cancellationToken = default) where T : VirtualActor => new CollectionRequest<VirtualActor>(this.parent.controllerId, this.parent.torrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActor).OfType<T>().Single(e => e.Id == this.parent.actorId).GetAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Edge collection over plain Graph.Edges.Edge edges, where the allocator decides which T
        /// each JSON element becomes.
        /// </summary>
        public record CollectionRequest<T> : Graph.Edges.EdgeCollectionRequest<Graph.Edges.Edge, T, CollectionRequest<T>> where T : Vertex, IVirtualActor
        {
            /// <summary>
            /// typeof(CollectionRequest&lt;T&gt;) is the closed type here, so requests for
            /// different T report different contracts.
            /// </summary>
            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, null, allocator, null, null)
            {
            }

            /// <summary>
            /// Used by OfType to pass an edge predicate into the base request together with the
            /// allocator.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<Graph.Edges.Edge, bool>>? predicate) : base(controllerId, torrinixGraphClient, predicate, allocator, null, null)
            {
            }

            /// <summary>
            /// Builds a request for TOut that keeps this controller id and client, wraps this
            /// request's allocator in AllocateOfType&lt;TOut&gt;, and adds a predicate that matches
            /// edges whose RelatedPartitionKey equals TOut's discriminator. The predicate is an
            /// expression tree, so the ValidateType call inside it runs only when the tree is
            /// evaluated or translated, not when OfType is called.
            /// </summary>
            public CollectionRequest<TOut> OfType<TOut>() where TOut : VirtualActor => new CollectionRequest<TOut>(this.ControllerId, this.TorrinixGraphClient, new ResourceAllocator<TOut>(AllocateOfType<TOut>), e => e.RelatedPartitionKey == GraphTypeExtensions.DiscriminatorForType(ValidateType<TOut>()));

            /// <summary>
            /// Returns typeof(TDevice) after a guard that throws ArgumentException when the type is
            /// abstract.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static Type ValidateType<TDevice>()
            {
                Type t = typeof(TDevice);
                Guard.Throw.ArgumentException(t.IsAbstract, "Abstract type resolution is not currently supported.");
                return t;
            }

            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("CollectionRequest");
                stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(CollectionRequest<T>? other) => ReferenceEquals(this, other) || base.Equals(other);

            protected CollectionRequest(CollectionRequest<T> original) : base(original) { }
            /// <summary>
            /// Allocates with the outer request's allocator and casts the result to TOut. An
            /// element that allocates to some other type yields null from "as", and the
            /// verification then rejects it using TOut's name.
            /// </summary>
            private TOut AllocateOfType<TOut>(JsonElement element) where TOut : VirtualActor => Guard.Verify.IsNotNull(Allocator(element) as TOut, typeof(TOut).Name);
        }
    }

    /// <summary>
    /// Builder for the weather stations linked to one controller, following the indexer and Single
    /// lookup pattern of the group builder.
    /// </summary>
    public sealed class WeatherStationCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal WeatherStationCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        public WeatherStationRequestBuilder this[Guid id] => new WeatherStationRequestBuilder(id, this.controllerId, this.torrinixGraphClient);

        public CollectionRequest Request() => new CollectionRequest(this.controllerId, this.torrinixGraphClient);

        public class WeatherStationRequestBuilder
        {
            private readonly Guid actorId;
            private readonly Guid controllerId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal WeatherStationRequestBuilder(Guid actorId, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Hands this builder to the request as its parent so the stored ids are available to
            /// GetAsync.
            /// </summary>
            public WeatherStationRequest Request() => new WeatherStationRequest(this);

            public class WeatherStationRequest
            {
                private readonly EdgeDeviceController.WeatherStationCollectionRequestBuilder.WeatherStationRequestBuilder parent;

                internal WeatherStationRequest(EdgeDeviceController.WeatherStationCollectionRequestBuilder.WeatherStationRequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// Same per-id lookup as the group and site requests, returning the WeatherStation
                /// vertex whose Id matches the indexed id.
                /// </summary>
                public Task<Weather.WeatherStation.WeatherStation> GetAsync(CancellationToken cancellationToken = default) => new CollectionRequest(this.parent.controllerId, this.parent.torrinixGraphClient).Single(e => e.Id == this.parent.actorId).GetAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Connects the device to WeatherStation vertices over Devices.Edges.WeatherStation edges.
        /// </summary>
        public record CollectionRequest : Graph.Edges.EdgeCollectionRequest<Actors.Devices.Edges.WeatherStation, Weather.WeatherStation.WeatherStation, CollectionRequest>
        {
            protected override Type EqualityContract => typeof(EdgeDeviceController.WeatherStationCollectionRequestBuilder.CollectionRequest);
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("CollectionRequest");
                stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(CollectionRequest? other) => ReferenceEquals(this, other) || base.Equals(other);

            protected CollectionRequest(CollectionRequest original) : base(original) { }
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient) { }
        }
    }
}

/*
 * Defines the actor controller for an application version vertex together with the fluent request
 * builders that reach it. Public builder methods first run validation queries through
 * TorrinixGraphClient, then load the controller with GetControllerAsync, wrap the input in a
 * request message and pass one of the controller's private On…Async handlers to
 * HandleRequestAsync. The handler writes vertices or paired edges and reports the outcome, or a
 * captured exception, in a BooleanResponseMessage that the builder checks with EnsureSuccess.
 * Dependencies are stored as an outgoing dependency edge plus an incoming dependant edge sharing
 * one id, and removing a version only sets IsRemoved.
 */
using System.Text;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.HesApplications.Edges;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Resources;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

public sealed partial record HesApplicationVersionController : VirtualActorController, IHesApplicationVersion
{
    /// <summary>
    /// Handles incoming request messages entirely through the base class; the private On…Async
    /// handlers below are not dispatched from here but are handed as delegates to
    /// HandleRequestAsync by the request builders further down.
    /// </summary>
    public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage, CancellationToken cancellationToken)
    {
        return await base.OnRequestAsync(requestMessage, cancellationToken);
    }
    
    /// <summary>
    /// Creates the dependency link from this version to the version carried in the request and
    /// writes both halves in one AddAsync call. Any exception, including a failed cast of the
    /// payload to Vertex, is recorded on the telemetry operation and returned as a failed response
    /// instead of being thrown.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddDependencyAsync(AddHesApplicationVersionDependencyRequestMessage message, CancellationToken cancellationToken)
    {
        using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(OnAddDependencyAsync));

        try
        {
            // The payload is typed as the interface; the direct cast throws InvalidCastException,
            // caught below, if the object is not a Vertex.
            var hesAppVerVertex = (Vertex)message.Request.HesApplicationVersion;

            // Guid.NewGuid gives the link its identity; passing edge.Id to the reverse edge keeps
            // both halves under the same id.
            var edge = new HesApplicationVersionDependency(Guid.NewGuid(), Type, hesAppVerVertex.Id, Id);
            var reverseEdge = new HesApplicationVersionDependant(edge.Id, Type, hesAppVerVertex.Id, Id);

            // The graph write's boolean becomes the response value, so false from AddAsync reaches
            // the caller as a successful response carrying false.
            var result = await TorrinixGraphClient.Edges.AddAsync(edge, reverseEdge, cancellationToken).ConfigureAwait(false);

            return new BooleanResponseMessage(message, result);
        }
        catch (Exception e)
        {
            // Recorded before conversion so the failure shows in telemetry even though the caller
            // receives a response rather than an exception.
            operation.TrackException(e);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Deletes the dependency link to the version in the request by locating both edge halves and
    /// removing them together. Each half is found by querying the partition of the vertex that
    /// holds it for an edge whose rid is the other vertex's id. Only the Id of the request vertex
    /// is read, so a vertex carrying just an id is enough to find the edges.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveDependencyAsync(RemoveHesApplicationVersionDependencyRequestMessage message, CancellationToken cancellationToken)
    {
        using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(OnRemoveDependencyAsync));

        try
        {
            var hesAppVerVertex = (Vertex)message.Request.HesApplicationVersion;

            // Example: for this version A and dependency B, this query runs in partition A for rid
            // = B, and the one below runs in partition B for rid = A.
            var outEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                    new QuerySpec("SELECT * FROM c WHERE c.rid = @hesAppVerId",
                        new QuerySpecParameter("@hesAppVerId", hesAppVerVertex.Id.ToString())), partition: Id.ToString(),
                    allocator: static jsonElement => new HesApplicationVersionDependency(jsonElement));

            var inEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                    new QuerySpec("SELECT * FROM c WHERE c.rid = @hesAppVerId",
                        new QuerySpecParameter("@hesAppVerId", Id.ToString())), partition: hesAppVerVertex.Id.ToString(),
                    allocator: static jsonElement => new HesApplicationVersionDependant(jsonElement));

            // First throws InvalidOperationException when a query found no edge, which the catch
            // block turns into a failed response; with several matches only the first of each
            // result is removed.
            await TorrinixGraphClient.Edges
                .RemoveAsync(outEdge.First(), inEdge.First(), cancellationToken)
                .ConfigureAwait(false);

            // Success is reported as true whenever no exception occurs, since the result of
            // RemoveAsync is not read.
            return new BooleanResponseMessage(message, true);
        }
        catch (Exception e)
        {
            operation.TrackException(e);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Persists the edited version vertex carried in the request through the vertex container and
    /// returns the container's result. The duplicate-number and latest-flag checks are done
    /// beforehand by HesApplicationVersionRequest.UpdateAsync, not here.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnUpdateHesApplicationVersionAsync(UpdateHesApplicationVersionRequestMessage message, CancellationToken cancellationToken)
    {
        using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(OnUpdateHesApplicationVersionAsync));

        try
        {
            var vertex = (Vertex)message.Request.HesApplicationVersion;

            var result = await TorrinixGraphClient.VertexContainer.UpdateAsync(vertex, cancellationToken);

            return new BooleanResponseMessage(message, result);
        }
        catch (Exception e)
        {
            operation.TrackException(e);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Performs the soft delete: the vertex in the request already has IsRemoved set by
    /// HesApplicationVersionRequest.RemoveAsync, so writing it back with UpdateAsync marks the
    /// version removed instead of deleting the document. Errors come back as a failed response, as
    /// in the other handlers.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveHesApplicationVersionAsync(
        RemoveHesApplicationVersionRequestMessage message, CancellationToken cancellationToken)
    {
        using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(OnRemoveHesApplicationVersionAsync));

        try
        {
            var vertex = (Vertex)message.Request.HesApplicationVersion;

            var result = await TorrinixGraphClient.VertexContainer.UpdateAsync(vertex, cancellationToken);

            return new BooleanResponseMessage(message, result);
        }
        catch (Exception e)
        {
            operation.TrackException(e);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }
    
    /// <summary>
    /// Lets the base class complete binding to the graph client, then returns this controller
    /// itself as the bound vertex.
    /// </summary>
    protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken)
    {
        await base.BindAsync(torrinixGraphClient, cancellationToken)
            .ConfigureAwait(false);

        return this;
    }

    /// <summary>
    /// Rebuilds a controller from its stored JSON document after the base constructor reads the
    /// shared vertex fields. The non-nullable properties (appId, appName, version) use Get… readers
    /// while the nullable ones use Try… readers or the dedicated serializers. The key strings must
    /// match those written by ToJson and named in the JsonPropertyName attributes, or values
    /// written by ToJson will not be found on reading.
    /// </summary>
    internal HesApplicationVersionController(JsonElement json)
        : base(json)
    {
        ApplicationId = json.GetGuid("appId");
        ApplicationName = json.GetString("appName");
        // Device models, price, trial and status go through type-specific serializers that pair
        // with the SafeWrite… calls for the same keys in ToJson.
        DeviceModels = DeviceModelJsonSerializer.TryGetDeviceModelArray(json, "deviceModels");
        ExeLink = json.TryGetString("exeLink");
        FirmwareDependencies = (IReadOnlyList<string>?)json.TryGetStringArray("firmwareDep");
        HardwareDependencies = (IReadOnlyList<string>?)json.TryGetStringArray("hardwareDep");
        IsLatest = json.TryGetBoolean("latest");
        Price = PriceJsonSerializer.TryGetPrice(json, "price");
        ReleaseDate = json.TryGetDateTimeOffset("release");
        ReleaseNotes = json.TryGetString("releaseNotes");
        Requirements = json.TryGetString("requirements");
        Trial = TrialJsonSerializer.TryGetTrial(json, "trial");
        VersionNumber = json.GetString("version");
        VersionStatus = HesApplicationVersionStatusJsonSerializer.TryGetHesApplicationVersionStatus(json, "status");
    }

    /// <summary>
    /// Writes the base vertex fields and then this version's fields under the same keys the JSON
    /// constructor reads. appId, appName and version use plain writers; the other, nullable fields
    /// go through SafeWrite… helpers. Status is written before trial here, the reverse of the
    /// constructor's reading order.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteGuid("appId", ApplicationId);
        writer.WriteString("appName", ApplicationName);
        writer.SafeWriteStringEnumArray<DeviceModel>("deviceModels", DeviceModels);
        writer.SafeWriteString("exeLink", ExeLink);
        writer.SafeWriteStringArray("firmwareDep", FirmwareDependencies);
        writer.SafeWriteStringArray("hardwareDep", HardwareDependencies);
        writer.SafeWriteBoolean("latest", IsLatest);
        writer.SafeWriteObject<IPrice>("price", Price);
        writer.SafeWriteDateTimeOffset("release", ReleaseDate);
        writer.SafeWriteString("releaseNotes", ReleaseNotes);
        writer.SafeWriteString("requirements", Requirements);
        writer.SafeWriteStringEnum<HesApplicationVersionStatus>("status", VersionStatus);
        writer.SafeWriteObject<ITrial>("trial", Trial);
        writer.WriteString("version", VersionNumber);
    }

    /// <summary>
    /// Fixed type discriminator serialized as pk; it is also passed as the type argument of both
    /// edges created in OnAddDependencyAsync, so changing it affects every newly written dependency
    /// edge.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/HesApplications/HesApplicationVersion";

    [JsonPropertyName("appId")]
    [XmlElement("appId")]
    public Guid ApplicationId { get; init; }

    [JsonPropertyName("appName")]
    [XmlElement("appName")]
    public string ApplicationName { get; init; }

    [JsonPropertyName("deviceModels")]
    [XmlElement("deviceModels")]
    public IReadOnlyList<DeviceModel>? DeviceModels { get; init; }

    [JsonPropertyName("exeLink")]
    [XmlElement("exeLink")]
    public string? ExeLink { get; init; }

    [JsonPropertyName("firmwareDep")]
    [XmlElement("firmwareDep")]
    public IReadOnlyList<string>? FirmwareDependencies { get; init; }

    [JsonPropertyName("hardwareDep")]
    [XmlElement("hardwareDep")]
    public IReadOnlyList<string>? HardwareDependencies { get; init; }

    [JsonPropertyName("latest")]
    [XmlElement("latest")]
    public bool? IsLatest { get; init; }

    [JsonPropertyName("price")]
    [XmlElement("price")]
    public IPrice? Price { get; init; }

    [JsonPropertyName("release")]
    [XmlElement("release")]
    public DateTimeOffset? ReleaseDate { get; init; }

    [JsonPropertyName("releaseNotes")]
    [XmlElement("releaseNotes")]
    public string? ReleaseNotes { get; init; }

    [JsonPropertyName("requirements")]
    [XmlElement("requirements")]
    public string? Requirements { get; init; }

    [JsonPropertyName("status")]
    [XmlElement("status")]
    public HesApplicationVersionStatus? VersionStatus { get; init; }

    [JsonPropertyName("trial")]
    [XmlElement("trial")]
    public ITrial? Trial { get; init; }

    [JsonPropertyName("version")]
    [XmlElement("version")]
    public string VersionNumber { get; init; }
    
    /// <summary>
    /// Compares this controller with a HesApplicationVersion rather than another controller. After
    /// base equality, the scalar fields are split into two tuples compared with the structural
    /// comparer, and the three lists are compared element by element with AreSequenceEqual, so
    /// separately loaded lists with the same items in the same order count as equal. The field set
    /// here has to be kept in step with GetHashCode and the other Equals overload.
    /// </summary>
    public bool Equals(HesApplicationVersion? other)
    {
        return other is not null &&
               base.Equals(other) &&
               ((IStructuralEquatable)(Type,
                ApplicationId,
                ApplicationName,
                ExeLink,
                IsLatest,
                Price,
                ReleaseDate
               )).Equals((other.Type,
                   other.ApplicationId,
                   other.ApplicationName,
                   other.ExeLink,
                   other.IsLatest,
                   other.Price,
                   other.ReleaseDate
               ), StructuralComparisons.StructuralEqualityComparer) &&
               ((IStructuralEquatable)(ReleaseNotes,
                Requirements,
                VersionStatus,
                Trial,
                VersionNumber)).Equals((other.ReleaseNotes,
                   other.Requirements,
                   other.VersionStatus,
                   other.Trial,
                   other.VersionNumber
               ), StructuralComparisons.StructuralEqualityComparer) &&
               DeviceModels.AreSequenceEqual(other.DeviceModels) &&
               FirmwareDependencies.AreSequenceEqual(other.FirmwareDependencies) &&
               HardwareDependencies.AreSequenceEqual(other.HardwareDependencies);
    }

    /// <summary>
    /// Combines the base hash multiplied by 16777619 with the structural hashes of the same two
    /// field groups used by Equals(HesApplicationVersion) and the sequence hashes of the three
    /// lists. Example: with a base hash of 1, the first term is 16777619 before the other hashes
    /// are added.
    /// </summary>
    public override int GetHashCode()
        => (base.GetHashCode() * 16777619) +
           ((IStructuralEquatable)(Type,
                   ApplicationId,
                   ApplicationName,
                   ExeLink,
                   IsLatest,
                   Price,
                   ReleaseDate
               )).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
           ((IStructuralEquatable)(ReleaseNotes,
               Requirements,
               VersionStatus,
               Trial,
               VersionNumber)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
           DeviceModels.GetSequentalHashCode() +
           FirmwareDependencies.GetSequentalHashCode() +
           HardwareDependencies.GetSequentalHashCode();

    /// <summary>
    /// Formats as "HesApplicationVersionController { … }", with the member list supplied by
    /// PrintMembers and a space added before the closing brace because PrintMembers returns true.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("HesApplicationVersionController");
        sb.Append(" { ");
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Appends the base members and a ", " separator if the base wrote any, then each property of
    /// this record as Name = value. It returns true because these properties are always written.
    /// Lists, price and trial are appended as objects, so their text is whatever their own ToString
    /// yields.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("ApplicationId = ");
        builder.Append(ApplicationId.ToString());
        builder.Append(", ApplicationName = ");
        builder.Append(ApplicationName);
        builder.Append(", DeviceModels = ");
        builder.Append(DeviceModels);
        builder.Append(", ExeLink = ");
        builder.Append(ExeLink);
        builder.Append(", FirmwareDependencies = ");
        builder.Append(FirmwareDependencies);
        builder.Append(", HardwareDependencies = ");
        builder.Append(HardwareDependencies);
        builder.Append(", IsLatest = ");
        builder.Append(IsLatest.ToString());
        builder.Append(", Price = ");
        builder.Append(Price);
        builder.Append(", ReleaseDate = ");
        builder.Append(ReleaseDate.ToString());
        builder.Append(", ReleaseNotes = ");
        builder.Append(ReleaseNotes);
        builder.Append(", Requirements = ");
        builder.Append(Requirements);
        builder.Append(", VersionStatus = ");
        builder.Append(VersionStatus.ToString());
        builder.Append(", Trial = ");
        builder.Append(Trial);
        builder.Append(", VersionNumber = ");
        builder.Append(VersionNumber);
        return true;
    }

    /// <summary>
    /// Record-style equality against another controller: base equality first, then each property
    /// with its default comparer. Unlike the HesApplicationVersion overload, the three lists go
    /// through the default comparer for IReadOnlyList, which is reference equality unless the list
    /// type overrides Equals.
    /// </summary>
    public bool Equals(HesApplicationVersionController? other)
        => ReferenceEquals(this, other) ||
           (base.Equals(other) &&
            EqualityComparer<Guid>.Default.Equals(ApplicationId, other.ApplicationId) &&
            EqualityComparer<string?>.Default.Equals(ApplicationName, other.ApplicationName) &&
            EqualityComparer<IReadOnlyList<DeviceModel>?>.Default.Equals(DeviceModels, other.DeviceModels) &&
            EqualityComparer<string?>.Default.Equals(ExeLink, other.ExeLink) &&
            EqualityComparer<IReadOnlyList<string>?>.Default.Equals(FirmwareDependencies, other.FirmwareDependencies) &&
            EqualityComparer<IReadOnlyList<string>?>.Default.Equals(HardwareDependencies, other.HardwareDependencies) &&
            EqualityComparer<bool?>.Default.Equals(IsLatest, other.IsLatest) &&
            EqualityComparer<IPrice?>.Default.Equals(Price, other.Price) &&
            EqualityComparer<DateTimeOffset?>.Default.Equals(ReleaseDate, other.ReleaseDate) &&
            EqualityComparer<string?>.Default.Equals(ReleaseNotes, other.ReleaseNotes) &&
            EqualityComparer<string?>.Default.Equals(Requirements, other.Requirements) &&
            EqualityComparer<HesApplicationVersionStatus?>.Default.Equals(VersionStatus, other.VersionStatus) &&
            EqualityComparer<ITrial?>.Default.Equals(Trial, other.Trial) &&
            EqualityComparer<string?>.Default.Equals(VersionNumber, other.VersionNumber));

    /// <summary>
    /// Copy constructor used by with expressions such as the one in
    /// HesApplicationVersionRequest.RemoveAsync. Values are assigned directly, so list, price and
    /// trial instances are shared between the original and the copy rather than duplicated.
    /// </summary>
    private HesApplicationVersionController(HesApplicationVersionController original)        
        : base(original)
    {
        ApplicationId = original.ApplicationId;
        ApplicationName = original.ApplicationName;
        DeviceModels = original.DeviceModels;
        ExeLink = original.ExeLink;
        FirmwareDependencies = original.FirmwareDependencies;
        HardwareDependencies = original.HardwareDependencies;
        IsLatest = original.IsLatest;
        Price = original.Price;
        ReleaseDate = original.ReleaseDate;
        ReleaseNotes = original.ReleaseNotes;
        Requirements = original.Requirements;
        VersionStatus = original.VersionStatus;
        Trial = original.Trial;
        VersionNumber = original.VersionNumber;
    }
}

public sealed partial record HesApplicationVersionController
{
    /// <summary>
    /// Builder for one version identified by ControllerId. It hands out entity requests for the
    /// version itself and creates on first access, then reuses, the builders for its dependency,
    /// dependant and installation edge collections.
    /// </summary>
    public sealed record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Null until the matching property is first read; the ??= there creates the builder once
        /// and keeps it.
        /// </summary>
        private HesApplicationVersionDependencyCollectionRequestBuilder? dependencies;
        private HesApplicationVersionDependantCollectionRequestBuilder? dependants;
        private HesApplicationVersionInstallationCollectionRequestBuilder? installations;
        
        /// <inheritdoc />
        protected override Type EqualityContract => typeof(RequestBuilder);
        
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            : base(controllerId, torrinixGraphClient)
        {
        }
        
        public HesApplicationVersionDependencyCollectionRequestBuilder Dependencies => dependencies ??= new HesApplicationVersionDependencyCollectionRequestBuilder(ControllerId, TorrinixGraphClient);
        public HesApplicationVersionDependantCollectionRequestBuilder Dependants => dependants ??= new HesApplicationVersionDependantCollectionRequestBuilder(ControllerId, TorrinixGraphClient);
        public HesApplicationVersionInstallationCollectionRequestBuilder Installations => installations ??= new HesApplicationVersionInstallationCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Entity request that materialises the loaded vertex as a HesApplicationVersion.
        /// </summary>
        public HesApplicationVersionRequest<HesApplicationVersion> Request()
            => new HesApplicationVersionRequest<HesApplicationVersion>(ControllerId, TorrinixGraphClient, HesApplicationVersionJsonSerializer.GetHesApplicationVersion);

        /// <summary>
        /// Internal counterpart that materialises the full controller, which GetControllerAsync
        /// uses so handlers can be invoked on it.
        /// </summary>
        internal HesApplicationVersionRequest<HesApplicationVersionController> Controller()
            => new HesApplicationVersionRequest<HesApplicationVersionController>(ControllerId, TorrinixGraphClient, HesApplicationVersionJsonSerializer.GetHesApplicationVersionController);
        
        /// <summary>
        /// Entity request for one version, adding update and remove operations that validate
        /// against the graph before messaging the version's controller. T only selects how the
        /// loaded vertex is materialised; both operations load and act on the controller whatever T
        /// is.
        /// </summary>
        public sealed record HesApplicationVersionRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T>
            where T : Vertex, IHesApplicationVersion
        {
            internal HesApplicationVersionRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Saves changes to the version: it rejects a version number already used by another
            /// version of the same application, clears the latest flag on other versions when this
            /// one is marked latest, and only then loads the controller and sends the update
            /// through OnUpdateHesApplicationVersionAsync. Flag changes made on other versions
            /// remain in place if this final update then fails. Every exception is tracked and
            /// rethrown.
            /// </summary>
            public async Task<bool> UpdateAsync(IHesApplicationVersion updatedHesAppVer, CancellationToken cancellationToken = default)
            {
                using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationController>(operation: nameof(UpdateAsync));

                try
                {
                    // The duplicate check runs before the flag changes, so a rejected version
                    // number leaves the flags of other versions untouched.
                    await EnsureNoDuplicateAsync(updatedHesAppVer, cancellationToken);
                    await EnsureIsLatestAsync(updatedHesAppVer, cancellationToken);

                    await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // The update reuses the AddHesApplicationVersionRequest payload type; the
                    // handler reads only its HesApplicationVersion, cast to Vertex.
                    var message = new UpdateHesApplicationVersionRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                        new AddHesApplicationVersionRequest(updatedHesAppVer));

                    BooleanResponseMessage response = await controller.HandleRequestAsync(message,
                        controller.OnUpdateHesApplicationVersionAsync,
                        static (request, error) => BooleanResponseMessage.ForException(request, error), cancellationToken).ConfigureAwait(false);

                    // Checks the handler's response, which carries any exception the handler
                    // caught, before its result is returned.
                    response.EnsureSuccess();


                    return response.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);

                    throw;
                }
            }
            
            /// <summary>
            /// Soft-deletes the version. Removal is refused with InvalidOperationException when the
            /// version itself, or any version directly depending on it, has an installation in
            /// Installed or Installing state. The controller is then copied with IsRemoved set to
            /// true and the copy is written back by OnRemoveHesApplicationVersionAsync; the loaded
            /// controller itself is left unchanged and disposed when the try block ends.
            /// </summary>
            public async Task<bool> RemoveAsync(CancellationToken cancellationToken = default)
            {
                using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(RemoveAsync));

                try
                {
                    // Both installation checks run before the controller is loaded, so a refused
                    // removal performs no write at all.
                    await EnsureNoInstallationsAsync(cancellationToken).ConfigureAwait(false);
                    await EnsureNoDependantsAsync(cancellationToken).ConfigureAwait(false);

                    await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // The with expression goes through the private copy constructor, so the copy
                    // differs from the loaded controller only in IsRemoved.
                    var updatedController = controller with { IsRemoved = true };

                    var message = new RemoveHesApplicationVersionRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                        new RemoveHesApplicationVersionRequest(updatedController));

                    BooleanResponseMessage response = await controller.HandleRequestAsync(message,
                        controller.OnRemoveHesApplicationVersionAsync,
                        static (request, error) => BooleanResponseMessage.ForException(request, error), cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);

                    throw;
                }
            }

            /// <summary>
            /// Queries the versions of the same application for one with the same version number
            /// but a different id and throws ArgumentException naming VersionNumber if one exists.
            /// Excluding the own id lets a version be saved again under its unchanged number.
            /// Example: updating version X to "2.0" fails only if some other version Y of that
            /// application already has "2.0".
            /// </summary>
            private async Task EnsureNoDuplicateAsync(IHesApplicationVersion hesAppVer, CancellationToken cancellationToken)
            {
                var duplicateHesAppVer = await TorrinixGraphClient.HesApplications[hesAppVer.ApplicationId].Versions.Request()
                    .SingleOrDefault(x => x.VersionNumber == hesAppVer.VersionNumber
                                && x.Id != hesAppVer.Id)
                    .GetAsync(cancellationToken)
                    .ConfigureAwait(false);

                Guard.Throw.ArgumentException(duplicateHesAppVer is not null, Strings.ArgumentException_DuplicateHesAppVerName,
                    nameof(HesApplicationVersion.VersionNumber));
            }

            /// <summary>
            /// When the updated version is flagged latest, every other version of the same
            /// application whose flag is true is rewritten with false. Each such rewrite goes
            /// through UpdateAsync again, which repeats the duplicate check for that version but
            /// skips this branch because the copy has IsLatest false. Nothing happens when the new
            /// value is false or null, and versions whose flag is false or null are never touched.
            /// </summary>
            private async Task EnsureIsLatestAsync(IHesApplicationVersion hesAppVer, CancellationToken cancellationToken)
            {
                if (hesAppVer.IsLatest == true)
                {
                    ImmutableHashSet<HesApplicationVersion> latestHesApplicationVersionList =
                        await TorrinixGraphClient.HesApplications[hesAppVer.ApplicationId].Versions.Request()
                            .Where(x => x.IsLatest == true && x.Id != hesAppVer.Id)
                            .GetAsync(cancellationToken)
                            .ConfigureAwait(false);

                    // Example: versions 1.0 and 1.1 both carry the flag and 1.2 is saved as
                    // latest; 1.0 and 1.1 are each updated to IsLatest = false before 1.2 itself
                    // is written.
                    foreach (HesApplicationVersion latestHesApplicationVersion in latestHesApplicationVersionList)
                    {
                        await TorrinixGraphClient.HesApplications.Versions[latestHesApplicationVersion.Id].Request()
                            .UpdateAsync(latestHesApplicationVersion with { IsLatest = false }, cancellationToken)
                            .ConfigureAwait(false);
                    }
                }
            }

            /// <summary>
            /// Throws InvalidOperationException, with this version's id and the number of matching
            /// installations in the message, when this version has any installation in Installed or
            /// Installing state.
            /// </summary>
            private async Task EnsureNoInstallationsAsync(CancellationToken cancellationToken)
            {
                ImmutableHashSet<HesApplicationInstallation> installations = await GetVersionInstallationsAsync(Id, cancellationToken).ConfigureAwait(false);

                Guard.Throw.InvalidOperationException(!installations.IsEmpty,
                    string.Format(Strings.InvalidOperationException_CannotRemoveAppVerWithInstallationExists, Id, installations.Count));
            }

            /// <summary>
            /// Loads the versions linked to this one through incoming dependant edges and checks
            /// each in turn for active installations, stopping at the first that has any. Only
            /// direct dependants are checked. The message is formatted with this version's Id and
            /// that dependant's installation count.
            /// </summary>
            private async Task EnsureNoDependantsAsync(CancellationToken cancellationToken)
            {
                ImmutableHashSet<HesApplicationVersion> dependants = await TorrinixGraphClient.HesApplications.Versions[Id].Dependants.Request()
                    .GetAsync(cancellationToken)
                    .ConfigureAwait(false);

                foreach (HesApplicationVersion dependant in dependants)
                {
                    ImmutableHashSet<HesApplicationInstallation> installations = await GetVersionInstallationsAsync(dependant.Id, cancellationToken).ConfigureAwait(false);

                    Guard.Throw.InvalidOperationException(!installations.IsEmpty,
                        string.Format(Strings.InvalidOperationException_CannotRemoveAppVerWithInstallationExists, Id, installations.Count));
                }
            }

            /// <summary>
            /// Returns the installations of the given version whose status is Installed or
            /// Installing; installations in any other status are left out and so never block
            /// removal. An empty set means the check passes.
            /// </summary>
            private async Task<ImmutableHashSet<HesApplicationInstallation>> GetVersionInstallationsAsync(
                Guid versionId, CancellationToken cancellationToken = default)
            {
                ImmutableHashSet<HesApplicationInstallation> installations = await TorrinixGraphClient.HesApplications.Versions[versionId].Installations.Request()
                    .Where(x => x.Status == ApplicationStatus.Installed
                                || x.Status == ApplicationStatus.Installing)
                    .GetAsync(cancellationToken)
                    .ConfigureAwait(false);

                return installations;
            }

            /// <summary>
            /// Loads the full controller for this version with CancellationToken.None, so the
            /// caller's token does not cancel this read; callers pass the method to
            /// SafeGetControllerAsync rather than calling it directly.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<HesApplicationVersionController> GetControllerAsync()
                => TorrinixGraphClient.HesApplications.Versions[Id].Controller()
                    .GetAsync(CancellationToken.None);

            /// <inheritdoc />
            public override string ToString()
            {
                // Produces "HesApplicationVersionRequest { … }" from the base members; the generic
                // argument does not appear in the text.
                var sb = new StringBuilder();
                sb.Append("HesApplicationVersionRequest");
                sb.Append(" { ");
                if (PrintMembers(sb))
                    sb.Append(' ');
                sb.Append('}');
                return sb.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <inheritdoc />
            public bool Equals(HesApplicationVersionRequest<T>? other)
            {
                // Equality and hashing add nothing to the base record, so two requests compare by
                // the base members alone.
                return ReferenceEquals(this, other) || base.Equals(other);
            }
        }
    }

    public sealed partial record HesApplicationVersionDependencyCollectionRequestBuilder : IEquatable<HesApplicationVersionDependencyCollectionRequestBuilder>
    {
        /// <summary>
        /// Graph client and version id captured at construction; they are the builder's only state
        /// and exactly what equality and hashing compare.
        /// </summary>
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        /// <summary>
        /// Fixed to this type so Equals rejects any other type that happens to hold the same client
        /// and id.
        /// </summary>
        private Type EqualityContract => typeof(HesApplicationVersionDependencyCollectionRequestBuilder);

        internal HesApplicationVersionDependencyCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Returns a request over this version's outgoing dependency edges, materialising the
        /// target versions as HesApplicationVersion.
        /// </summary>
        public CollectionRequest<HesApplicationVersion> Request()
            => new CollectionRequest<HesApplicationVersion>(controllerId, torrinixGraphClient, HesApplicationVersionJsonSerializer.GetHesApplicationVersion);

        /// <summary>
        /// Same edges, materialised as controllers instead.
        /// </summary>
        internal CollectionRequest<HesApplicationVersionController> Controller()
            => new CollectionRequest<HesApplicationVersionController>(controllerId, torrinixGraphClient, HesApplicationVersionJsonSerializer.GetHesApplicationVersionController);

        /// <inheritdoc />
        public override string ToString()
        {
            // With PrintMembers returning false, the result is exactly
            // "HesApplicationVersionDependencyCollectionRequestBuilder { }".
            var sb = new StringBuilder();
            sb.Append("HesApplicationVersionDependencyCollectionRequestBuilder");
            sb.Append(" { ");
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Folds the type contract, then the client, then the version id into one hash,
            // multiplying the running value by -1521134295 before each addition; the client
            // contributes through its own GetHashCode.
            return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<TorrinixGraphClient>.Default.GetHashCode(torrinixGraphClient)) * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(controllerId);
        }

        public bool Equals(HesApplicationVersionDependencyCollectionRequestBuilder? other)
        {
            // Equal only for the same type with an equal client and the same version id.
            return ReferenceEquals(this, other) ||
                   (other is not null &&
                    EqualityContract == other.EqualityContract &&
                    EqualityComparer<TorrinixGraphClient>.Default.Equals(torrinixGraphClient, other.torrinixGraphClient) &&
                    EqualityComparer<Guid>.Default.Equals(controllerId, other.controllerId));
        }
        
        /// <summary>
        /// Copy constructor for with expressions; both fields are carried over unchanged.
        /// </summary>
        private HesApplicationVersionDependencyCollectionRequestBuilder(HesApplicationVersionDependencyCollectionRequestBuilder original)
        {
            this.torrinixGraphClient = original.torrinixGraphClient;
            this.controllerId = original.controllerId;
        }

        public partial record CollectionRequest<T> : EdgeCollectionRequest<HesApplicationVersionDependency, T, CollectionRequest<T>>
            where T : Vertex, IHesApplicationVersion
        {
            /// <summary>
            /// Restricts edges to the outgoing dependency edges of the version.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<HesApplicationVersionDependency>(), allocator, EdgeType.Out)
            {
            }

            /// <inheritdoc />
            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            /// <summary>
            /// Adds a dependency from this version (ControllerId) to hesAppVer. The controller is
            /// loaded first, EnsureApplicationVersionAddAsync then validates the pair, and only
            /// after that is the request sent to OnAddDependencyAsync, which writes the forward and
            /// reverse edges. Validation errors and error responses surface as exceptions that are
            /// tracked and rethrown.
            /// </summary>
            public async Task<bool> AddAsync(IHesApplicationVersion hesAppVer, CancellationToken cancellationToken = default)
            {
                using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(AddAsync));

                try
                {
                    await using HesApplicationVersionController controller = await Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    await EnsureApplicationVersionAddAsync(hesAppVer, cancellationToken);

                    var requestMessage = new AddHesApplicationVersionDependencyRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                        new HesApplicationVersionRequest(hesAppVer));

                    BooleanResponseMessage response = await controller.HandleRequestAsync(requestMessage,
                        controller.OnAddDependencyAsync,
                        static (request, error) => BooleanResponseMessage.ForException(request, error), cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);

                    throw;
                }
            }

            /// <summary>
            /// Enforces three rules for a new dependency: a version may not depend on itself, the
            /// target must exist, and this version may depend on at most one version of any
            /// application. Example: if version A already depends on version B1 of application P,
            /// adding B2 of P throws ArgumentException naming A and B1's id, application name and
            /// version number, while adding a version of another application passes.
            /// </summary>
            private async Task EnsureApplicationVersionAddAsync(IHesApplicationVersion hesAppVer, CancellationToken cancellationToken = default)
            {
                bool duplicate = ControllerId == hesAppVer.Id;

                Guard.Throw.ArgumentException(duplicate, Strings.ArgumentException_HesVersions_DependencySame);

                // Reloading the target by id uses its stored ApplicationId for the next query
                // instead of the value supplied by the caller.
                var currentHesAppVer = await TorrinixGraphClient.HesApplications.Versions[hesAppVer.Id].Request()
                    .GetAsync(cancellationToken)
                    .ConfigureAwait(false);

                Guard.Throw.ArgumentNullException(currentHesAppVer is null, Strings.ArgumentNullException_HesVersions_DependencyNotExists);

                // Searches this version's existing dependencies for one belonging to the target's
                // application; SingleOrDefault yields null when there is none.
                HesApplicationVersion? dependency = await TorrinixGraphClient.HesApplications.Versions[ControllerId].Dependencies.Request()
                    .SingleOrDefault(d => d.ApplicationId == currentHesAppVer.ApplicationId)
                    .GetAsync(cancellationToken)
                    .ConfigureAwait(false);

                Guard.Throw.ArgumentException(dependency is not null,
                    string.Format(Strings.ArgumentException_HesVersions_DependencyExists, ControllerId, dependency?.Id, dependency?.ApplicationName,
                        dependency?.VersionNumber));
            }

            /// <summary>
            /// Removes the dependency on hesAppVer by sending its vertex to
            /// OnRemoveDependencyAsync, which deletes both edge halves. No existence check runs
            /// first; when no link exists the handler's query finds nothing and its error response
            /// reaches EnsureSuccess.
            /// </summary>
            public async Task<bool> RemoveAsync(IHesApplicationVersion hesAppVer, CancellationToken cancellationToken = default)
            {
                using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(RemoveAsync));

                try
                {
                    await using HesApplicationVersionController controller = await Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    var requestMessage = new RemoveHesApplicationVersionDependencyRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                        new HesApplicationVersionRequest(hesAppVer));

                    BooleanResponseMessage response = await controller.HandleRequestAsync(requestMessage,
                        controller.OnRemoveDependencyAsync,
                        static (request, error) => BooleanResponseMessage.ForException(request, error), cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);

                    throw;
                }
            }

            /// <summary>
            /// Overload taking only the id of the dependency. It wraps hesAppVerId in a new
            /// HesApplicationVersion so the same handler can be reused; OnRemoveDependencyAsync
            /// reads only the Id of the vertex it receives.
            /// </summary>
            public async Task<bool> RemoveAsync(Guid hesAppVerId, CancellationToken cancellationToken = default)
            {
                using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationVersionController>(operation: nameof(RemoveAsync));

                try
                {
                    await using HesApplicationVersionController controller = await Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    var requestMessage = new RemoveHesApplicationVersionDependencyRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                        new HesApplicationVersionRequest(new HesApplicationVersion(Guid.Empty, string.Empty, hesAppVerId, string.Empty, Guid.Empty,
                            string.Empty)));

                    BooleanResponseMessage response = await controller.HandleRequestAsync(requestMessage,
                        controller.OnRemoveDependencyAsync,
                        static (request, error) => BooleanResponseMessage.ForException(request, error), cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);

                    throw;
                }
            }

            /// <summary>
            /// Loads this version's controller by ControllerId without honouring the caller's
            /// cancellation token.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<HesApplicationVersionController> GetControllerAsync()
                => TorrinixGraphClient.HesApplications.Versions[ControllerId].Controller()
                    .GetAsync(CancellationToken.None);

            /// <inheritdoc />
            public override string ToString()
            {
                // Reports the short name "CollectionRequest" followed by whatever the base members
                // print.
                var sb = new StringBuilder();
                sb.Append("CollectionRequest");
                sb.Append(" { ");
                if (PrintMembers(sb))
                    sb.Append(' ');
                sb.Append('}');
                return sb.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }
            
            /// <inheritdoc />
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <inheritdoc />
            public virtual bool Equals(CollectionRequest<T>? other)
            {
                return ReferenceEquals(this, other) || base.Equals(other);
            }
        }
    }

    public sealed partial record HesApplicationVersionDependantCollectionRequestBuilder : IEquatable<HesApplicationVersionDependantCollectionRequestBuilder>
    {
        /// <summary>
        /// Same shape as the dependency builder: the client and version id are the only state, used
        /// for equality and hashing.
        /// </summary>
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        private Type EqualityContract => typeof(HesApplicationVersionDependantCollectionRequestBuilder);

        internal HesApplicationVersionDependantCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Only one request form is offered here; the dependant request fixes its own allocator,
        /// which casts each edge's vertex to HesApplicationVersion, so there is no controller
        /// variant.
        /// </summary>
        public CollectionRequest Request()
            => new CollectionRequest(controllerId, torrinixGraphClient);

        /// <inheritdoc />
        public override string ToString()
        {
            // Yields exactly "HesApplicationVersionDependantCollectionRequestBuilder { }" because
            // PrintMembers writes nothing and returns false.
            var sb = new StringBuilder();
            sb.Append("HesApplicationVersionDependantCollectionRequestBuilder");
            sb.Append(" { ");
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Same ordered combination as the dependency builder: type contract, client, then
            // version id.
            return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<TorrinixGraphClient>.Default.GetHashCode(torrinixGraphClient)) * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(controllerId);
        }

        public bool Equals(HesApplicationVersionDependantCollectionRequestBuilder? other)
        {
            // Equal only for the same type with an equal client and the same version id.
            return ReferenceEquals(this, other) ||
                   (other is not null &&
                    EqualityContract == other.EqualityContract &&
                    EqualityComparer<TorrinixGraphClient>.Default.Equals(torrinixGraphClient, other.torrinixGraphClient) &&
                    EqualityComparer<Guid>.Default.Equals(controllerId, other.controllerId));
        }

        /// <summary>
        /// Copy constructor for with expressions; both fields are carried over unchanged.
        /// </summary>
        private HesApplicationVersionDependantCollectionRequestBuilder(HesApplicationVersionDependantCollectionRequestBuilder original)
        {
            this.torrinixGraphClient = original.torrinixGraphClient;
            this.controllerId = original.controllerId;
        }

        public partial record CollectionRequest : EdgeCollectionRequest<HesApplicationVersionDependant, HesApplicationVersion, CollectionRequest>
        {
            /// <summary>
            /// Restricts edges to the incoming dependant edges of the version.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<HesApplicationVersionDependant>(), static e => (HesApplicationVersion)e.GetVertex(), EdgeType.In)
            {
            }

            /// <inheritdoc />
            protected override Type EqualityContract => typeof(CollectionRequest);

            /// <inheritdoc />
            public override string ToString()
            {
                var sb = new StringBuilder();
                sb.Append("CollectionRequest");
                sb.Append(" { ");
                if (PrintMembers(sb))
                    sb.Append(' ');
                sb.Append('}');
                return sb.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <inheritdoc />
            public virtual bool Equals(CollectionRequest? other)
            {
                return ReferenceEquals(this, other) || base.Equals(other);
            }
        }
    }
    
    public sealed partial record HesApplicationVersionInstallationCollectionRequestBuilder : IEquatable<HesApplicationVersionInstallationCollectionRequestBuilder>
    {
        /// <summary>
        /// Client and version id captured at construction, the builder's only state.
        /// </summary>
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        private Type EqualityContract => typeof(HesApplicationVersionInstallationCollectionRequestBuilder);

        internal HesApplicationVersionInstallationCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Returns a request over this version's outgoing installation edges, materialising each
        /// target as a HesApplicationInstallation.
        /// </summary>
        public CollectionRequest<HesApplicationInstallation> Request()
            => new CollectionRequest<HesApplicationInstallation>(controllerId, torrinixGraphClient, HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation);

        /// <summary>
        /// Controller variant of the same installation request.
        /// </summary>
        internal CollectionRequest<HesApplicationInstallationController> Controller()
            => new CollectionRequest<HesApplicationInstallationController>(controllerId, torrinixGraphClient, HesApplicationInstallationJsonSerializer.GetHesApplicationInstallationController);

        /// <inheritdoc />
        public override string ToString()
        {
            // Yields exactly "HesApplicationVersionInstallationCollectionRequestBuilder { }"
            // because PrintMembers writes nothing and returns false.
            var sb = new StringBuilder();
            sb.Append("HesApplicationVersionInstallationCollectionRequestBuilder");
            sb.Append(" { ");
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Same ordered combination as the other builders: type contract, client, then version
            // id.
            return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<TorrinixGraphClient>.Default.GetHashCode(torrinixGraphClient)) * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(controllerId);
        }

        public bool Equals(HesApplicationVersionInstallationCollectionRequestBuilder? other)
        {
            // Equal only for the same type with an equal client and the same version id.
            return ReferenceEquals(this, other) ||
                   (other is not null &&
                    EqualityContract == other.EqualityContract &&
                    EqualityComparer<TorrinixGraphClient>.Default.Equals(torrinixGraphClient, other.torrinixGraphClient) &&
                    EqualityComparer<Guid>.Default.Equals(controllerId, other.controllerId));
        }
        
        /// <summary>
        /// Copy constructor for with expressions; both fields are carried over unchanged.
        /// </summary>
        private HesApplicationVersionInstallationCollectionRequestBuilder(HesApplicationVersionInstallationCollectionRequestBuilder original)
        {
            this.torrinixGraphClient = original.torrinixGraphClient;
            this.controllerId = original.controllerId;
        }

        public partial record CollectionRequest<T> : EdgeCollectionRequest<Torrinix.Actors.HesApplications.Edges.HesApplicationInstallation, T, CollectionRequest<T>>
            where T : Vertex, IHesApplicationInstallation
        {
            /// <summary>
            /// Restricts edges to the outgoing installation edges of the version.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Torrinix.Actors.HesApplications.Edges.HesApplicationInstallation>(), allocator, EdgeType.Out)
            {
            }

            /// <inheritdoc />
            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            /// <inheritdoc />
            public override string ToString()
            {
                var sb = new StringBuilder();
                sb.Append("CollectionRequest");
                sb.Append(" { ");
                if (PrintMembers(sb))
                    sb.Append(' ');
                sb.Append('}');
                return sb.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <inheritdoc />
            public virtual bool Equals(CollectionRequest<T>? other)
            {
                return ReferenceEquals(this, other) || base.Equals(other);
            }
        }
    }

    /// <summary>
    /// Entry point for version lookups: the indexer gives a RequestBuilder for one version by id,
    /// Request queries version vertices through the client, and Versions returns a builder of this
    /// same type on the same client.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Null until Versions is first read, then kept for reuse.
        /// </summary>
        private CollectionRequestBuilder? versions;

        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient)
            : base(torrinixGraphClient)
        {
        }

        public CollectionRequestBuilder Versions => versions ??= new CollectionRequestBuilder(TorrinixGraphClient);

        /// <summary>
        /// Creates a fresh RequestBuilder on every access, so its cached edge builders are not
        /// shared between separate lookups of the same id.
        /// </summary>
        public RequestBuilder this[Guid id]
            => new RequestBuilder(id, TorrinixGraphClient);

        /// <summary>
        /// Each call returns a new query over version vertices materialised as
        /// HesApplicationVersion.
        /// </summary>
        public CollectionRequest Request()
            => new CollectionRequest(TorrinixGraphClient);

        /// <summary>
        /// Vertex-level query adding no members of its own; equality, hashing and printing all
        /// defer to the base record.
        /// </summary>
        public sealed record CollectionRequest
            : VertexCollectionRequest<HesApplicationVersion, CollectionRequest>
        {
            /// <inheritdoc />
            protected override Type EqualityContract => typeof(CollectionRequest);

            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient)
                : base(torrinixGraphClient, HesApplicationVersionJsonSerializer.GetHesApplicationVersion)
            {
            }

            /// <inheritdoc />
            public override string ToString()
            {
                var sb = new StringBuilder();
                sb.Append("CollectionRequest");
                sb.Append(" { ");
                if (PrintMembers(sb))
                    sb.Append(' ');
                sb.Append('}');
                return sb.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            #region Equal & GetHashCode

            /// <inheritdoc />
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <inheritdoc />
            public bool Equals(CollectionRequest? other)
            {
                return ReferenceEquals(this, other) || base.Equals(other);
            }
        }

        #endregion
    }

}

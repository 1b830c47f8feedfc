/*
 * Defines the controller record for a weather station actor. It holds the station's descriptive
 * data, converts it to and from JSON, and handles requests that link the station to Selmelix
 * devices in the graph, remove those links, or reset the station. A client call such as
 * `RequestBuilder.Devices.Request().AddAsync` loads the station's controller through the client's
 * `WeatherStations[id].Controller()` chain. It then wraps the request in a message carrying the
 * controller's `ConnectedResponse` and Id, and passes it to `HandleRequestAsync` along with one of
 * the private `On...Async` handlers. The handlers work on edges through the shared
 * `TorrinixGraphClient`. `BindAsync` fills the optional request forwarder after the base binding
 * completes.
 */
using System.Collections;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Responses;
using Torrinix.Actors.Weather.WeatherStation.Edges;
using Torrinix.Actors.Weather.WeatherStation.Requests;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.DependencyInjection;

namespace Torrinix.Actors.Weather.WeatherStation;

/// <summary>
/// Represents the controller of a weather station actor.
/// </summary>
/// <remarks>
/// The WeatherStationController class is a sealed record that inherits from VirtualActorController and implements
/// the IWeatherStation interface. It manages the station's data and its relationships to devices.
/// </remarks>
public sealed partial record WeatherStationController : VirtualActorController, IWeatherStation
{
    /// <summary>
    /// Read with `TryGetString` in the JSON constructor, so an absent key is tolerated; the JSON
    /// and XML names match the key used by `ToJson`.
    /// </summary>
    [JsonPropertyName("forecastDataFile")]
    [XmlElement("forecastDataFile")]
    public string? ForecastDataFile
    {
        get;
        init;
    }

    /// <summary>
    /// Read with `TryGetInt64` and written with `SafeWriteInt64` under the same key, so it
    /// round-trips as a nullable 64-bit integer.
    /// </summary>
    [JsonPropertyName("lastUpdateDate")]
    [XmlElement("lastUpdateDate")]
    public long? LastUpdateDate
    {
        get;
        init;
    }

    [JsonPropertyName("schedule")]
    [XmlElement("schedule")]
    public string? Schedule
    {
        get;
        init;
    }

    /// <summary>
    /// The JSON constructor reads this with `GetString`, and `ToJson` writes it with `WriteString`.
    /// These are the plain forms, not the `Try`/`Safe` forms used for most other members.
    /// </summary>
    [JsonPropertyName("stationId")]
    [XmlElement("stationId")]
    public string? StationId
    {
        get;
        init;
    }

    /// <summary>
    /// Copied from the definition's `UseMockData` when `CollectionRequest.AddAsync` creates a new
    /// station.
    /// </summary>
    [JsonPropertyName("useMockData")]
    [XmlElement("useMockData")]
    public bool? UseMockData
    {
        get;
        init;
    }

    [JsonPropertyName("address")]
    [XmlElement("address")]
    public IAddress? Address
    {
        get;
        init;
    }

    /// <summary>
    /// `Equals(WeatherStation)` compares this element by element through `AreSequenceEqual`.
    /// `Equals(WeatherStationController)` uses the default comparer, which relies on the list
    /// object's own `Equals`.
    /// </summary>
    [JsonPropertyName("elevation")]
    [XmlElement("elevation")]
    public IReadOnlyList<int>? Elevation
    {
        get;
        init;
    }

    [JsonPropertyName("entityType")]
    [XmlElement("entityType")]
    public string? EntityType
    {
        get;
        init;
    }

    /// <summary>
    /// Like `Elevation`, compared element by element in `Equals(WeatherStation)` and hashed with
    /// `GetSequentalHashCode`, so element order matters.
    /// </summary>
    [JsonPropertyName("geocodePoints")]
    [XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints
    {
        get;
        init;
    }

    /// <summary>
    /// Unlike the other object members, read with `GetGeometry` and written with `WriteObject`
    /// rather than the `Try`/`Safe` forms.
    /// </summary>
    [JsonPropertyName("location")]
    [XmlElement("location")]
    public IGeometry? Location
    {
        get;
        init;
    }

    /// <summary>
    /// Gets the type identifier for the <see cref="WeatherStation" />.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Weather/WeatherStation/WeatherStation";

    /// <summary>
    /// Links a Selmelix device to this station by writing a pair of edges in one `AddAsync` call.
    /// The outgoing edge carries the Selmelix device vertex discriminator, and the reverse edge
    /// carries this station's `Type`. Both receive the device id and this station's Id as their
    /// third and fourth arguments. Any exception is recorded on the telemetry operation and
    /// returned as an exception response instead of being thrown, so callers learn of failure only
    /// from the response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddSelmelixDeviceAsync(AddSelmelixDeviceRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<WeatherStationController>();
        try
        {
            var request = message.Request;

            // Add the relationship.
            var weatherStationDevice = new Edges.SelmelixDevice(Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<Devices.Selmelix.SelmelixDevice>(), request.DeviceId, Id);
            // Reuses the first edge's new Guid, so both halves of the link share one identifier
            // and can be matched to each other.
            var stationDevice = new Devices.Edges.WeatherStation(weatherStationDevice.Id, Type, request.DeviceId, Id);
            var result =
                await TorrinixGraphClient.Edges.AddAsync(weatherStationDevice, stationDevice, cancellationToken)
                    .ConfigureAwait(false);
            // The boolean from the graph's `AddAsync` becomes the response result as returned, so
            // a false add is not turned into an exception.
            return new BooleanResponseMessage(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Finds both halves of a station–device link and removes them together. For a station with Id
    /// S and a device D, the first query looks under S for edges whose `rid` is D. The second looks
    /// under D for edges whose `rid` is S. `First()` on each result throws if no edge was found;
    /// the catch below turns that into an exception response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveSelmelixDeviceAsync(RemoveSelmelixDeviceRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<WeatherStationController>();
        try
        {
            var selmelixDevice = message.Request;

            // Query WeatherStationDevice
            var outEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync<Edges.SelmelixDevice>(
                new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId", new[] { new QuerySpecParameter("@deviceId", selmelixDevice.DeviceId.ToString()) }), Id.ToString(), CreateSelmelixDeviceEdge);

            // Query DeviceWeatherStation
            var inEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync<Devices.Edges.WeatherStation>(
                new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId", new[] { new QuerySpecParameter("@deviceId", Id.ToString()) }), selmelixDevice.DeviceId.ToString(), CreateWeatherStationEdge);

            // Remove the relationship.
            await TorrinixGraphClient.Edges.RemoveAsync(outEdge.First(), inEdge.First(), cancellationToken).ConfigureAwait(false);
            // Reports true whenever `RemoveAsync` completes without throwing; failures reach the
            // caller only through the exception branch.
            return new BooleanResponseMessage(message, true);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }

        // Allocators passed to `ExecuteQueryAsync`, turning each returned `JsonElement` into the
        // typed edge record for that query.
        static Edges.SelmelixDevice CreateSelmelixDeviceEdge(JsonElement jsonElement) => new(jsonElement);

        static Devices.Edges.WeatherStation CreateWeatherStationEdge(JsonElement jsonElement) => new(jsonElement);
    }

    /// <summary>
    /// Resets the station by handing the message to the next handler through an `IRequestForwarder`
    /// and returning that handler's response unchanged. The forwarder is resolved from the graph
    /// client's context on every call with `GetRequiredService`. If none is registered, that call
    /// throws and the catch converts the error into an exception response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnResetAsync(ResetWeatherStationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<WeatherStationController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<ResetWeatherStationRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Set by `BindAsync` only when the context provides the service, otherwise left null. The copy
    /// constructor carries it over, and `Equals(WeatherStationController)` compares it, but
    /// `ToJson` never writes it.
    /// </summary>
    private IRequestForwarder? requestForwarder;

    /// <summary>
    /// Completes the base binding before looking anything up on `Context`. The boolean from
    /// `TryGetService` is discarded, so a missing forwarder leaves the field null without failing
    /// the bind. Returns this controller as the bound vertex.
    /// </summary>
    protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken)
    {
        _ = await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);
        _ = Context.TryGetService(out requestForwarder);
        return this;
    }

    /// <summary>
    /// Passes every request to the base dispatcher without adding any station-specific routing
    /// here.
    /// </summary>
    public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage, CancellationToken cancellationToken)
    {
        return await base.OnRequestAsync(requestMessage, cancellationToken);
    }

    #region Serializer Constructor

    /// <summary>
    /// Lets the base read its shared vertex fields first, then reads each station member from the
    /// same JSON object using the keys that `ToJson` writes. Optional members use the `Try`
    /// readers, while `StationId` and `Location` use the plain readers.
    /// </summary>
    internal WeatherStationController(JsonElement json) : base(json)
    {
        Address = AddressJsonSerializer.TryGetAddress(json, "address");
        Elevation = json.TryGetInt32Array("elevation");
        EntityType = json.TryGetString("entityType");
        ForecastDataFile = json.TryGetString("forecastDataFile");
        GeocodePoints = GeometryJsonSerializer.TryGetGeometryArray(json, "geocodePoints");
        LastUpdateDate = json.TryGetInt64("lastUpdateDate");
        Location = GeometryJsonSerializer.GetGeometry(json, "location");
        Schedule = json.TryGetString("schedule");
        StationId = json.GetString("stationId");
        UseMockData = json.TryGetBoolean("useMockData");
    }

    /// <summary>
    /// Writes the base fields first, then the station members under the same keys the JSON
    /// constructor reads, so output from here can be read back by that constructor. `StationId` and
    /// `Location` go through the plain writers; the rest use the `Safe` writers.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteString("forecastDataFile", ForecastDataFile);
        writer.SafeWriteInt64("lastUpdateDate", LastUpdateDate);
        writer.SafeWriteString("schedule", Schedule);
        writer.WriteString("stationId", StationId);
        writer.SafeWriteBoolean("useMockData", UseMockData);
        writer.SafeWriteObject("address", Address);
        writer.SafeWriteInt32Array("elevation", Elevation);
        writer.SafeWriteString("entityType", EntityType);
        writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
        writer.WriteObject("location", Location);
    }

    #endregion Serializer Constructor

    #region Equatable

    /// <inheritdoc />
    public bool Equals(WeatherStation? other)
    {
        // The property pattern rejects null before any member of the other station is read.
        if (other is not { } weatherStation)
        {
            return false;
        }

        // Requires the base to match, then compares scalar and object members as tuples using the
        // structural comparer, which compares tuple elements pairwise. The two lists are compared
        // element by element in order.
        return base.Equals(weatherStation)
            && ((IStructuralEquatable)(Type, ForecastDataFile, LastUpdateDate, Schedule, StationId, UseMockData, Address)).Equals(
               (weatherStation.Type, weatherStation.ForecastDataFile, weatherStation.LastUpdateDate,
                   weatherStation.Schedule, weatherStation.StationId, weatherStation.UseMockData,
                   weatherStation.Address), StructuralComparisons.StructuralEqualityComparer)
            && ((IStructuralEquatable)(EntityType, Location)).Equals(
               (weatherStation.EntityType, weatherStation.Location), StructuralComparisons.StructuralEqualityComparer)
            && Elevation.AreSequenceEqual(weatherStation.Elevation)
            && GeocodePoints.AreSequenceEqual(weatherStation.GeocodePoints);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Combines the scaled base hash with tuple hashes and sequence hashes over the same member
        // groups that `Equals(WeatherStation)` compares. Integer overflow in the products and sums
        // wraps, because C# arithmetic is unchecked by default.
        return (base.GetHashCode() * ((int)0x01000193))
               + ((IStructuralEquatable)(Type, ForecastDataFile, LastUpdateDate, Schedule, StationId, UseMockData, Address)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
               + ((IStructuralEquatable)(EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
               + Elevation.GetSequentalHashCode()
               + GeocodePoints.GetSequentalHashCode();
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces the record-style text "WeatherStationController { ... }", adding a space before
        // the closing brace only when `PrintMembers` reports that it wrote something.
        var stringBuilder = new System.Text.StringBuilder();
        _ = stringBuilder.Append("WeatherStationController");
        _ = stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            _ = stringBuilder.Append(' ');
        }

        _ = stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Adds a separator only if the base wrote members. Every station member is always appended
        // after it, through its own string form, so this always returns true.
        if (base.PrintMembers(builder))
        {
            _ = builder.Append(", ");
        }

        _ = builder.Append("ForecastDataFile = ");
        _ = builder.Append(ForecastDataFile);
        _ = builder.Append(", ");
        _ = builder.Append("LastUpdateDate = ");
        _ = builder.Append(LastUpdateDate);
        _ = builder.Append(", ");
        _ = builder.Append("Schedule = ");
        _ = builder.Append(Schedule);
        _ = builder.Append(", ");
        _ = builder.Append("StationId = ");
        _ = builder.Append(StationId);
        _ = builder.Append(", ");
        _ = builder.Append("UseMockData = ");
        _ = builder.Append(UseMockData);
        _ = builder.Append(", ");
        _ = builder.Append("Address = ");
        _ = builder.Append(Address);
        _ = builder.Append(", ");
        _ = builder.Append("Elevation = ");
        _ = builder.Append(Elevation);
        _ = builder.Append(", ");
        _ = builder.Append("EntityType = ");
        _ = builder.Append(EntityType);
        _ = builder.Append(", ");
        _ = builder.Append("GeocodePoints = ");
        _ = builder.Append(GeocodePoints);
        _ = builder.Append(", ");
        _ = builder.Append("Location = ");
        _ = builder.Append(Location);
        return true;
    }

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(WeatherStationController);

    /// <inheritdoc />
    public bool Equals(WeatherStationController? other)
    {
        // A reference match short-circuits the check. Otherwise every member must match, including
        // the bound `requestForwarder`, so two controllers with identical data but different
        // forwarders are unequal. Lists here use the default comparer, not the element-by-element
        // check in `Equals(WeatherStation)`.
        return ReferenceEquals(this, other)
               || (base.Equals(other)
                   && EqualityComparer<IRequestForwarder?>.Default.Equals(requestForwarder, other.requestForwarder)
                   && EqualityComparer<string?>.Default.Equals(ForecastDataFile, other.ForecastDataFile)
                   && EqualityComparer<long?>.Default.Equals(LastUpdateDate, other.LastUpdateDate)
                   && EqualityComparer<string?>.Default.Equals(Schedule, other.Schedule)
                   && EqualityComparer<string?>.Default.Equals(StationId, other.StationId)
                   && EqualityComparer<bool?>.Default.Equals(UseMockData, other.UseMockData)
                   && EqualityComparer<IAddress?>.Default.Equals(Address, other.Address)
                   && EqualityComparer<IReadOnlyList<int>?>.Default.Equals(Elevation, other.Elevation)
                   && EqualityComparer<string?>.Default.Equals(EntityType, other.EntityType)
                   && EqualityComparer<IReadOnlyList<IGeometry>?>.Default.Equals(GeocodePoints, other.GeocodePoints)
                   && EqualityComparer<IGeometry?>.Default.Equals(Location, other.Location));
    }

    /// <inheritdoc />
    private WeatherStationController(WeatherStationController original)
        : base(original)
    {
        // Copy constructor used by record `with` expressions. It copies the forwarder binding
        // along with the data, so a copy can still forward resets. Lists and objects are assigned
        // by reference, so a copy shares them with the original.
        requestForwarder = original.requestForwarder;
        ForecastDataFile = original.ForecastDataFile;
        LastUpdateDate = original.LastUpdateDate;
        Schedule = original.Schedule;
        StationId = original.StationId;
        UseMockData = original.UseMockData;
        Address = original.Address;
        Elevation = original.Elevation;
        EntityType = original.EntityType;
        GeocodePoints = original.GeocodePoints;
        Location = original.Location;
    }

    #endregion Equatable

    #region Enumerator

    /// <summary>
    /// Entry point for requests over all stations. The indexer narrows to one station's builder,
    /// and `Request()` acts on the station collection.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient)
            : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Creates a new `RequestBuilder` on each access rather than caching one per id.
        /// </summary>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

        public CollectionRequest Request() => new(TorrinixGraphClient);

        /// <summary>
        /// Collection request that materializes stations through `GetWeatherStation`, so results
        /// are station data rather than controllers.
        /// </summary>
        public sealed record CollectionRequest : VertexCollectionRequest<WeatherStation, CollectionRequest>
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient)
                : base(torrinixGraphClient, WeatherStationJsonSerializer.GetWeatherStation)
            {
            }

            /// <summary>
            /// Builds a new station vertex with a fresh Guid, taking `Location`, `Name`,
            /// `StationId` and `UseMockData` from the definition and the account id from the
            /// client's context. The default token is passed, so the caller cannot cancel the add.
            /// </summary>
            public Task<WeatherStation> AddAsync(WeatherStationDefinition weatherStation)
            {
                return base.AddAsync<WeatherStation>(new WeatherStation(Guid.NewGuid(),
                    weatherStation.Location, weatherStation.Name, TorrinixGraphClient.TorrinixContext.AccountId,
                    weatherStation.StationId, useMockData: weatherStation.UseMockData), default);
            }

            #region Equatable

            /// <inheritdoc />
            protected override Type EqualityContract => typeof(CollectionRequest);

            /// <inheritdoc />
            public override string ToString()
            {
                var stringBuilder = new System.Text.StringBuilder();
                _ = stringBuilder.Append("CollectionRequest");
                _ = stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    _ = stringBuilder.Append(' ');
                }

                _ = stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(System.Text.StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            /// <inheritdoc />
            public override int GetHashCode() => base.GetHashCode();

            /// <inheritdoc />
            public bool Equals(CollectionRequest? other)
            {
                // Equality depends entirely on the base once a reference match fails, since this
                // type adds no members of its own.
                return ReferenceEquals(this, other) || base.Equals(other);
            }

            /// <inheritdoc />
            private CollectionRequest(CollectionRequest original)
                : base(original)
            {
            }

            #endregion
        }
    }

    public sealed partial class SelmelixDeviceCollectionRequestBuilder
    {
        /// <summary>
        /// Graph client used by the collection requests this builder creates.
        /// </summary>
        private readonly TorrinixGraphClient torrinixGraphClient;
        /// <summary>
        /// Id of the station whose device links are addressed; passed to each collection request.
        /// </summary>
        private readonly Guid controllerId;

        internal SelmelixDeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Public request that materializes linked devices as device data through
        /// `GetSelmelixDevice`.
        /// </summary>
        public CollectionRequest<Devices.Selmelix.SelmelixDevice> Request() =>
            new(controllerId, torrinixGraphClient, Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDevice);

        /// <summary>
        /// Internal counterpart that materializes devices as controllers through
        /// `GetSelmelixDeviceController`, for code that must act on them.
        /// </summary>
        internal CollectionRequest<SelmelixDeviceController> Controller() =>
            new(controllerId, torrinixGraphClient, Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDeviceController);

        public partial record CollectionRequest<T> : EdgeCollectionRequest<Edges.SelmelixDevice, T, CollectionRequest<T>>
            where T : Vertex, Devices.Selmelix.ISelmelixDevice
        {
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator) { }

            /// <summary>
            /// Loads the station's controller through `SafeGetControllerAsync` and holds it in an
            /// `await using` block, so it is disposed once the call ends. Builds an add message
            /// addressed to that controller's Id and lets `HandleRequestAsync` run
            /// `OnAddSelmelixDeviceAsync`, with `ForException` as the error response factory. The
            /// outcome comes from `Succeeded()` on the response. Exceptions that escape are
            /// recorded and rethrown.
            /// </summary>
            public async Task<bool> AddAsync(AddSelmelixDeviceRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<WeatherStationController>();
                try
                {
                    await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var message = new AddSelmelixDeviceRequestMessage(
                        controller.Context.ConnectedResponse!,
                        controller.Id,
                        request);
                    var response = await controller
                        .HandleRequestAsync<AddSelmelixDeviceRequestMessage, BooleanResponseMessage>(message,
                            controller.OnAddSelmelixDeviceAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken)
                        .ConfigureAwait(false);
                    return response.Succeeded();
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Same flow as `AddAsync`, but builds a remove message and dispatches it to
            /// `OnRemoveSelmelixDeviceAsync`. A missing link therefore surfaces as an unsuccessful
            /// response, not as an exception here.
            /// </summary>
            public async Task<bool> RemoveAsync(RemoveSelmelixDeviceRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<WeatherStationController>();
                try
                {
                    await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var message = new RemoveSelmelixDeviceRequestMessage(
                        controller.Context.ConnectedResponse!,
                        controller.Id,
                        request);
                    var response = await controller
                        .HandleRequestAsync<RemoveSelmelixDeviceRequestMessage, BooleanResponseMessage>(message,
                            controller.OnRemoveSelmelixDeviceAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken)
                        .ConfigureAwait(false);
                    return response.Succeeded();
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static Type ValidateType<TStation>()
            {
                var result = typeof(TStation);
                Guard.Throw.ArgumentException(result.IsAbstract, "Abstract type resolution is not currently supported.");
                return result;
            }

            /// <summary>
            /// Reaches the station controller for this builder's `ControllerId` through the
            /// client's `WeatherStations` indexer and its internal `Controller()` request.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<WeatherStationController> GetControllerAsync() =>
                TorrinixGraphClient.WeatherStations[ControllerId].Controller().GetAsync();

            /// <inheritdoc />
            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            /// <inheritdoc />
            public override string ToString()
            {
                // Produces the record-style text "CollectionRequest { ... }" using the base
                // members only.
                var stringBuilder = new System.Text.StringBuilder();
                _ = stringBuilder.Append("CollectionRequest");
                _ = stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    _ = stringBuilder.Append(' ');
                }

                _ = stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(System.Text.StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            /// <inheritdoc />
            public override int GetHashCode() => base.GetHashCode();

            /// <inheritdoc />
            public virtual bool Equals(CollectionRequest<T>? other) =>
                ReferenceEquals(this, other) || base.Equals(other);

            /// <inheritdoc />
            protected CollectionRequest(CollectionRequest<T> original)
                : base(original)
            {
            }

            #region Internal

            #region Query Predicates

            /// <summary>
            /// Matches only edges whose relationship equals the SelmelixDevice edge discriminator.
            /// </summary>
            private static readonly
                Expression<Func<Edges.SelmelixDevice, bool>> IsValidRelationship = static e =>
                    e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.SelmelixDevice>();

            #endregion

            #endregion
        }
    }

    /// <summary>
    /// Builder for one station, identified by `ControllerId`. It gives access to the station's
    /// data, its controller, and its device links.
    /// </summary>
    public sealed record RequestBuilder : VertexRequestBuilder, IEquatable<RequestBuilder>
    {
        #region Enumerator

        /// <summary>
        /// Created on first access to `Devices` and reused after that.
        /// </summary>
        private SelmelixDeviceCollectionRequestBuilder? devices;

        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            : base(controllerId, torrinixGraphClient)
        {
        }

        /// <summary>
        /// The `??=` operator builds the device builder once, so repeated calls return the same
        /// instance bound to this station's Id.
        /// </summary>
        public SelmelixDeviceCollectionRequestBuilder Devices =>
            devices ??= new SelmelixDeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Public request that materializes the station as data through `GetWeatherStation`.
        /// </summary>
        public WeatherStationRequest<WeatherStation> Request() =>
            new(ControllerId, TorrinixGraphClient, WeatherStationJsonSerializer.GetWeatherStation);


        /// <summary>
        /// Internal request that materializes the station as a controller through
        /// `GetWeatherStationController`. The device and station requests call this to obtain a
        /// controller to dispatch to.
        /// </summary>
        internal WeatherStationRequest<WeatherStationController> Controller() =>
            new(ControllerId, TorrinixGraphClient, WeatherStationJsonSerializer.GetWeatherStationController);

        /// <summary>
        /// Represents a request to retrieve a weather station.
        /// </summary>
        public sealed record WeatherStationRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T> where T : Vertex, IWeatherStation
        {
            /// <summary>
            /// Constructs the request for station `id`; the allocator decides whether callers
            /// receive data or a controller.
            /// </summary>
            internal WeatherStationRequest(Guid id, TorrinixGraphClient torrinixGraphClient,
                ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Sends the updated station to the controller as an update message addressed to this
            /// request's Id. The controller's inherited `OnUpdateAsync` handles it, and the method
            /// returns the response's `Result`. The controller is disposed at the end of the call,
            /// and exceptions are recorded and rethrown.
            /// </summary>
            public async Task<bool> UpdateAsync(IWeatherStation updatedStation,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<WeatherStationController>();
                try
                {
                    // Unlike ResetAsync, this controller is fetched directly, not through
                    // SafeGetControllerAsync.
                    await using var controller = await GetControllerAsync();
                    var message = new UpdateVertexRequestMessage(controller.Context.ConnectedResponse!, Id,
                        updatedStation);

                    var result = await controller.HandleRequestAsync<UpdateVertexRequestMessage, BooleanResponseMessage>(
                        message,
                        controller.OnUpdateAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken
                    );

                    return result.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Obtains the controller through `SafeGetControllerAsync` and wraps the caller's
            /// request in a reset message. It dispatches that message to `OnResetAsync`, which
            /// forwards it and hands back the next handler's response. The boolean returned here is
            /// that response's `Result`.
            /// </summary>
            public async Task<bool> ResetAsync(ResetWeatherStationRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<WeatherStationController>();
                try
                {
                    await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new ResetWeatherStationRequestMessage(
                        controller.Context.ConnectedResponse!,
                        controller.Id,
                        message);
                    var response = await controller
                        .HandleRequestAsync<ResetWeatherStationRequestMessage, BooleanResponseMessage>(
                            request,
                            controller.OnResetAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken);
                    return response.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Loads this station's controller by `Id` through the client's `WeatherStations`
            /// indexer and its internal `Controller()` request.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<WeatherStationController> GetControllerAsync() =>
                TorrinixGraphClient.WeatherStations[Id].Controller().GetAsync();

            #region Equatable

            /// <inheritdoc />
            protected override Type EqualityContract => typeof(WeatherStationRequest<T>);

            /// <inheritdoc />
            public override string ToString()
            {
                // Produces the record-style text "WeatherStationRequest { ... }" from the base
                // members; the type argument is not included in the text.
                var stringBuilder = new System.Text.StringBuilder();
                _ = stringBuilder.Append("WeatherStationRequest");
                _ = stringBuilder.Append(" { ");
                if (PrintMembers(stringBuilder))
                {
                    _ = stringBuilder.Append(' ');
                }

                _ = stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(System.Text.StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            /// <inheritdoc />
            public override int GetHashCode() => base.GetHashCode();

            /// <inheritdoc />
            public bool Equals(WeatherStationRequest<T>? other) =>
                ReferenceEquals(this, other) || base.Equals(other);

            /// <inheritdoc />
            private WeatherStationRequest(WeatherStationRequest<T> original)
                : base(original)
            {
            }

            #endregion
        }

        #endregion
    }

    #endregion
}

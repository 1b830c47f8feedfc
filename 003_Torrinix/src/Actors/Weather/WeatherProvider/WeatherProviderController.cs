/*
 * Exposes a weather-provider actor that is stored as a graph vertex. It reads and writes its
 * forecast settings as JSON, links and unlinks weather stations through pairs of graph edges, and
 * hands station lookups, weather-data queries and resets to the next handler through an
 * IRequestForwarder. Callers begin at CollectionRequestBuilder or RequestBuilder. These resolve
 * the provider's controller through the graph client, wrap the arguments in a request message and
 * pass it, with one of the controller's private handlers, to HandleRequestAsync. The handlers
 * catch failures and return exception responses, while the client-facing methods record failures
 * and rethrow them.
 */
namespace Torrinix.Actors.Weather.WeatherProvider;

using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Responses;
using Torrinix.Actors.Weather.WeatherProvider.Requests;
using Torrinix.Actors.Weather.WeatherProvider.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using static Torrinix.Graph.CollectionRequest;

public sealed partial record WeatherProviderController : VirtualActorController, IWeatherProvider
{
    /// <summary>
    /// Set only by BindAsync. The default! initializer just silences the nullable warning, so the
    /// field holds null until binding has run.
    /// </summary>
    private IRequestForwarder requestForwarder = default!;

    public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage, CancellationToken cancellationToken = new CancellationToken())
    {
        var response = await base.OnRequestAsync(requestMessage, cancellationToken);

        return response;
    }

    #region Messages

    /// <summary>
    /// Links this provider to a station with two edges: one of this provider's edge kind that names
    /// the station, and one of the station's edge kind that points back. Both are written in a
    /// single AddAsync call, and the flag that call returns becomes the response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddWeatherStationAsync(AddWeatherStationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.TrackOperation<WeatherProviderController>();

        try
        {
            var weatherStationId = message.Request.StationId;
            // The edge takes a fresh Guid, the station vertex type's discriminator as its label,
            // the requested station id and this provider's Id, in that order.
            var weatherStation = new Edges.WeatherStation(
                Guid.NewGuid(),
                GraphTypeExtensions.DiscriminatorForType<WeatherStation.WeatherStation>(),
                weatherStationId,
                Id);
            // Reuses weatherStation.Id, so both edges share one edge id. Type stamps this
            // provider's type string onto the back edge.
            var weatherProvider = new WeatherStation.Edges.WeatherProvider(
                weatherStation.Id,
                Type,
                message.Request.StationId,
                Id);
            var isSuccess = await TorrinixGraphClient.Edges.AddAsync(weatherStation, weatherProvider, cancellationToken).ConfigureAwait(false);

            return new BooleanResponseMessage(message, isSuccess);
        }
        catch (Exception e)
        {
            // A thrown graph call is recorded on the operation and turned into an exception
            // response instead of propagating, so HandleRequestAsync gets a message back rather
            // than an exception.
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnRemoveWeatherStationAsync(
        RemoveWeatherStationRequestMessage message, 
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.TrackOperation<WeatherProviderController>();

        try
        {
            // The request carries the StationId that both edge queries below are keyed on.
            var weatherStation = message.Request;

            // Remove any edges between the controller and the weather station.
            var weatherStationsOutEdge = 
                await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                    new QuerySpec(
                        "SELECT * FROM c WHERE c.rid = @stationId",
                        new[] { new QuerySpecParameter("@stationId", weatherStation.StationId.ToString()) }
                    ),
                    Id.ToString(),
                    jsonElement => new Edges.WeatherStation(jsonElement));

            // The back edge is found the other way round: its rid must equal this provider's id
            // and the query runs under the station id. The first query matches rid to the station
            // id under this provider's id.
            var weatherStationInEdge =
                await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                    new QuerySpec(
                        "SELECT * FROM c WHERE c.rid = @stationId",
                        new[] { new QuerySpecParameter("@stationId", Id.ToString()) }),
                    weatherStation.StationId.ToString(),
                    jsonElement => new WeatherStation.Edges.WeatherProvider(jsonElement));

            // Remove all edges.
            await TorrinixGraphClient.Edges.RemoveAsync(
                weatherStationsOutEdge.First(),
                weatherStationInEdge.First(),
                cancellationToken)
            .ConfigureAwait(false);
            
            // Reaching this line means both queries returned at least one edge, because First
            // throws InvalidOperationException on an empty result. That throw is caught below and
            // returned as an exception response, not as false. Only the first match from each
            // query is removed.
            return new BooleanResponseMessage(message, true);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<GetNearestStationsResponseMessage> OnGetNearestStationsByLocationAsync(
     GetNearestStationsRequestMessage message,
     CancellationToken cancellationToken)
    {
        using var operation = Telemetry.TrackOperation<WeatherProviderController>();

        try
        {
            // The forwarder is resolved from the context on each call. If resolving it or
            // forwarding throws, the catch returns an exception response of the matching message
            // type.
            var forwardRequest = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();
            // NextAsync passes the unchanged message onward, and its typed response is returned as
            // it comes. This provider adds no lookup logic of its own.
            var response =
              await forwardRequest.NextAsync<GetNearestStationsRequestMessage, GetNearestStationsResponseMessage>(
                 message, cancellationToken: cancellationToken);

            return response;
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return GetNearestStationsResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<GetWeatherDataResponseMessage> OnGetWeatherDataByStationAsync(
         GetWeatherDataRequestMessage message,
         CancellationToken cancellationToken)
    {
        using var operation = Telemetry.TrackOperation<WeatherProviderController>();

        try
        {
            // Same forwarding pattern as the nearest-stations handler, typed for weather-data
            // messages.
            var forwardRequest = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();
            var response =
              await forwardRequest.NextAsync<GetWeatherDataRequestMessage, GetWeatherDataResponseMessage>(
                 message, cancellationToken: cancellationToken);

            return response;
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return GetWeatherDataResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnResetAsync(ResetWeatherProviderRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.TrackOperation<WeatherProviderController>();

        try
        {
            // Resets are forwarded in the same way, and the next handler's BooleanResponseMessage
            // is returned unchanged.
            var forwardRequest = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();
            var response =
              await forwardRequest.NextAsync<ResetWeatherProviderRequestMessage, BooleanResponseMessage>(
                 message, cancellationToken: cancellationToken);

            return response;
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    #endregion

    /// <summary>
    /// Runs the base binding first, then looks up the optional forwarder on Context. The
    /// TryGetService result is discarded, so this vertex is returned whether or not a forwarder is
    /// registered.
    /// </summary>
    protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken)
    {
        await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);
           
        Context.TryGetService<IRequestForwarder>(out requestForwarder);

        return this;
    }

    /// <summary>
    /// Reads the same keys that ToJson writes, so a written document can be read back into these
    /// properties. The nullable LastForecastDate and UseMockData use Try readers, and Frequency and
    /// Parameters go through their own serializers.
    /// </summary>
    internal WeatherProviderController(JsonElement json) : base(json)
    {
        DaysOfForecast = json.GetInt32("daysFc");
        Frequency = FrequencyJsonSerializer.GetFrequency(json, "freq");
        FrequencyValue = json.GetInt32("freqValue");
        LastForecastDate = json.TryGetDateTimeOffset("lastForecastDate");
        Parameters = WeatherParameterJsonSerializer.GetWeatherParameterArray(json, "parameters");
        ReminderInMinutes = json.GetInt32("reminder");
        StationsPerQuery = json.GetInt32("stationsPq");
        UseMockData = json.TryGetBoolean("useMockData");
    }

    /// <summary>
    /// Base fields are written first, then this type's keys in the order the constructor reads
    /// them. Frequency and Parameters are written as enum strings, and the two nullable values go
    /// through the Safe writers.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.WriteInt32("daysFc", DaysOfForecast);
        writer.WriteStringEnum("freq", Frequency);
        writer.WriteInt32("freqValue", FrequencyValue);
        writer.SafeWriteDateTimeOffset("lastForecastDate", LastForecastDate);
        writer.WriteStringEnumArray("parameters", Parameters);
        writer.WriteInt32("reminder", ReminderInMinutes);
        writer.WriteInt32("stationsPq", StationsPerQuery);
        writer.SafeWriteBoolean("useMockData", UseMockData);
    }

    #region Properties

    /// <inheritdoc />
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Weather/WeatherProvider/WeatherProvider";

    /// <inheritdoc />
    [JsonPropertyName("daysFc")]
    [XmlElement("daysFc")]
    public int DaysOfForecast { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("freq")]
    [XmlElement("freq")]
    public Frequency Frequency { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("freqValue")]
    [XmlElement("freqValue")]
    public int FrequencyValue { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("lastForecastDate")]
    [XmlElement("lastForecastDate")]
    public DateTimeOffset? LastForecastDate { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("parameters")]
    [XmlElement("parameters")]
    public IReadOnlyList<WeatherParameter> Parameters { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("reminder")]
    [XmlElement("reminder")]
    public int ReminderInMinutes { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("stationsPq")]
    [XmlElement("stationsPq")]
    public int StationsPerQuery { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("useMockData")]
    [XmlElement("useMockData")]
    public bool? UseMockData { get; init; }

    #endregion

    #region Equality


    /// <summary>
    /// Two providers are equal only when the base comparison holds, every scalar setting matches,
    /// and Parameters holds the same sequence. Tuple == compares element by element, nullable
    /// values included. For example, providers that differ only in UseMockData, null against false,
    /// are unequal. A null argument returns false.
    /// </summary>
    public bool Equals(WeatherProvider other)
    {
        if (other is not null)
        {
            var otherWeather = other;

            return base.Equals(otherWeather) &&
                   (
                       Type,
                       DaysOfForecast,
                       Frequency,
                       FrequencyValue,
                       LastForecastDate,
                       ReminderInMinutes,
                       StationsPerQuery,
                       0,
                       UseMockData) ==
                   (
                       otherWeather.Type,
                       otherWeather.DaysOfForecast,
                       otherWeather.Frequency,
                       otherWeather.FrequencyValue,
                       otherWeather.LastForecastDate,
                       otherWeather.ReminderInMinutes,
                       otherWeather.StationsPerQuery,
                       0,
                       otherWeather.UseMockData) &&
                   Parameters.AreSequenceEqual(otherWeather.Parameters);
        }

        return false;
    }

    /// <summary>
    /// Mixes in the same members that Equals compares, so equal objects hash alike. The base hash
    /// is multiplied by 16777619, and the tuple and sequence hashes are added inside unchecked, so
    /// overflow wraps instead of throwing. For example, a base hash of 200 gives 3355523800, which
    /// wraps to -939443496 before the additions.
    /// </summary>
    public override int GetHashCode()
        => unchecked(
            base.GetHashCode() * 16777619 + (
                Type,
                DaysOfForecast,
                Frequency,
                FrequencyValue,
                LastForecastDate,
                ReminderInMinutes,
                StationsPerQuery).GetHashCode() +
            (0, UseMockData).GetHashCode() +
            Parameters.GetSequentalHashCode());
    #endregion

    public sealed partial class WeatherStationCollectionRequestBuilder
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        /// <summary>
        /// controllerId is the owning provider's id, passed in from RequestBuilder.WeatherStations.
        /// Both request kinds built here start from it.
        /// </summary>
        internal WeatherStationCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Queries this provider's station edges and turns each station into the public
        /// WeatherStation vertex.
        /// </summary>
        public CollectionRequest<WeatherStation.WeatherStation> Request()
        {
            return new CollectionRequest<WeatherStation.WeatherStation>(
                   controllerId,
                   torrinixGraphClient,
                   WeatherStation.WeatherStationJsonSerializer.GetWeatherStation);
        }

        /// <summary>
        /// Same edge query, but each station comes back as its controller, for internal callers
        /// that need to act on it.
        /// </summary>
        internal CollectionRequest<WeatherStation.WeatherStationController> Controller()
        {
            return new CollectionRequest<WeatherStation.WeatherStationController>(
                   controllerId,
                   torrinixGraphClient,
                   WeatherStation.WeatherStationJsonSerializer.GetWeatherStationController);
        }

        public partial record CollectionRequest<T> :
            EdgeCollectionRequest<Edges.WeatherStation, T, CollectionRequest<T>> where T : Vertex, WeatherStation.IWeatherStation
        {
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator) { }

            /// <summary>
            /// There could be multiple links to the same weather station. Therefore, we filter the collection to only include relationships to the station itself.
            /// </summary>
            private static readonly Expression<Func<Edges.WeatherStation, bool>> IsValidRelationship = 
                e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.WeatherStation>();

            /// <summary>
            /// Loads this provider's controller, wraps the request in a message addressed to it,
            /// and runs OnAddWeatherStationAsync through HandleRequestAsync. await using disposes
            /// the controller when the method exits, and result.Succeeded() supplies the bool.
            /// </summary>
            public async Task<bool> AddAsync(AddWeatherStationRequest request, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.TrackOperation<WeatherProviderController>();

                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var addWeatherStationRequest = new AddWeatherStationRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    var result = await controller.HandleRequestAsync(
                        addWeatherStationRequest,  
                        controller.OnAddWeatherStationAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);
                    
                    return result.Succeeded();
                }
                catch (Exception e)
                {
                    // This client-facing path records the exception and rethrows it, so the caller
                    // sees the failure; the controller handlers instead turn it into a response.
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Follows the same path as AddAsync with OnRemoveWeatherStationAsync as the handler,
            /// so both edges are found and removed inside the controller's request handling.
            /// </summary>
            public async Task<bool> RemoveAsync(RemoveWeatherStationRequest request, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.TrackOperation<WeatherProviderController>();

                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var removeWeatherStationRequest = new RemoveWeatherStationRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    var result = await controller.HandleRequestAsync(
                        removeWeatherStationRequest,
                        controller.OnRemoveWeatherStationAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);
                    
                    return result.Succeeded();
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Passes type.IsAbstract to Guard together with an ArgumentException message. For a
            /// concrete type, the Type object is returned.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static Type ValidateType<TStation>()
            {
                var type = typeof(TStation);
                Guard.Throw.ArgumentException(type.IsAbstract, "Abstract type resolution is not currently supported.");

                return type;
            }

            /// <summary>
            /// ControllerId is the provider's id, so this loads the provider's controller, not a
            /// station's, by going back through the client's WeatherProviders indexer.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<WeatherProviderController> GetControllerAsync()
                => TorrinixGraphClient.WeatherProviders[ControllerId].Controller().GetAsync();
        }
    }

    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Each read builds a new RequestBuilder, so its lazily created WeatherStations builder is
        /// not shared between two indexer reads.
        /// </summary>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

        public CollectionRequest Request() => new(TorrinixGraphClient);

        public sealed record CollectionRequest : VertexCollectionRequest<WeatherProvider, CollectionRequest>
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient)
                : base(torrinixGraphClient, WeatherProviderJsonSerializer.GetWeatherProvider)
            {
            }

            /// <summary>
            /// Turns a definition into a new vertex. A fresh Guid becomes its id, the owner is the
            /// current context's AccountId, and LastForecastDate is not passed.
            /// </summary>
            public Task<WeatherProvider> AddAsync(WeatherProviderDefinition weatherProvider)
                => AddAsync(new WeatherProvider(
                    daysOfForecast: weatherProvider.DaysOfForecast,
                    frequency: weatherProvider.Frequency,
                    frequencyValue: weatherProvider.FrequencyValue,
                    id: Guid.NewGuid(),
                    name: weatherProvider.Name,
                    ownerId: TorrinixGraphClient.TorrinixContext.AccountId,
                    parameters: weatherProvider.Parameters,
                    reminderInMinutes: weatherProvider.ReminderInMinutes,
                    stationsPerQuery: weatherProvider.StationsPerQuery,
                    useMockData: weatherProvider.UseMockData));
        }
    }

    public sealed record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Created on the first read of WeatherStations and reused by this builder afterwards.
        /// </summary>
        private WeatherStationCollectionRequestBuilder? weatherStations;

        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            : base(controllerId, torrinixGraphClient)
        {
        }

        public WeatherStationCollectionRequestBuilder WeatherStations => weatherStations ??= new(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Same id as Controller(), but the allocator builds the public WeatherProvider view
        /// instead of the controller.
        /// </summary>
        public WeatherProviderRequest<WeatherProvider> Request() =>
            new(ControllerId, TorrinixGraphClient, WeatherProviderJsonSerializer.GetWeatherProvider);

        internal WeatherProviderRequest<WeatherProviderController> Controller() =>
            new(ControllerId, TorrinixGraphClient, WeatherProviderJsonSerializer.GetWeatherProviderController);

        public sealed record WeatherProviderRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T> where T : Vertex, IWeatherProvider
        {
            internal WeatherProviderRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Loads the controller, runs the lookup through OnGetNearestStationsByLocationAsync,
            /// and calls EnsureSuccess before reading Result. An exception response from the
            /// handler therefore goes through that check before any data reaches the caller.
            /// </summary>
            public async Task<Responses.IGetNearestStationsResponse> GetNearestStationsByLocationAsync(
                Requests.IGetNearestStationsRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.TrackOperation<WeatherProviderController>();

                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync);
                    var getNearestStationsRequest = new GetNearestStationsRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    var response = await controller.HandleRequestAsync(
                        getNearestStationsRequest,
                        controller.OnGetNearestStationsByLocationAsync,
                        GetNearestStationsResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();
                    
                    return response.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Same flow as GetNearestStationsByLocationAsync, routed to
            /// OnGetWeatherDataByStationAsync with the weather-data message types.
            /// </summary>
            public async Task<Responses.IGetWeatherDataResponse> GetWeatherDataByStationAsync(
               Requests.IGetWeatherDataRequest message,
               CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.TrackOperation<WeatherProviderController>();

                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync);
                    var getNearestStationsRequest = new GetWeatherDataRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    var response = await controller.HandleRequestAsync(
                        getNearestStationsRequest,
                        controller.OnGetWeatherDataByStationAsync,
                        GetWeatherDataResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }


            /// <summary>
            /// Sends the updated settings as an UpdateVertexRequestMessage to the controller's
            /// OnUpdateAsync handler and returns the response's Result flag as the outcome.
            /// </summary>
            public async Task<bool> UpdateAsync(IWeatherProvider updatedProvider, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.TrackOperation<WeatherProviderController>();

                try
                {
                    // Unlike the other calls here, the controller is not wrapped in
                    // SafeGetControllerAsync.
                    await using var controller = await GetControllerAsync();
                    var updateWeatherProviderRequest = new Graph.Requests.UpdateVertexRequestMessage(controller.Context.ConnectedResponse, Id, updatedProvider);
                    var response = await controller.HandleRequestAsync(
                        updateWeatherProviderRequest,
                        controller.OnUpdateAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken);

                    return response.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Wraps the reset for OnResetAsync, which forwards it to the next handler. The bool
            /// returned is the Result of the BooleanResponseMessage that comes back.
            /// </summary>
            public async Task<bool> ResetAsync(ResetWeatherProviderRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.TrackOperation<WeatherProviderController>();

                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync);
                    var resetWeatherProviderRequest = new ResetWeatherProviderRequestMessage(controller.Context.ConnectedResponse, controller.Id, message);
                    var response = await controller.HandleRequestAsync(
                        resetWeatherProviderRequest,
                        controller.OnResetAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken);
                    
                    return response.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Builds a fresh RequestBuilder through the client's WeatherProviders indexer on each
            /// call, then loads the controller for Id.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<WeatherProviderController> GetControllerAsync()
                => TorrinixGraphClient.WeatherProviders[Id].Controller().GetAsync();
        }
    }
}

using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.HVACs;
using Torrinix.Actors.Devices.HVACs.AirConditioner;
using Torrinix.Actors.Devices.HVACs.ElectricHeater;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.Responses;
using Torrinix.Actors.Sites;
using Torrinix.Actors.Sites.Edges;
using Torrinix.Actors.Sites.Requests;
using AddAutomaticTranferSwitchRequestMessage = Torrinix.Actors.Sites.Requests.AddAutomaticTranferSwitchRequestMessage;
using AddEnergyStorageSystemRequestMessage = Torrinix.Actors.Sites.Requests.AddEnergyStorageSystemRequestMessage;
using AddHomeEnergyMonitorRequestMessage = Torrinix.Actors.Sites.Requests.AddHomeEnergyMonitorRequestMessage;
using AddHomeRequestMessage = Torrinix.Actors.Sites.Requests.AddHomeRequestMessage;
using AddHvacDeviceRequestMessage = Torrinix.Actors.Sites.Requests.AddHvacDeviceRequestMessage;
using AddSolarPanelRequestMessage = Torrinix.Actors.Sites.Requests.AddSolarPanelRequestMessage;
using AddTransformerRequestMessage = Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage;
using AddUninterruptiblePowerSupplyRequestMessage = Torrinix.Actors.Sites.Requests.AddUninterruptiblePowerSupplyRequestMessage;
using Torrinix.Actors.Sites.Residential;
using Torrinix.Actors.Utilities.Contracts;
using Torrinix.Actors.Utilities.Contracts.Edges;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#pragma warning disable IDE1006 // Naming Styles

// ReSharper disable RedundantOverriddenMember
namespace Torrinix.Actors.Sites;

[GenerateWrapper]
public abstract partial record SiteController : VirtualActorController, ISite
{
    #region IGeoEncoded

    /// <summary>
    /// Gets the area.
    /// </summary>
    [JsonPropertyName("area")]
    [XmlElement("area")]
    public double? Area { get; init; }

    /// <summary>
    /// Gets the unit of area.
    /// </summary>
    [JsonPropertyName("unitOfArea")]
    [XmlElement("unitOfArea")]
    public UnitOfArea? UnitOfArea { get; init; }

    /// <summary>
    /// Gets the address.
    /// </summary>
    [JsonPropertyName("address")]
    [XmlElement("address")]
    public IAddress? Address { get; init; }

    /// <summary>
    /// Gets the elevation.
    /// </summary>
    [JsonPropertyName("elevation")]
    [XmlElement("elevation")]
    public IReadOnlyList<int>? Elevation { get; init; }

    /// <summary>
    /// Gets the entity type.
    /// </summary>
    [JsonPropertyName("entityType")]
    [XmlElement("entityType")]
    public string? EntityType { get; init; }

    /// <summary>
    /// Gets the geocode points.
    /// </summary>
    [JsonPropertyName("geocodePoints")]
    [XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints { get; init; }

    /// <summary>
    /// Gets the location.
    /// </summary>
    [JsonPropertyName("location")]
    [XmlElement("location")]
    public IGeometry? Location { get; init; }

    /// <summary>
    /// Initializes the site from its JSON representation.
    /// </summary>
    /// <param name="json">The JSON element holding the site.</param>
    protected SiteController(JsonElement json) : base(json)
    {
        Address = AddressJsonSerializer.TryGetAddress(json, "address");
        Area = json.TryGetDouble("area");
        Elevation = json.TryGetInt32Array("elevation");
        EntityType = json.TryGetString("entityType");
        GeocodePoints = GeometryJsonSerializer.TryGetGeometryArray(json, "geocodePoints");
        Location = GeometryJsonSerializer.GetGeometry(json, "location");
        UnitOfArea = UnitOfAreaJsonSerializer.TryGetUnitOfArea(json, "unitOfArea");
    }

    /// <inheritdoc cref="JsonSerializable.ToJson" />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.SafeWriteDouble("area", Area);
        writer.SafeWriteEnum("unitOfArea", UnitOfArea);
        writer.SafeWriteObject("address", Address);
        writer.SafeWriteInt32Array("elevation", Elevation);
        writer.SafeWriteString("entityType", EntityType);
        writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
        writer.WriteObject("location", Location);
    }

    #endregion

    /// <inheritdoc />
    public virtual bool Equals(Site? other)
    {
        if (other is null) return false;

        if (!base.Equals((VirtualActor) other)) return false;
        if (!((IStructuralEquatable) (Area, UnitOfArea, Address, EntityType, Location)).Equals(
                (other.Area, other.UnitOfArea, other.Address, other.EntityType, other.Location),
                StructuralComparisons.StructuralEqualityComparer)) return false;
        if (!Elevation.AreSequenceEqual(other.Elevation)) return false;
        if (!GeocodePoints.AreSequenceEqual(other.GeocodePoints)) return false;

        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode() =>
        base.GetHashCode() * 16777619 +
        ((IStructuralEquatable) (Area, UnitOfArea, Address, EntityType, Location))
            .GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
        Elevation.GetSequentalHashCode() +
        GeocodePoints.GetSequentalHashCode();

    [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
    public sealed partial class DeviceCollectionRequestBuilder
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        internal DeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <inheritdoc cref="CollectionRequest{T}" />
        public CollectionRequest<EdgeDevice> Request() =>
            new(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDevice);

        /// <inheritdoc cref="CollectionRequest{T}" />
        internal CollectionRequest<EdgeDeviceController> Controller() =>
            new(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDeviceController);

        [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
        public partial record CollectionRequest<T> : EdgeCollectionRequest<Device, T, CollectionRequest<T>>
            where T : Vertex, IEdgeDevice
        {
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator) { }

            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<Device, bool>> edgeExpression)
                : base(controllerId, torrinixGraphClient, allocator, edgeExpression) { }

            public CollectionRequest<TOut> OfType<TOut>() where TOut : EdgeDevice =>
                new(ControllerId, TorrinixGraphClient, element =>
                        Guard.Verify.IsNotNull(Allocator.Invoke(element) as TOut, typeof(TOut).Name),
                    relationship => relationship.RelatedPartitionKey == ValidateType<TOut>().DiscriminatorForType());

            /// <inheritdoc />
            public override async Task<ImmutableHashSet<T>> GetAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var responseMessage = await controller
                        .HandleRequestAsync(
                            new SelmelixGetRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                                new SelmelixGetRequest(null)), controller.OnGetCheckRolePermissionsAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    responseMessage.EnsureSuccess();
                    return await base.GetAsync(cancellationToken);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(SelmelixDevice device, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage =
                        new AddSelmelixRequestMessage(controller.Context.ConnectedResponse, controller.Id, device);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddSelmelixDeviceAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(IHVACDefinition device, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage =
                        new AddHvacDeviceRequestMessage(controller.Context.ConnectedResponse, controller.Id, device);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddHvacDeviceAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(IUninterruptiblePowerSupplyDefinition device,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage =
                        new AddUninterruptiblePowerSupplyRequestMessage(controller.Context.ConnectedResponse,
                            controller.Id, device);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddUninterruptiblePowerSupplyAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(IAutomaticTransferSwitchDefinition device,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage = new AddAutomaticTranferSwitchRequestMessage(
                        controller.Context.ConnectedResponse, controller.Id, device);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddAutomaticTransferSwitchAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(IEnergyStorageSystemDefinition energyStorage,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage =
                        new AddEnergyStorageSystemRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                            energyStorage);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddEnergyStorageAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(IHomeDefinition home, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage =
                        new AddHomeRequestMessage(controller.Context.ConnectedResponse, controller.Id, home);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddHomeAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(IHomeEnergyMonitorDefinition homeEnergyMonitor,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage = new AddHomeEnergyMonitorRequestMessage(controller.Context.ConnectedResponse,
                        controller.Id, homeEnergyMonitor);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddHomeEnergyMonitorAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(ITransformerDefinition transformer,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage =
                        new AddTransformerRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                            transformer);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddTransformerAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc />
            public async Task<bool> AddAsync(ISolarPanelDefinition solarPanel,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage =
                        new AddSolarPanelRequestMessage(controller.Context.ConnectedResponse, controller.Id,
                            solarPanel);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddSolarPanelAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc cref="Task{TResult}" />
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SiteController> GetControllerAsync() =>
                TorrinixGraphClient.Sites[ControllerId].Controller().GetAsync();

            /// <summary>
            /// Resolves the requested device type, rejecting abstract types.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static Type ValidateType<TDevice>()
            {
                var type = typeof(TDevice);
                Guard.Throw.ArgumentException(type.IsAbstract,
                    "Abstract type resolution is not currently supported.");
                return type;
            }
        }
    }

    [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
    public sealed partial class UtilityContractCollectionRequestBuilder
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;


        internal UtilityContractCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <inheritdoc cref="CollectionRequest{T}" />
        public CollectionRequest<Utilities.Contracts.UtilityContract>
            Request() =>
            new(controllerId, torrinixGraphClient, Utilities.Contracts.UtilityContractJsonSerializer.GetUtilityContract);

        /// <inheritdoc cref="CollectionRequest{T}" />
        internal CollectionRequest<UtilityContractController> Controller() =>
            new(controllerId, torrinixGraphClient, Utilities.Contracts.UtilityContractJsonSerializer.GetUtilityContractController);

        [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
        public partial record CollectionRequest<T> : EdgeCollectionRequest<Edges.UtilityContract, T, CollectionRequest<T>>
            where T : Vertex, Utilities.Contracts.IUtilityContract
        {
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator) { }

            /// <inheritdoc />
            public async Task<bool> AddAsync(IAddUtilityContractRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

                try
                {
                    await using var controller = await CollectionRequest
                        .SafeGetControllerAsync<SiteController>(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage = new AddUtilityContractRequestMessage(controller.Context.ConnectedResponse,
                        controller.Id, request);
                    var responseMessage = await controller
                        .HandleRequestAsync(requestMessage, controller.OnAddUtilityContractAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    return responseMessage.Succeeded()
                        ? true
                        : throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <inheritdoc cref="Task{TResult}" />
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SiteController> GetControllerAsync() =>
                TorrinixGraphClient.Sites[ControllerId].Controller().GetAsync();
        }
    }

    [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        private Residential.ResidentialSiteController.CollectionRequestBuilder? residentialSites;

        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        public Residential.ResidentialSiteController.CollectionRequestBuilder Residential =>
            residentialSites ??= new(TorrinixGraphClient);

        public SiteController.RequestBuilder this[Guid id] =>
            new(id, TorrinixGraphClient);

        /// <inheritdoc cref="CollectionRequest{T}" />
        public CollectionRequest<Site> Request() =>
            new(TorrinixGraphClient, SiteJsonSerializer.GetSite);

        [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
        public record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>> where T : Vertex, ISite
        {
            /// <inheritdoc />
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(
                torrinixGraphClient, allocator)
            {
            }
        }
    }

    [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
    public record RequestBuilder : VertexRequestBuilder
    {
        private DeviceCollectionRequestBuilder? devices;
        private UtilityContractCollectionRequestBuilder? utilityContracts;

        /// <inheritdoc />
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId,
            torrinixGraphClient)
        {
        }

        public DeviceCollectionRequestBuilder Devices => devices ??= new(ControllerId, TorrinixGraphClient);

        public UtilityContractCollectionRequestBuilder UtilityContracts =>
            utilityContracts ??= new(ControllerId, TorrinixGraphClient);

        /// <inheritdoc cref="EntityRequest{T}" />
        public EntityRequest<Site> Request() =>
            new(ControllerId, TorrinixGraphClient, SiteJsonSerializer.GetSite);

        /// <inheritdoc cref="EntityRequest{T}" />
        internal EntityRequest<SiteController> Controller() =>
            new(ControllerId, TorrinixGraphClient, SiteJsonSerializer.GetSiteController);
    }

    [GeneratedCode("GraphWrapperGenerator.Core", "8.1.72.0")]
    public record EntityRequest<T> : VertexRequest<T> where T : Vertex, ISite
    {
        /// <inheritdoc />
        internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id,
            torrinixGraphClient, allocator)
        {
        }
    }

    private async Task EnsureNoDuplicateDeviceAsync(string type, CancellationToken cancellationToken)
    {
        if (await TorrinixGraphClient
                    .Sites
                        .Residential[Id]
                            .Devices
                                .Request()
                                    .SingleOrDefaultEdge(e =>
                                        e.RelatedPartitionKey == type)
                                            .GetAsync(cancellationToken)
                                            .ConfigureAwait(false)
                is not null)
            throw new InvalidOperationException($"Multiple devices of type: '{type}' is not supported.");
    }

    private async ValueTask<BooleanResponseMessage> OnAddSelmelixDeviceAsync(AddSelmelixRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = message.Request;
            await EnsureNoDuplicateDeviceAsync(device.Type, cancellationToken);

            var relationship = new Device(DateTimeOffset.UtcNow, Guid.NewGuid(), device.Type, device.Id, Id);
            var edge = new Actors.Devices.Edges.Site(relationship.Id, Type, device.Id, Id);

            var result = await TorrinixGraphClient.Edges.AddAsync(relationship, edge, cancellationToken)
                .ConfigureAwait(false);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddUninterruptiblePowerSupplyAsync(
        AddUninterruptiblePowerSupplyRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = new UninterruptiblePowerSupply(id: Guid.NewGuid(), message.Request.Name,
                TorrinixGraphClient.TorrinixContext.AccountId, null, message.Request.Description, message.Request.HashTags);

            await EnsureNoDuplicateDeviceAsync(device.Type, cancellationToken);
            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddAutomaticTransferSwitchAsync(
        AddAutomaticTranferSwitchRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = new AutomaticTransferSwitch(id: Guid.NewGuid(), message.Request.Name,
                TorrinixGraphClient.TorrinixContext.AccountId, null, message.Request.Description,
                message.Request.HashTags);

            await EnsureNoDuplicateDeviceAsync(device.Type, cancellationToken);
            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddHvacDeviceAsync(AddHvacDeviceRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            HVAC device = message.Request switch
            {
                IAirConditionerDefinition airCon => new AirConditioner(id: Guid.NewGuid(), airCon.Name,
                    TorrinixGraphClient.TorrinixContext.AccountId, airCon.Description, airCon.HashTags),
                IElectricHeaterDefinition electricHeater => new ElectricHeater(id: Guid.NewGuid(), true,
                    electricHeater.Name, TorrinixGraphClient.TorrinixContext.AccountId, null, electricHeater.Description,
                    electricHeater.HashTags),
                _ => throw new InvalidOperationException("Invalid HVAC definition.")
            };

            await EnsureNoDuplicateDeviceAsync(device.Type, cancellationToken);
            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddEnergyStorageAsync(
        AddEnergyStorageSystemRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = new EnergyStorageSystem(id: Guid.NewGuid(), Name, TorrinixGraphClient.TorrinixContext.AccountId);

            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddHomeAsync(AddHomeRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = new Actors.Devices.Home.Home(id: Guid.NewGuid(), Name,
                TorrinixGraphClient.TorrinixContext.AccountId);

            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddHomeEnergyMonitorAsync(
        AddHomeEnergyMonitorRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = new HomeEnergyMonitor(id: Guid.NewGuid(), Name, TorrinixGraphClient.TorrinixContext.AccountId);

            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddTransformerAsync(AddTransformerRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = new Transformer(id: Guid.NewGuid(), Name, TorrinixGraphClient.TorrinixContext.AccountId);

            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAddSolarPanelAsync(AddSolarPanelRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var device = new SolarPanel(id: Guid.NewGuid(), Name, TorrinixGraphClient.TorrinixContext.AccountId);

            var result = await AddDeviceAsync(device, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    
    private async ValueTask<BooleanResponseMessage> OnGetCheckRolePermissionsAsync(
        SelmelixGetRequestMessage message, CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    /// <summary>
    /// Create device and edge asynchronously, then return
    /// </summary>
    private async Task<bool> AddDeviceAsync(EdgeDevice device, CancellationToken cancellationToken)
    {
        var siteEdge = new Actors.Devices.Edges.Site(Guid.NewGuid(), Type, device.Id, Id);
        var siteDeviceEdge = new Device(DateTimeOffset.UtcNow, siteEdge.Id, device.Type, device.Id, Id);

        var result = await TorrinixGraphClient.Edges.AddAsync(siteDeviceEdge, siteEdge, cancellationToken)
            .ConfigureAwait(false);

        await TorrinixGraphClient.VertexContainer.CreateAsync(device, cancellationToken);
        return result;
    }

    private async ValueTask<BooleanResponseMessage> OnAddUtilityContractAsync(
        AddUtilityContractRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<SiteController>();

        try
        {
            var request = message.Request;
            var utilityContract = await TorrinixGraphClient.UtilityContracts[request.ContractId].Request()
                .GetAsync(cancellationToken).ConfigureAwait(false);
            var edge1 =
                new Edges.UtilityContract(request.BillingDayOfMonth, DateTimeOffset.UtcNow, Guid.NewGuid(),
                    utilityContract.Type, request.ContractId, Id);
            var edge2 =
                new Actors.Utilities.Contracts.Edges.Site(edge1.EffectiveStartDate, edge1.Id, Type, utilityContract.Id,
                    Id);
            var result = await TorrinixGraphClient.Edges.AddAsync(edge1, edge2, cancellationToken)
                .ConfigureAwait(false);

            await TorrinixGraphClient.VertexContainer.CreateAsync(utilityContract, cancellationToken);
            return new(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
}

/*
 * An abstract actor record for a utility vertex in the Torrinix graph. It carries the utility's
 * address, elevation, entity type and geometry, reads them from JSON and writes them back under
 * the same keys. It also handles two requests, each creating a new vertex and linking it to this
 * utility with a pair of edges. The nested request builders give client code its entry point: a
 * child collection's AddAsync loads this utility's controller by id and passes a request message
 * to HandleRequestAsync with the matching private handler. It then turns the
 * BooleanResponseMessage into true or a thrown RequestException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.CSIP;
using Torrinix.Actors.Responses;
using Torrinix.Actors.Utilities.Contracts;
using Torrinix.Actors.Utilities.Requests;
using Torrinix.Graph.Edges;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Telemetry;

namespace Torrinix.Actors.Utilities
{
  /// <summary>
  /// Derives from VirtualActorController and implements IUtility; being abstract, only derived
  /// records are instantiated.
  /// </summary>
  public abstract record UtilityController : VirtualActorController, IUtility
  {
    #region Requests
    /// <summary>
    /// Handles an add-aggregator request: creates a CSIPAggregator vertex from the request's name,
    /// description and hash tags, then links it to this utility with two mirrored edges. Any
    /// exception is tracked and returned as a failure response instead of being thrown, so callers
    /// learn of errors through the response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddCSIPAggregatorAsync(AddCSIPAggregatorRequestMessage message, CancellationToken cancellationToken)
    {
      using var operation = Telemetry.Telemetry.TrackOperation<UtilityController>(operation: nameof(OnAddCSIPAggregatorAsync));
      try
      {
        #region set up the csip aggregator definition

        var aggregator = message.Request;
        // The vertex gets a fresh Guid, the client context's AccountId and the current UTC time;
        // it is created before any edge exists, so the edges can use the Type and Id the container
        // returns.
        var csipAggregator = await TorrinixGraphClient.VertexContainer
          .CreateAsync(new CSIPAggregator(
            string.Empty,
            Guid.NewGuid(),
            aggregator.Name,
            TorrinixGraphClient.TorrinixContext.AccountId,
            DateTimeOffset.UtcNow,
            null,
            aggregator.Description,
            string.Empty,
            aggregator.HashTags), cancellationToken).ConfigureAwait(false);

        #endregion

        #region define the edge that connects a controller to its aggregator

        // Forward edge from this utility (Id) to the new aggregator, identified by the created
        // vertex's Type and Id and starting now.
        var edge1 = new Actors.Utilities.Edges.CSIPAggregator(
          DateTimeOffset.UtcNow,
          Guid.NewGuid(),
          csipAggregator.Type,
          csipAggregator.Id,
          Id);

        // Reverse edge from the aggregator back to this utility; it reuses edge1's
        // EffectiveStartDate and Id, so both directions share one identity and start time, and it
        // records this controller's Type.
        var edge2 = new Actors.CSIP.Edges.Utility(
          edge1.EffectiveStartDate,
          edge1.Id,
          Type,
          csipAggregator.Id,
          Id);
        #endregion

        #region add the aggregator

        // Both edges go to the graph in one AddAsync call, and its boolean result becomes the
        // response's success value.
        var success = await TorrinixGraphClient.Edges.AddAsync(edge1, edge2, cancellationToken).ConfigureAwait(false);
        
        #endregion

        return new BooleanResponseMessage(message, success);
      }
      catch (Exception exception)
      {
        operation.TrackException(exception);
        // Wraps the exception with RequestException.FromException so the response carries an error
        // rather than a bare failure.
        return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
      }
    }

    /// <summary>
    /// Handles an add-contract request with the same create-vertex-then-link-edges pattern; the
    /// UtilityContract vertex is built only from a new Guid, name, description and hash tags.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddUtilityContractAsync(AddUtilityContractRequestMessage message, CancellationToken cancellationToken)
    {
      using var operation = Telemetry.Telemetry.TrackOperation<UtilityController>(operation: nameof(OnAddUtilityContractAsync));
      try
      {
        #region set up the contract description

        var contract = message.Request;
        var utilityContract = await TorrinixGraphClient.VertexContainer
          .CreateAsync(new UtilityContract(
            Guid.NewGuid(),
            contract.Name,
            contract.Description,
            contract.HashTags), cancellationToken).ConfigureAwait(false);
        
        #endregion
        
        #region define the edge that connects a controller to its contract
        
        // Forward edge from this utility to the new contract, starting now with a fresh edge Guid.
        var edge1 = new Actors.Utilities.Edges.UtilityContract(
          DateTimeOffset.UtcNow,
          Guid.NewGuid(),
          utilityContract.Type,
          utilityContract.Id,
          Id);

        // Reverse edge from the contract back to this utility, sharing edge1's start date and Id
        // as in the aggregator handler.
        var edge2 = new Actors.Utilities.Contracts.Edges.Utility(
          edge1.EffectiveStartDate,
          edge1.Id,
          Type,
          utilityContract.Id,
          Id);
        #endregion
        
        #region add the contract
        
        var success = await TorrinixGraphClient.Edges.AddAsync(edge1, edge2, cancellationToken).ConfigureAwait(false);

        #endregion

        return new BooleanResponseMessage(message, success);
      }
      catch (Exception exception)
      {
        operation.TrackException(exception);
        return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
      }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Lets the base read its own properties first, then reads this record's properties from the
    /// same JSON object, using the property names that ToJson writes, so a written object can be
    /// read back.
    /// </summary>
    protected UtilityController(JsonElement json) : base(json)
    {
      Address = AddressJsonSerializer.TryGetAddress(json, "address");
      Elevation = json.TryGetInt32Array("elevation");
      EntityType = json.TryGetString("entityType");
      GeocodePoints = GeometryJsonSerializer.TryGetGeometryArray(json, "geocodePoints");
      // Location is read with GetGeometry, while the other properties use TryGet-style readers.
      Location = GeometryJsonSerializer.GetGeometry(json, "location");
    }

    #endregion

    /// <summary>
    /// Writes the base properties and then this record's, under the same keys the constructor
    /// reads; the Safe* writers are used for the optional values and WriteObject for location.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
      base.ToJson(writer);
      writer.SafeWriteObject("address", Address);
      writer.SafeWriteInt32Array("elevation", Elevation);
      writer.SafeWriteString("entityType", EntityType);
      writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
      writer.WriteObject("location", Location);
    }

    #region Public Properties

    /// <summary>
    /// Address information for the location
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("address")]
    [System.Xml.Serialization.XmlElement("address")]
    public IAddress? Address { get; init; }

    /// <summary>
    /// The elevation of the location measured in meters.
    /// </summary>
    /// <remarks>Order is [min, max].</remarks>
    [System.Text.Json.Serialization.JsonPropertyName("elevation")]
    [System.Xml.Serialization.XmlElement("elevation")]
    public IReadOnlyList<int>? Elevation { get; init; }

    /// <summary>
    /// The structured type name.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("entityType")]
    [System.Xml.Serialization.XmlElement("entityType")]
    public string? EntityType { get; init; }

    /// <summary>
    /// Coordinates (points) that represent the shape or envelope of the location. Coordinates are expressed
    /// as latitude and longitude (x,y) decimal degrees values defined by the WGS84 datum. Elevation is optional.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("geocodePoints")]
    [System.Xml.Serialization.XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints { get; init; }

    /// <summary>
    /// Represents the preferred location. The preferred location is typically a rooftop or parcel centroid.
    /// When parcel center is not available, an interpolated point is provided.
    /// Coordinates are expressed as latitude and longitude (x,y) decimal degrees values
    /// defined by the WGS84 datum. Elevation is optional.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("location")]
    [System.Xml.Serialization.XmlElement("location")]
    public IGeometry? Location { get; init; }

    #endregion

    #region Equality

    /// <summary>
    /// Two utilities are equal when the base VirtualActor parts match and address, entity type and
    /// location compare equal through the structural comparer. Elevation and geocode points must
    /// also match element by element in order, so [0, 10] differs from [10, 0].
    /// </summary>
    public virtual bool Equals(Utility? other)
    {
      return other is not null
        && base.Equals((VirtualActor)other)
        && ((IStructuralEquatable)(Address, EntityType, Location)).Equals((other.Address, other.EntityType, other.Location), StructuralComparisons.StructuralEqualityComparer)
        && Elevation.AreSequenceEqual(other.Elevation)
        && GeocodePoints.AreSequenceEqual(other.GeocodePoints);
    }

    public override int GetHashCode()
    {
      // Multiplies the base hash by 16777619 and adds the tuple hash and the two list hashes,
      // built from the same parts that Equals compares.
      return base.GetHashCode() * 16777619
        + ((IStructuralEquatable)(Address, EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
        + Elevation.GetSequentalHashCode()
        + GeocodePoints.GetSequentalHashCode();
    }

    #endregion

    #region Children

    /// <summary>
    /// Scoped to one utility's controller id; hands out collection requests over that utility's
    /// CSIP aggregator edges.
    /// </summary>
    public sealed class UtilityCSIPCollectionRequestBuilder
    {
      #region Fields

      private readonly TorrinixGraphClient torrinixGraphClient;
      private readonly Guid controllerId;

      #endregion

      internal UtilityCSIPCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
      {
        this.controllerId = controllerId;
        this.torrinixGraphClient = torrinixGraphClient;
      }

      /// <summary>
      /// Public request that materialises linked aggregators as CSIPAggregator through
      /// GetCSIPAggregator; Controller below does the same for internal callers but yields
      /// controller instances.
      /// </summary>
      public CollectionRequest<Actors.CSIP.CSIPAggregator> Request()
      {
        return new CollectionRequest<Actors.CSIP.CSIPAggregator>(controllerId, torrinixGraphClient, CSIPAggregatorJsonSerializer.GetCSIPAggregator);
      }

      internal CollectionRequest<Actors.CSIP.CSIPAggregatorController> Controller()
      {
        return new CollectionRequest<Actors.CSIP.CSIPAggregatorController>(controllerId, torrinixGraphClient, CSIPAggregatorJsonSerializer.GetCSIPAggregatorController);
      }

      /// <summary>
      /// Edge collection request over Utilities.Edges.CSIPAggregator edges, where T must be a
      /// Vertex implementing ICSIPAggregator.
      /// </summary>
      public record CollectionRequest<T> : EdgeCollectionRequest<Actors.Utilities.Edges.CSIPAggregator, T, CollectionRequest<T>> where T : Vertex, ICSIPAggregator
      {
        internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
          : base(controllerId, torrinixGraphClient, allocator) { }

        #region EdgeCollectionRequest<T,R,S> Overrides

        /// <summary>
        /// Adds a new aggregator to this utility by routing an AddCSIPAggregatorRequestMessage to
        /// the controller's OnAddCSIPAggregatorAsync through HandleRequestAsync, with ForException
        /// as its error factory. Returns true on success and otherwise throws a RequestException
        /// built from the response error, so it never returns false.
        /// </summary>
        public async Task<bool> AddAsync(ICSIPAggregatorDefinition csipAggregator, CancellationToken cancellationToken = default)
        {
          using var operation = Telemetry.Telemetry.TrackOperation<UtilityController>(operation: nameof(AddAsync));
          try
          {
            // The controller is loaded through GetControllerAsync and disposed asynchronously when
            // the method exits, after the request has been handled.
            await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<UtilityController>(GetControllerAsync).ConfigureAwait(false);
            var request = new AddCSIPAggregatorRequestMessage(controller.Context.ConnectedResponse!, controller.Id, csipAggregator);
            var response = (BooleanResponseMessage)await controller.HandleRequestAsync(request, controller.OnAddCSIPAggregatorAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
            return response.Succeeded()
              ? true
              : throw RequestException.ForError(response.Error);
          }
          catch (Exception exception)
          {
            operation.TrackException(exception);
            // Rethrows after tracking so the caller receives the original exception and stack
            // trace.
            throw;
          }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private Task<UtilityController> GetControllerAsync()
        {
          // Finds the controller through the client's Utilities collection using the request's
          // ControllerId, so this request's owner is the utility whose handler runs.
          return TorrinixGraphClient.Utilities[ControllerId].Controller().GetAsync();
        }
        #endregion
      }
    }

    /// <summary>
    /// Counterpart of the aggregator builder for contract edges: scoped to one utility's controller
    /// id, it creates requests over Utilities.Edges.UtilityContract edges.
    /// </summary>
    public sealed class UtilityContractCollectionRequestBuilder
    {
      #region Fields

      private readonly TorrinixGraphClient torrinixGraphClient;
      private readonly Guid controllerId;

      #endregion

      internal UtilityContractCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
      {
        this.controllerId = controllerId;
        this.torrinixGraphClient = torrinixGraphClient;
      }

      public CollectionRequest<Actors.Utilities.Contracts.UtilityContract> Request()
      {
        return new CollectionRequest<Actors.Utilities.Contracts.UtilityContract>(controllerId, torrinixGraphClient, UtilityContractJsonSerializer.GetUtilityContract);
      }

      internal CollectionRequest<UtilityContractController> Controller()
      {
        return new CollectionRequest<UtilityContractController>(controllerId, torrinixGraphClient, UtilityContractJsonSerializer.GetUtilityContractController);
      }

      public record CollectionRequest<T> : EdgeCollectionRequest<Actors.Utilities.Edges.UtilityContract, T, CollectionRequest<T>> where T : Vertex, IUtilityContract
      {
        internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
          : base(controllerId, torrinixGraphClient, allocator) { }

        #region EdgeCollectionRequest<T,R,S> Overrides

        /// <summary>
        /// Adds a new contract by sending an AddUtilityContractRequestMessage to
        /// OnAddUtilityContractAsync; like the aggregator version, it returns true or throws and
        /// never returns false.
        /// </summary>
        public async Task<bool> AddAsync(IUtilityContractDefinition utilityContract, CancellationToken cancellationToken = default)
        {
          using var operation = Telemetry.Telemetry.TrackOperation<UtilityController>(operation: nameof(AddAsync));
          try
          {
            await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<UtilityController>(GetControllerAsync).ConfigureAwait(false);
            var request = new AddUtilityContractRequestMessage(controller.Context.ConnectedResponse!, controller.Id, utilityContract);
            var response = (BooleanResponseMessage)await controller.HandleRequestAsync(request, controller.OnAddUtilityContractAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
            return response.Succeeded()
              ? true
              : throw RequestException.ForError(response.Error);
          }
          catch (Exception exception)
          {
            operation.TrackException(exception);
            throw;
          }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private Task<UtilityController> GetControllerAsync()
        {
          // Resolves the owning utility's controller by ControllerId, as in the aggregator
          // request.
          return TorrinixGraphClient.Utilities[ControllerId].Controller().GetAsync();
        }
        #endregion
      }
    }
    #endregion Children

    /// <summary>
    /// Top-level entry for utilities: indexing by id gives a builder for one utility, and Request
    /// lists utilities.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
      internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
      {
      }

      /// <summary>
      /// Each index access creates a new RequestBuilder, so its cached child builders last only as
      /// long as that instance.
      /// </summary>
      public RequestBuilder this[Guid id] => new (id, TorrinixGraphClient);

      public CollectionRequest<Utility> Request()
      {
        // Lists utility vertices, which GetUtility turns into Utility objects.
        return new CollectionRequest<Utility>(TorrinixGraphClient, UtilityJsonSerializer.GetUtility);
      }

      public record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>> where T : Vertex, IUtility
      {
        internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(torrinixGraphClient, allocator)
        {
        }
      }
    }

    /// <summary>
    /// Builds requests for one utility identified by ControllerId, including its contract and CSIP
    /// aggregator child collections.
    /// </summary>
    public record RequestBuilder : VertexRequestBuilder
    {
      #region Fields

      private UtilityContractCollectionRequestBuilder? utilityContracts;
      private UtilityCSIPCollectionRequestBuilder? csipAggregators;

      #endregion

      #region Constructors

      internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
      {
      }

      #endregion

      /// <summary>
      /// Created on first access and reused by this RequestBuilder afterwards; CSIPAggregators
      /// below follows the same pattern.
      /// </summary>
      public UtilityContractCollectionRequestBuilder Contracts => utilityContracts ?? (utilityContracts = new UtilityContractCollectionRequestBuilder(ControllerId, TorrinixGraphClient));

      public UtilityCSIPCollectionRequestBuilder CSIPAggregators => csipAggregators ?? (csipAggregators = new UtilityCSIPCollectionRequestBuilder(ControllerId, TorrinixGraphClient));

      /// <summary>
      /// Public single-entity request returning the Utility data shape.
      /// </summary>
      public EntityRequest<Utility> Request()
      {
        return new EntityRequest<Utility>(ControllerId, TorrinixGraphClient, UtilityJsonSerializer.GetUtility);
      }

      /// <summary>
      /// Internal request that yields the UtilityController itself; the child collections'
      /// GetControllerAsync use it so their handlers can run on the actor.
      /// </summary>
      internal EntityRequest<UtilityController> Controller()
      {
        return new EntityRequest<UtilityController>(ControllerId, TorrinixGraphClient, UtilityJsonSerializer.GetUtilityController);
      }
    }

    /// <summary>
    /// Single-vertex request where T must be a Vertex implementing IUtility; it adds nothing to
    /// VertexRequest beyond the constraint and an internal constructor.
    /// </summary>
    public record EntityRequest<T> : VertexRequest<T> where T : Vertex, IUtility
    {
      internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
      {
      }
    }
  }
}

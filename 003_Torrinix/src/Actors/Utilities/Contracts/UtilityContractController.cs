using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// Represents the vertex controller for contracts.
/// </summary>
public sealed partial record UtilityContractController
    : VertexController, IUtilityContract
{
    /// <inheritdoc />
    internal UtilityContractController(JsonElement json)
        : base(json)
    {
        // Optional members use the Try readers, which are expected to leave the property null when
        // the key is absent, so a missing description, tag list, flag or date is not an error.
        Description = json.TryGetString("description");
        HashTags = json.TryGetStringArray("hashTags");
        IsRemoved = json.TryGetBoolean("isRemoved");
        // Name is read with the non-Try reader because it is the one required member; a payload
        // without "name" is meant to fail here, not yield a null name.
        Name = json.GetString("name");
        RemovedDate = json.TryGetDateTimeOffset("removedDate");
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base members are written first so the vertex fields precede the contract fields in
        // the same JSON object; this writer neither opens nor closes that object.
        base.ToJson(writer);

        // The Safe writers are expected to skip a null value, so a null optional member is left
        // out of the output rather than written as JSON null, which matches the Try readers on the
        // way back in.
        writer.SafeWriteString("description", Description);
        writer.SafeWriteStringArray("hashTags", HashTags);
        writer.SafeWriteBoolean("isRemoved", IsRemoved);
        // Name uses the plain writer because it is required; dropping it would produce JSON that
        // the reading constructor rejects.
        writer.WriteString("name", Name);
        writer.SafeWriteDateTimeOffset("removedDate", RemovedDate);
    }

    /// <inheritdoc />
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Utilities/Contracts/UtilityContract";

    /// <summary>
    /// Gets the details about the contract, if applicable.
    /// </summary>
    [JsonPropertyName("description")]
    [XmlElement("description")]
    public string? Description { get; init; }

    /// <summary>
    /// Gets the hashed tags associated with this vertex, if applicable.
    /// </summary>
    [JsonPropertyName("hashTags")]
    [XmlElement("hashTags")]
    public IReadOnlyList<string>? HashTags { get; init; }

    /// <summary>
    /// Gets whether the contract has been removed.
    /// </summary>
    [JsonPropertyName("isRemoved")]
    [XmlElement("isRemoved")]
    public bool? IsRemoved { get; init; }

    /// <summary>
    /// Gets the name of the contract.
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }

    /// <summary>
    /// Gets the removed date.
    /// </summary>
    [JsonPropertyName("removedDate")]
    [XmlElement("removedDate")]
    public DateTimeOffset? RemovedDate { get; init; }

    /// <summary>
    /// Compares this controller with the specified utility contract.
    /// </summary>
    /// <param name="other">The utility contract to compare with.</param>
    /// <returns>True if both hold the same values; false otherwise.</returns>
    public bool Equals(UtilityContract? other)
        => other is not null
            && ((IStructuralEquatable)(Type, Description, IsRemoved, Name, RemovedDate))
                .Equals((other.Type, other.Description, other.IsRemoved, other.Name, other.RemovedDate),
                    StructuralComparisons.StructuralEqualityComparer)
            && EnumerableExtensions.AreSequenceEqual(HashTags, other.HashTags);

    /// <inheritdoc />
    public override int GetHashCode()
        => ((IStructuralEquatable)(Type, Description, IsRemoved, Name, RemovedDate))
            .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + EnumerableExtensions.GetSequentalHashCode(HashTags);
}

public sealed partial record UtilityContractController
{
    /// <summary>
    /// Represents the request builder for defining a utility contract instance.
    /// </summary>
    public sealed record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Internal so callers reach a single contract through the collection builder's indexer,
        /// which supplies the shared client.
        /// </summary>
        internal RequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient)
            : base(id, torrinixGraphClient)
        { }

        /// <summary>
        /// Builds an entity request for a utility contract.
        /// </summary>
        /// <returns>The entity request builder for the utility contract.</returns>
        public EntityRequest<UtilityContract> Request()
            => new(ControllerId, TorrinixGraphClient,
                UtilityContractJsonSerializer.GetUtilityContract);

        /// <summary>
        /// Build any derived entity request for a utility contract.
        /// </summary>
        /// <returns>The entity request builder for a derived utility contract.</returns>
        internal EntityRequest<UtilityContractController> Controller()
            => new(ControllerId, TorrinixGraphClient,
                UtilityContractJsonSerializer.GetUtilityContractController);

        /// <summary>
        /// Represents an entity request for a utility contract.
        /// </summary>
        /// <typeparam name="T">The derived utility contract type.</typeparam>
        public record EntityRequest<T> : VertexRequest<T>
            where T : Vertex, IUtilityContract
        { 
            /// <summary>
            /// The allocator is the factory that turns the response into T, which is how one
            /// request type can return either the plain contract or its controller.
            /// </summary>
            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            { }
        }
    }

    /// <summary>
    /// Represents the request builder for the utility contract collection.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient)
            : base(torrinixGraphClient)
        { }

        /// <summary>
        /// Gets the request builder for the utility contract with the specified id.
        /// </summary>
        /// <param name="id">The id of the utility contract.</param>
        /// <returns>The request builder for the utility contract.</returns>
        public RequestBuilder this[Guid id]
            => new(id, TorrinixGraphClient);

        /// <summary>
        /// Builds a collection request for utility contracts.
        /// </summary>
        /// <returns>The collection request for utility contracts.</returns>
        public CollectionRequest<UtilityContract> Request()
            => new(TorrinixGraphClient,
                UtilityContractJsonSerializer.GetUtilityContract);

        /// <summary>
        /// Builds a collection request for utility contract controllers.
        /// </summary>
        /// <returns>The collection request for utility contract controllers.</returns>
        internal CollectionRequest<UtilityContractController> Controller()
            => new(TorrinixGraphClient,
                UtilityContractJsonSerializer.GetUtilityContractController);

        /// <summary>
        /// Represents the collection request for utiltiy contracts.
        /// </summary>
        public record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>>
            where T : Vertex, IUtilityContract
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient,
                ResourceAllocator<T> allocator)
                : base(torrinixGraphClient, allocator)
            { }

            /// <summary>
            /// Adds the specified utility contract to the collection via a POST request
            /// </summary>
            /// <param name="utilityContract">The utility contract to add.</param>
            /// <param name="cancellationToken">The cancellation token.</param>
            /// <returns>True if it succeeded or false otherwise.</returns>
            public async Task<bool> AddAsync(UtilityContract utilityContract,
                CancellationToken cancellationToken = default)
            { 
                using IDependencyTelemetry? operation = 
                    Torrinix.Telemetry.Telemetry.TrackOperation<UtilityContractController>(actorId: null);

                // The catch block records the failure and rethrows, so a failed add surfaces as an
                // exception and this method never returns false.
                try
                {
                    // The contract is created as UtilityContract, not as the T of this request, so
                    // the stored shape is the same whichever allocator built the request.
                    await TorrinixGraphClient.VertexContainer
                        .CreateAsync<UtilityContract>(utilityContract, cancellationToken)
                        .ConfigureAwait(false);

                    return true;
                }
                catch(Exception e) 
                { 
                    // Operation is nullable, so this call depends on TrackException accepting a
                    // null receiver; it is assumed to be an extension method that handles that
                    // case.
                    operation.TrackException(e);
                    // A bare throw keeps the original stack trace after the exception has been
                    // recorded.
                    throw;
                }
            }
        }
    }
}

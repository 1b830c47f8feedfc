using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Principals.Groups;

/// <summary>
/// Represents a controller for managing a Torrinix group.
/// </summary>
public sealed record TorrinixGroupController
    : TorrinixUserOrGroupController
    , ITorrinixGroup
{
    /// <summary>
    /// Backing field for Name; equality, hashing and the copy constructor read this field directly
    /// rather than the property.
    /// </summary>
    private readonly string name;
    private readonly Guid ownerId;

    /// <inheritdoc/>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get => name; init => name = value; }

    /// <inheritdoc/>
    [JsonPropertyName("ownerId")]
    [XmlElement("ownerId")]
    public System.Guid OwnerId { get => ownerId; init => ownerId = value; }

    /// <inheritdoc/>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Principals/Groups/TorrinixGroup";

    /// <summary>
    /// The <see cref="EqualityContract"/> property for the <see cref="TorrinixGroupController"/> record.
    /// </summary>
    /// <returns>The <see cref="TorrinixGroupController"/>.</returns>
    protected override Type EqualityContract => typeof(TorrinixGroupController);

    /// <summary>
    /// Reads the base members first, then name and ownerId, the same keys that ToJson writes, so an
    /// instance written by ToJson reads back to an equal one.
    /// </summary>
    internal TorrinixGroupController(JsonElement json)
        : base(json)
    {
        this.Name = json.GetString("name");
        this.OwnerId = json.GetGuid("ownerId");
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written first so the group's own keys follow them in the same JSON
        // object; the caller owns the writer and any enclosing object.
        base.ToJson(writer);
        writer.WriteString("name", this.Name);
        writer.WriteGuid("ownerId", this.OwnerId);
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("TorrinixGroupController");
        stringBuilder.Append(" { ");
        if (this.PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The PrintMembers method for the <see cref="TorrinixGroupController"/> record.
    /// </summary>
    /// <param name="builder">The string builder.</param>
    /// <returns>Whether or not content was added.</returns>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Prints the base members first and adds a separator only when the base reported that it
        // wrote something, so the output never begins with a stray comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Name = ");
        builder.Append(this.Name);
        builder.Append(", OwnerId = ");
        builder.Append(this.OwnerId.ToString());
        return true;
    }

    /// <summary>
    /// Returns the hashcode for this instance.
    /// </summary>
    /// <returns>A 32-bit signed integer hash code.</returns>
    public override int GetHashCode()
        => ((base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.name)) * -1521134295
        + EqualityComparer<Guid>.Default.GetHashCode(this.ownerId);

    /// <summary>
    /// Determines whether the specified <see cref="TorrinixGroupController"/> is equal to the current <see cref="TorrinixGroupController"/>.
    /// </summary>
    /// <param name="other">The <see cref="TorrinixGroupController"/> to compare with the current <see cref="TorrinixGroupController"/>.</param>
    /// <returns>Boolean true if the specified object is equal to the current object; otherwise, false.</returns>
    public bool Equals(TorrinixGroupController? other)
        => (object)this == (object?)other || (base.Equals((TorrinixUserOrGroupController?)other)
        && EqualityComparer<string>.Default.Equals(this.name, other!.name)
        && EqualityComparer<Guid>.Default.Equals(this.ownerId, other.ownerId));

    /// <summary>
    /// Copy constructor used by the record's with-expressions; it copies both backing fields so a
    /// clone keeps Name and OwnerId.
    /// </summary>
    private TorrinixGroupController(TorrinixGroupController original)
        : base(original)
    {
        this.name = original.name;
        this.ownerId = original.ownerId;
    }

    /// <summary>
    /// A builder class for constructing HTTP requests to the TorrinixGroupController API.
    /// </summary>
    public class CollectionRequestBuilder
        : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Internal so callers reach group collections only through the client, which supplies the
        /// TorrinixGraphClient every request is built from.
        /// </summary>
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient)
            : base(torrinixGraphClient)
        { }

        /// <summary>
        /// Gets a [endpoint name]RequestBuilder for further building the HTTP request to the specified endpoint.
        /// </summary>
        /// <param name="groupName">The name of the group to build the request for.</param>
        /// <returns>The <see cref="NameRequestBuilder"/>.</returns>
        public NameRequestBuilder this[string groupName]
            => new NameRequestBuilder(groupName, this.TorrinixGraphClient);

        /// <summary>
        /// Gets a [endpoint name]RequestBuilder for further building the HTTP request to the specified endpoint.
        /// </summary>
        /// <param name="id">The id of the group to build the request for.</param>
        /// <returns>The <see cref="RequestBuilder"/>.</returns>
        public RequestBuilder this[Guid id] => new RequestBuilder(id, this.TorrinixGraphClient);

        /// <summary>
        /// Builds a request for the collection of groups.
        /// </summary>
        /// <returns>The <see cref="CollectionRequest{TorrinixGroup}"/>.</returns>
        public CollectionRequest<TorrinixGroup> Request()
            => new CollectionRequest<TorrinixGroup>(this.TorrinixGraphClient, TorrinixGroupJsonSerializer.GetTorrinixGroup);

        /// <summary>
        /// Same query as Request, but items are materialised as TorrinixGroupController through the
        /// controller allocator; internal so only this assembly gets the controller view.
        /// </summary>
        internal CollectionRequest<TorrinixGroupController> Controller()
            => new CollectionRequest<TorrinixGroupController>(this.TorrinixGraphClient, TorrinixGroupJsonSerializer.GetTorrinixGroupController);

        /// <summary>
        /// Represents a collection of <see cref="TorrinixGroup"/> objects.
        /// </summary>
        public record CollectionRequest<T>
            : VertexCollectionRequest<T, CollectionRequest<T>>
            where T : Vertex, ITorrinixGroup
        {
            /// <summary>
            /// The <see cref="EqualityContract"/> property for the <see cref="CollectionRequest{T}"/> record.
            /// </summary>
            /// <returns>The <see cref="CollectionRequest{T}"/>.</returns>
            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            /// <summary>
            /// Passes null as the third base argument; the collection request starts with nothing
            /// set there.
            /// </summary>
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(torrinixGraphClient, allocator, null)
            { }

            /// <summary>
            /// Returns a string that represents the current object.
            /// </summary>
            /// <returns>A string that represents the current object.</returns>
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("CollectionRequest");
                stringBuilder.Append(" { ");
                if (this.PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            /// <summary>
            /// The PrintMembers method for the <see cref="CollectionRequest{T}"/> record.
            /// </summary>
            /// <param name="builder">The string builder.</param>
            /// <returns>Whether or not content was added.</returns>
            protected override bool PrintMembers(StringBuilder builder)
                => base.PrintMembers(builder);

            /// <summary>
            /// Returns the hashcode for this instance.
            /// </summary>
            /// <returns>A 32-bit signed integer hash code.</returns>
            public override int GetHashCode()
                => base.GetHashCode();

            /// <summary>
            /// Determines whether the specified <see cref="CollectionRequest{T}"/> is equal to the current <see cref="CollectionRequest{T}"/>.
            /// </summary>
            /// <param name="other">The <see cref="CollectionRequest{T}"/> to compare with the current <see cref="CollectionRequest{T}"/>.</param>
            /// <returns>Boolean true if the specified object is equal to the current object; otherwise, false.</returns>
            public virtual bool Equals(CollectionRequest<T>? other)
                => (object)this == (object?)other || base.Equals(other);

            /// <summary>
            /// Initializes a new instance of the <see cref="CollectionRequest{T}"/> class.
            /// </summary>
            /// <param name="original">The <see cref="CollectionRequest{T}"/> to clone.</param>
            protected CollectionRequest(CollectionRequest<T> original)
                : base(original)
            { }
        }
    }

    /// <summary>
    /// A builder class for constructing HTTP requests to the TorrinixGroupController API.
    /// </summary>
    public sealed record RequestBuilder
        : TorrinixPrincipalController.RequestBuilder
    {
        /// <summary>
        /// The <see cref="EqualityContract"/> property for the <see cref="RequestBuilder"/> record.
        /// </summary>
        /// <returns>The <see cref="RequestBuilder"/>.</returns>
        protected override Type EqualityContract => typeof(RequestBuilder);

        /// <summary>
        /// Id and client are handed to the principal request builder, which keeps them as
        /// ControllerId and TorrinixGraphClient for the requests built below.
        /// </summary>
        internal RequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient)
            : base(id, torrinixGraphClient)
        { }

        /// <summary>
        /// Builds an HTTP request for a group.
        /// </summary>
        /// <returns>The <see cref="EntityRequest{TorrinixGroup}"/>.</returns>
        public new EntityRequest<TorrinixGroup> Request()
            => new EntityRequest<TorrinixGroup>(this.ControllerId, this.TorrinixGraphClient, TorrinixGroupJsonSerializer.GetTorrinixGroup);

        /// <summary>
        /// Hides the base Controller with one that reads the entity as a TorrinixGroupController;
        /// internal for the same reason as the collection variant.
        /// </summary>
        internal new EntityRequest<TorrinixGroupController> Controller()
            => new EntityRequest<TorrinixGroupController>(this.ControllerId, this.TorrinixGraphClient, TorrinixGroupJsonSerializer.GetTorrinixGroupController);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("RequestBuilder");
            stringBuilder.Append(" { ");
            if (this.PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// The PrintMembers method for the <see cref="RequestBuilder"/> record.
        /// </summary>
        /// <param name="builder">The string builder.</param>
        /// <returns>Whether or not content was added.</returns>
        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
            => base.GetHashCode();

        /// <summary>
        /// Determines whether the specified <see cref="RequestBuilder"/> is equal to the current <see cref="RequestBuilder"/>.
        /// </summary>
        /// <param name="other">The <see cref="RequestBuilder"/> to compare with the current <see cref="RequestBuilder"/>.</param>
        /// <returns>Boolean true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(RequestBuilder? other)
            => (object)this == (object?)other || base.Equals((TorrinixPrincipalController.RequestBuilder?)other);

        private RequestBuilder(RequestBuilder original)
            : base(original)
        { }

        /// <summary>
        /// Represents an entity of type <see cref="TorrinixGroup"/>.
        /// </summary>
        /// <typeparam name="T">The type of the entity.</typeparam>
        public new record EntityRequest<T>
            : TorrinixPrincipalController.RequestBuilder.EntityRequest<T>
            where T : Vertex, ITorrinixGroup
        {
            /// <summary>
            /// The <see cref="EqualityContract"/> property for the <see cref="EntityRequest{T}"/> record.
            /// </summary>
            /// <returns>The <see cref="EntityRequest{T}"/>.</returns>
            protected override Type EqualityContract => typeof(EntityRequest<T>);

            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            { }

            /// <summary>
            /// Returns a string that represents the current object.
            /// </summary>
            /// <returns>A string that represents the current object.</returns>
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("EntityRequest");
                stringBuilder.Append(" { ");
                if (this.PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            /// <summary>
            /// The PrintMembers method for the <see cref="EntityRequest{T}"/> record.
            /// </summary>
            /// <param name="builder">The string builder.</param>
            /// <returns>Whether or not content was added.</returns>
            protected override bool PrintMembers(StringBuilder builder)
                => base.PrintMembers(builder);

            /// <summary>
            /// Returns the hashcode for this instance.
            /// </summary>
            /// <returns>A 32-bit signed integer hash code.</returns>
            public override int GetHashCode()
                => base.GetHashCode();

            /// <summary>
            /// Determines whether the specified <see cref="EntityRequest{T}"/> is equal to the current <see cref="EntityRequest{T}"/>.
            /// </summary>
            /// <param name="other">The <see cref="EntityRequest{T}"/> to compare with the current <see cref="EntityRequest{T}"/>.</param>
            /// <returns>Boolean true if the specified object is equal to the current object; otherwise, false.</returns>
            public virtual bool Equals(EntityRequest<T>? other)
                => (object)this == (object?)other || base.Equals(other);

            /// <summary>
            /// Initializes a new instance of the <see cref="EntityRequest{T}"/> class.
            /// </summary>
            /// <param name="original">The <see cref="EntityRequest{T}"/> to clone.</param>
            protected EntityRequest(EntityRequest<T> original)
                : base(original)
            { }
        }
    }

    /// <summary>
    /// A builder class for constructing HTTP requests to the TorrinixGroupController API.
    /// </summary>
    public sealed record NameRequestBuilder
    {
        /// <summary>
        /// Both fields take part in equality and hashing, so two builders are equal only when they
        /// share the same client instance and the same name.
        /// </summary>
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly string name;

        /// <summary>
        /// The <see cref="EqualityContract"/> property for the <see cref="NameRequestBuilder"/> record.
        /// </summary>
        /// <returns>The <see cref="NameRequestBuilder"/>.</returns>
        private Type EqualityContract => typeof(NameRequestBuilder);

        /// <summary>
        /// The name is stored as given; no check is made here for null or empty names.
        /// </summary>
        internal NameRequestBuilder(string name, TorrinixGraphClient torrinixGraphClient)
        {
            this.name = name;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Returns the group with this name, creating it if it does not already exist.
        /// </summary>
        /// <returns>The task object.</returns>
        public async Task<TorrinixGroup> CreateIfNotExistsAsync(CancellationToken cancellationToken = default)
        {
            // Any exception from the lookup, the enumeration or the create is recorded on this
            // telemetry scope and then rethrown unchanged, so callers still see the original
            // exception and its stack.
            using var telemetry = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixGroupController>();
            try
            {
                // Checks for an existing group with this exact name first; the comparison is
                // ordinal string equality on Name, so names differing only in case count as
                // different groups.
                if (await this.torrinixGraphClient.VertexContainer.AnyAsync<TorrinixGroup>(g => g.Name == this.name, cancellationToken).ConfigureAwait(false))
                {
                    // A separate token source, not the caller's token, drives the enumeration, so
                    // stopping the query after the first match does not cancel the caller's token
                    // or anything else sharing it.
                    using var cts = new CancellationTokenSource();
                    try
                    {
                        // Only the first group yielded is returned; if several groups share the
                        // name, which one comes back depends on the order the container yields
                        // them.
                        await foreach (var g in this.torrinixGraphClient.VertexContainer.GetAsync<TorrinixGroup>(g => g.Name == this.name, TorrinixGroupJsonSerializer.GetTorrinixGroup, cts.Token))
                        {
                            // Returning from inside await foreach disposes the async enumerator
                            // before the finally block below runs, and the finally then cancels
                            // the token the enumeration was started with.
                            return g;
                        }
                    }
                    finally
                    {
                        // Cancels the enumeration token on every path out of the block, whether a
                        // group was returned, the enumeration yielded nothing or it threw.
                        await cts.CancelAsync();
                    }
                }
                // Reached when the check found no match, and also when the check reported a match
                // but the enumeration then yielded nothing; in both cases a new group is built
                // with a fresh id, owned by the current account in the current tenant.
                var group = new TorrinixGroup(Guid.NewGuid(), this.name, this.torrinixGraphClient.TorrinixContext.AccountId, this.torrinixGraphClient.TorrinixContext.TenantId);
                // The check and the create are separate calls with no lock between them, so two
                // concurrent callers with the same name can both reach this point.
                await this.torrinixGraphClient.VertexContainer.CreateAsync<TorrinixGroup>(group, cancellationToken).ConfigureAwait(false);
                return group;
            }
            catch (Exception e)
            {
                telemetry.TrackException(e);
                throw;
            }
        }

        /// <summary>
        /// Builds an HTTP request for a group.
        /// </summary>
        /// <returns>The <see cref="EntityRequest{TorrinixGroup}"/>.</returns>
        public EntityRequest<TorrinixGroup> Request()
            => new EntityRequest<TorrinixGroup>(this, TorrinixGroupJsonSerializer.GetTorrinixGroup);

        /// <summary>
        /// Internal counterpart of Request that reads the named group as a TorrinixGroupController.
        /// </summary>
        internal EntityRequest<TorrinixGroupController> Controller()
            => new EntityRequest<TorrinixGroupController>(this, TorrinixGroupJsonSerializer.GetTorrinixGroupController);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("NameRequestBuilder");
            stringBuilder.Append(" { ");
            if (this.PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// The PrintMembers method for the <see cref="NameRequestBuilder"/> record.
        /// </summary>
        /// <param name="builder">The string builder.</param>
        /// <returns>Whether or not content was added.</returns>
        private bool PrintMembers(StringBuilder builder)
            => false;

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
            => ((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295) + EqualityComparer<TorrinixGraphClient>.Default.GetHashCode(this.torrinixGraphClient)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.name);

        /// <summary>
        /// Determines whether the specified <see cref="NameRequestBuilder"/> is equal to the current <see cref="NameRequestBuilder"/>.
        /// </summary>
        /// <param name="other">The <see cref="NameRequestBuilder"/> to compare with the current <see cref="NameRequestBuilder"/>.</param>
        /// <returns>Boolean true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(NameRequestBuilder? other)
            => (object)this == (object?)other || ((object?)other != null
            && this.EqualityContract == other.EqualityContract
            && EqualityComparer<TorrinixGraphClient>.Default.Equals(this.torrinixGraphClient, other.torrinixGraphClient)
            && EqualityComparer<string>.Default.Equals(this.name, other.name));

        /// <summary>
        /// Copy constructor for with-expressions; it copies the client reference, so a clone shares
        /// the same client.
        /// </summary>
        private NameRequestBuilder(NameRequestBuilder original)
        {
            this.torrinixGraphClient = original.torrinixGraphClient;
            this.name = original.name;
        }

        /// <summary>
        /// Represents an entity of type <see cref="TorrinixGroup"/>.
        /// </summary>
        /// <typeparam name="T">The type of the entity.</typeparam>
        public record EntityRequest<T>
            where T : Vertex, ITorrinixGroup
        {
            /// <summary>
            /// Kept as the builder rather than its name, so equality of two requests also requires
            /// the same client.
            /// </summary>
            private readonly NameRequestBuilder parent;
            private readonly ResourceAllocator<T> allocator;

            /// <summary>
            /// The <see cref="EqualityContract"/> property for the <see cref="EntityRequest{T}"/> record.
            /// </summary>
            /// <returns>The <see cref="EntityRequest{T}"/>.</returns>
            protected virtual Type EqualityContract => typeof(EntityRequest<T>);

            internal EntityRequest(NameRequestBuilder parent, ResourceAllocator<T> allocator)
            {
                this.parent = parent;
                this.allocator = allocator;
            }

            /// <summary>
            /// Returns a string that represents the current object.
            /// </summary>
            /// <returns>A string that represents the current object.</returns>
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("EntityRequest");
                stringBuilder.Append(" { ");
                if (this.PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }
                stringBuilder.Append('}');
                return stringBuilder.ToString();
            }

            /// <summary>
            /// The PrintMembers method for the <see cref="EntityRequest{T}"/> record.
            /// </summary>
            /// <param name="builder">The string builder.</param>
            /// <returns>Whether or not content was added.</returns>
            protected virtual bool PrintMembers(StringBuilder builder)
                => false;

            /// <summary>
            /// Returns the hashcode for this instance.
            /// </summary>
            /// <returns>A 32-bit signed integer hash code.</returns>
            public override int GetHashCode()
                => ((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295) + EqualityComparer<NameRequestBuilder>.Default.GetHashCode(this.parent)) * -1521134295 + EqualityComparer<ResourceAllocator<T>>.Default.GetHashCode(this.allocator);

            /// <summary>
            /// Determines whether the specified <see cref="EntityRequest{T}"/> is equal to the current <see cref="EntityRequest{T}"/>.
            /// </summary>
            /// <param name="other">The <see cref="EntityRequest{T}"/> to compare with the current <see cref="EntityRequest{T}"/>.</param>
            /// <returns>Boolean true if the specified object is equal to the current object; otherwise, false.</returns>
            public virtual bool Equals(EntityRequest<T>? other)
                => (object)this == (object?)other || ((object?)other != null
                && this.EqualityContract == other.EqualityContract
                && EqualityComparer<NameRequestBuilder>.Default.Equals(this.parent, other.parent)
                && EqualityComparer<ResourceAllocator<T>>.Default.Equals(this.allocator, other.allocator));

            /// <summary>
            /// Initializes a new instance of the <see cref="EntityRequest{T}"/> class.
            /// </summary>
            /// <param name="original">The <see cref="EntityRequest{T}"/> to clone.</param>
            protected EntityRequest(EntityRequest<T> original)
            {
                // Shallow copy: the clone shares the parent builder and allocator instances with
                // the original.
                this.parent = original.parent;
                this.allocator = original.allocator;
            }
        }
    }
}

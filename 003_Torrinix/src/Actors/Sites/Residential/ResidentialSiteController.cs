/*
 * Builds the request objects that fetch and add residential sites through a TorrinixGraphClient. A
 * CollectionRequestBuilder indexed by a Guid yields a RequestBuilder. That builder's Request or
 * Controller method creates an EntityRequest carrying the id, the client and an allocator that
 * turns a response JsonElement into ResidentialSite or ResidentialSiteController.
 * CollectionRequestBuilder.Request gives a CollectionRequest whose AddAsync turns a
 * ResidentialSiteDefinition into a new ResidentialSite. The controller record itself is only built
 * from JSON and inherits all its fields from SiteController.
 */
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Residential;

[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
public sealed record ResidentialSiteController : SiteController, IResidentialSite, IEquatable<ResidentialSiteController>
{
    /// <summary>
    /// This is the only way in besides the copy constructor;
    /// ResidentialSiteJsonSerializer.GetResidentialSiteController calls it.
    /// </summary>
    internal ResidentialSiteController(JsonElement json) : base(json) { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// This is the same type string that ResidentialSite reports, serialized under "pk".
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Sites/Residential/ResidentialSite";

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ResidentialSiteController");
        builder.Append(" { ");
        // The output follows the same pattern as the other records, for example
        // "ResidentialSiteController { }" when the base prints no members.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(ResidentialSiteController? other)
    {
        // A reference-equal instance returns true at once; otherwise comparison is left to
        // SiteController.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// This is the copy constructor for with-expressions.
    /// </summary>
    private ResidentialSiteController(ResidentialSiteController original)
        :
        base(original)
    {
    }

    /// <summary>
    /// The builder holds only the controller id and the client, both kept by the base, so building
    /// it sends nothing.
    /// </summary>
    public new sealed record RequestBuilder : SiteController.RequestBuilder, IEquatable<RequestBuilder>
    {
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            :
            base(controllerId, torrinixGraphClient)
        {
        }

        public EntityRequest<ResidentialSite> Request()
        {
            // GetResidentialSite is the allocator, so responses for this id are parsed as
            // ResidentialSite records.
            return new EntityRequest<ResidentialSite>(ControllerId, TorrinixGraphClient, ResidentialSiteJsonSerializer.GetResidentialSite);
        }

        internal EntityRequest<ResidentialSiteController> Controller()
        {
            // This is internal, and GetResidentialSiteController parses the same id as a
            // ResidentialSiteController.
            return new EntityRequest<ResidentialSiteController>(ControllerId, TorrinixGraphClient, ResidentialSiteJsonSerializer.GetResidentialSiteController);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("RequestBuilder");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(RequestBuilder? other)
        {
            return (object)this == other || base.Equals(other);
        }

        private RequestBuilder(RequestBuilder original)
            :
            base(original)
        {
        }
    }

    /// <summary>
    /// The constraint lets both ResidentialSite and ResidentialSiteController serve as T, since
    /// both derive from Vertex through their bases and implement IResidentialSite.
    /// </summary>
    public new sealed record EntityRequest<T> : SiteController.EntityRequest<T>, IEquatable<EntityRequest<T>> where T : Vertex, IResidentialSite
    {
        /// <summary>
        /// The allocator decides the concrete type that is built from each response.
        /// </summary>
        internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
            :
            base(id, torrinixGraphClient, allocator)
        {
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // The printed name lacks the type argument, so EntityRequest<ResidentialSite> and
            // EntityRequest<ResidentialSiteController> print the same prefix.
            builder.Append("EntityRequest");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(EntityRequest<T>? other)
        {
            // A reference-equal instance returns true at once; otherwise comparison is left to
            // SiteController.EntityRequest.
            return (object)this == other || base.Equals(other);
        }

        private EntityRequest(EntityRequest<T> original)
            :
            base(original)
        {
        }
    }

    public new class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient)
            :
            base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Each access builds a new RequestBuilder for the id, with no caching and no check that
        /// the id exists.
        /// </summary>
        public ResidentialSiteController.RequestBuilder this[Guid id]
        {
            get
            {
                return new ResidentialSiteController.RequestBuilder(id, TorrinixGraphClient);
            }
        }

        public CollectionRequest<ResidentialSite> Request()
        {
            // Items in the collection are parsed with GetResidentialSite.
            return new CollectionRequest<ResidentialSite>(TorrinixGraphClient, ResidentialSiteJsonSerializer.GetResidentialSite);
        }

        /// <summary>
        /// This record is not sealed, so Equals is virtual and the copy constructor is protected,
        /// letting derived records take part.
        /// </summary>
        public new record CollectionRequest<T> : SiteController.CollectionRequestBuilder.CollectionRequest<T>, IEquatable<CollectionRequest<T>>
            where T : Vertex, IResidentialSite
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
              :
              base(torrinixGraphClient, allocator)
            {
            }
            /// <summary>
            /// Adds a <see cref="ResidentialSite"/>.
            /// </summary>
            public Task<ResidentialSite> AddAsync(ResidentialSiteDefinition value)
            {
                // The id is a fresh Guid and the owner is the client's current PrincipalId, so a
                // definition supplies neither. isRemoved, removedDate and roleScopes are not
                // passed and keep their null defaults, which is why unitOfArea must be given by
                // name.
                return AddAsync<ResidentialSite>(
                    new ResidentialSite(
                        Guid.NewGuid(),
                        value.Location,
                        value.Name,
                        TorrinixGraphClient.TorrinixContext.PrincipalId,
                        value.Address,
                        value.Area,
                        value.Description,
                        value.Elevation,
                        value.EntityType,
                        value.GeocodePoints,
                        value.HashTags,
                        unitOfArea: value.UnitOfArea));
            }

            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("CollectionRequest");
                builder.Append(" { ");
                if (PrintMembers(builder))
                {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            protected override bool PrintMembers(StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public virtual bool Equals(CollectionRequest<T>? other)
            {
                // A reference-equal instance returns true at once; otherwise comparison is left to
                // the base CollectionRequest.
                return (object)this == other || base.Equals(other);
            }

            /// <summary>
            /// This is the copy constructor that with-expressions use on this record or on derived
            /// records.
            /// </summary>
            protected CollectionRequest(CollectionRequest<T> original)
                :
                base(original)
            {
            }
        }
    }
}

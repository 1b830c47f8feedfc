/*
 * Provides the controller-side group record and the request builders that reach the graph client.
 * RequestBuilder, nested in the stateless VirualActorGroupController record, is created internally
 * for a controller id. It hands out EntityRequest objects whose allocator is a discriminator-based
 * reader from VirtualActorGroupJsonSerializer. Request() yields the public VirtualActorGroup form
 * and Controller() the internal controller form. EntityRequest then routes role-membership changes
 * through TorrinixGraphClient.Actors[Id].Principals, picking one of four role collections.
 * CollectionRequestBuilder is a separate entry point whose indexer returns a
 * VirtualActorController.RequestBuilder for an id.
 */
using Torrinix;
using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;

namespace Torrinix.Actors.Groups
{
    /// <summary>
    /// An abstract controller-side counterpart of VirtualActorGroup. It can only be built from JSON
    /// or copied; it has no field-value constructor.
    /// </summary>
    public abstract record VirtualActorGroupController : VirtualActorController, IVirtualActorGroup
    {

        protected override Type EqualityContract => typeof(VirtualActorGroupController);

        #region constructors

        /// <summary>
        /// Reached from subclasses when GetVirtualActorGroupController dispatches on the "pk"
        /// value.
        /// </summary>
        protected VirtualActorGroupController(JsonElement json)
            : base(json)
        {
        }

        #endregion //constructors

        #region boilerplate
        
        
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("VirtualActorGroupController");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        public virtual bool Equals(VirtualActorGroupController? other)
        {
            // Reference equality first, then VirtualActorController's comparison for all other
            // cases.
            return (object)this == other || base.Equals((VirtualActorController?)other);
        }

        protected VirtualActorGroupController(VirtualActorGroupController original) : base(original)
        {
        }

        #endregion //boilerplate

        #region collection request builder

        /// <summary>
        /// Builds requests over the vertex collection using the graph client passed to the base.
        /// </summary>
        public class CollectionRequestBuilder : VertexCollectionRequestBuilder
        {
            public CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient) { }

            /// <summary>
            /// Hides the base indexer. Each access allocates a new
            /// VirtualActorController.RequestBuilder bound to this builder's client and the given
            /// id.
            /// </summary>
            public new VirtualActorController.RequestBuilder this[Guid id] => new VirtualActorController.RequestBuilder(id, TorrinixGraphClient);
        }

        #endregion //collection request builder

    }
    
    /// <summary>
    /// A record with no members other than its type identity. It is abstract, so it is never
    /// instantiated and serves as the home of RequestBuilder.
    /// </summary>
    public abstract record VirualActorGroupController
    {
        protected virtual Type EqualityContract => typeof(VirualActorGroupController);

        #region boilerplate
        
        
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("VirualActorGroupController");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected virtual bool PrintMembers(System.Text.StringBuilder builder)
        {
            return false;
        }
        
        public override int GetHashCode()
        {
            // The hash depends only on EqualityContract, so every instance of one runtime type
            // hashes alike.
            return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
        }
        
        public virtual bool Equals(VirualActorGroupController? other)
        {
            // With no fields, two instances are equal exactly when their runtime contracts match.
            // A null other is unequal.
            return (object)this == other || 
                (other is not null && EqualityContract == other.EqualityContract);
        }

        protected VirualActorGroupController(VirualActorGroupController original)
        {
        }
        
        protected VirualActorGroupController()
        {
        }

        #endregion //boilerplate

        /// <summary>
        /// This record is sealed, so its Equals is non-virtual and its copy constructor is private.
        /// </summary>
        public sealed record RequestBuilder : VertexRequestBuilder
        {
            protected override Type EqualityContract => typeof(RequestBuilder);


            #region boilerplate

            /// <summary>
            /// Internal, so code outside the assembly cannot create a builder directly.
            /// </summary>
            internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
            {
            }

            /// <summary>
            /// Returns a request whose allocator reads the response shape through the "pk"
            /// dispatch. An unrecognised discriminator surfaces as a JsonException from that
            /// allocator.
            /// </summary>
            public EntityRequest<VirtualActorGroup> Request() => new(
                ControllerId, 
                TorrinixGraphClient, 
                VirtualActorGroupJsonSerializer.GetVirtualActorGroup);
            
            /// <summary>
            /// Mirrors Request() but materialises the internal controller form through
            /// GetVirtualActorGroupController.
            /// </summary>
            internal EntityRequest<VirtualActorGroupController> Controller() => new(
                ControllerId, 
                TorrinixGraphClient, 
                VirtualActorGroupJsonSerializer.GetVirtualActorGroupController);
            

            public override string ToString()
            {
                var builder = new System.Text.StringBuilder();
                builder.Append("RequestBuilder");
                builder.Append(" { ");
                if (PrintMembers(builder))
                {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            protected override bool PrintMembers(System.Text.StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Reference check first, then the VertexRequestBuilder comparison.
            /// </summary>
            public bool Equals(RequestBuilder? other)
            {
                return (object)this == other || base.Equals(other);
            }


            RequestBuilder(RequestBuilder original) : base(original)
            {
            }
            
            #endregion boilerplate
            

            /// <summary>
            /// The constraint admits both VirtualActorGroup and VirtualActorGroupController, the
            /// two types RequestBuilder uses for T.
            /// </summary>
            public record EntityRequest<T> : VertexRequest<T> where T : Vertex, IVirtualActorGroup
            {
                protected override Type EqualityContract => typeof(EntityRequest<T>);


                #region boilerplate

                internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
                {
                }
                
                #endregion boilerplate


                /// <summary>
                /// Maps Administrator, Contributor, Reader and ValidUser to the matching principal
                /// collection on the actor with this request's Id, then calls AddAsync. Any other
                /// qualifier throws NotImplementedException synchronously, before a task exists or
                /// a request is made.
                /// </summary>
                public Task<bool> AddPrincipalToRoleAsync(RoleQualifier roleQualifier, Principals.TorrinixPrincipal torrinixPrincipal) =>
                    roleQualifier switch
                    {
                        RoleQualifier.Administrator => TorrinixGraphClient.Actors[Id].Principals.Administrators.Request().AddAsync(torrinixPrincipal),
                        RoleQualifier.Contributor => TorrinixGraphClient.Actors[Id].Principals.Contributors.Request().AddAsync(torrinixPrincipal),
                        RoleQualifier.Reader => TorrinixGraphClient.Actors[Id].Principals.Readers.Request().AddAsync(torrinixPrincipal),
                        RoleQualifier.ValidUser => TorrinixGraphClient.Actors[Id].Principals.ValidUsers.Request().AddAsync(torrinixPrincipal),
                        _ => throw new NotImplementedException()
                    };
                
                /// <summary>
                /// Same role mapping as AddPrincipalToRoleAsync, but calls RemoveAsync. An unlisted
                /// qualifier throws at the call itself, not inside the returned task.
                /// </summary>
                public Task<bool> RemovePrincipalFromRoleAsync(RoleQualifier roleQualifier, Principals.TorrinixPrincipal torrinixPrincipal) =>
                    roleQualifier switch
                    {
                        RoleQualifier.Administrator => TorrinixGraphClient.Actors[Id].Principals.Administrators.Request().RemoveAsync(torrinixPrincipal),
                        RoleQualifier.Contributor => TorrinixGraphClient.Actors[Id].Principals.Contributors.Request().RemoveAsync(torrinixPrincipal),
                        RoleQualifier.Reader => TorrinixGraphClient.Actors[Id].Principals.Readers.Request().RemoveAsync(torrinixPrincipal),
                        RoleQualifier.ValidUser => TorrinixGraphClient.Actors[Id].Principals.ValidUsers.Request().RemoveAsync(torrinixPrincipal),
                        _ => throw new NotImplementedException()
                    };
                
            }
        }


    }

}

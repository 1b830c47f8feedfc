/*
 * Works out by reflection which scopes each role gets on a vertex controller type, and which
 * partition keys a vertex type maps to, caching both per type. Default scopes are the
 * discriminators of the request message types the controller's methods take, plus a fixed set of
 * request contracts. Each scope is given to roles by DefaultRoles attributes on its contracts.
 * Owned vertices can replace any role's list, and the scope queries union the lists for the roles
 * asked for. Partition keys are a tagged type's discriminator, or else those of the types in its
 * assembly that derive from it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reflection;
using Torrinix.Actors.Authorization;
using Torrinix.CodeGeneration;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;

namespace Torrinix.Graph.Vertices
{
    public static class VertexTypeResolver
    {
        /// <summary>
        /// These are the roles used when a caller names none. Device is not among them, so Device
        /// scopes are only returned when asked for explicitly.
        /// </summary>
        private static readonly IEnumerable<RoleQualifier> AllRoles = new[]
            {
                RoleQualifier.Administrator, RoleQualifier.Contributor, RoleQualifier.Reader, RoleQualifier.ValidUser
            };

        /// <summary>
        /// Holds the default role scopes per controller type; each is built by GetDefaultRoleScopes
        /// and then shared by every caller.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, RoleScopes> DefaultScopesForType = new();

        /// <summary>
        /// Holds partition keys per vertex type. ResolvePartitionKeys also fills this cache through
        /// PartitionsForVertex when it recurses into derived types.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, ImmutableHashSet<string>> ResolvedPartitionKeys = new();

        /// <summary>
        /// Holds every scope found for a controller type, whichever role it went to.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, ImmutableHashSet<string>> TypeScopes = new();

        public static RoleScopes GetRoleScopes<T>()
            where T : VertexController =>
            DefaultScopesForType.GetOrAdd(typeof(T), GetDefaultRoleScopes);

        public static RoleScopes GetRoleScopes(this VertexController vertex)
        {
            // Keyed by the runtime type, so a derived controller gets scopes from its own methods
            // and from those of its base classes.
            var defaultScopes = DefaultScopesForType.GetOrAdd(vertex.GetType(), GetDefaultRoleScopes);

            if (vertex is IOwnedVertex ownedVertex)
            {
                // Each role is replaced separately: a non-null list on the vertex wins outright
                // and is not merged with the default. For example, RoleScopes with only Reader set
                // to ["x"] gives Reader ["x"] and the defaults for the other four roles.
                var validUser = ownedVertex.RoleScopes?.ValidUser ?? defaultScopes.ValidUser;
                var reader = ownedVertex.RoleScopes?.Reader ?? defaultScopes.Reader;
                var contributor = ownedVertex.RoleScopes?.Contributor ?? defaultScopes.Contributor;


                defaultScopes =
                    new RoleScopes(ownedVertex.RoleScopes?.Administrator ?? defaultScopes.Administrator,
                        contributor,
                        ownedVertex.RoleScopes?.Device ?? defaultScopes.Device,
                        reader,
                        validUser);

            }


            return defaultScopes;

        }

        public static ImmutableHashSet<string> GetScopesForRoles<T>(
            this IOwnedVertex vertex,
            params RoleQualifier[] roleQualifiers)
            where T : VertexController
        {
            var builder = ImmutableHashSet<string>.Empty.ToBuilder();
            // Defaults come from T, not from the vertex's runtime type. With no qualifiers given,
            // the result is empty.
            var roleScopes = GetRoleScopes<T>(vertex);

            foreach (var qualifier in roleQualifiers)
            {
                // The union removes scopes shared between roles; for example, Reader [a, b] and
                // Contributor [b, c] give {a, b, c}.
                builder.UnionWith(roleScopes[qualifier]);
            }

            return builder.ToImmutable();
        }

        public static ImmutableHashSet<string> GetScopesForRoles(
            this VertexController vertex,
            IEnumerable<RoleQualifier> roleQualifiers)
        {
            var builder = ImmutableHashSet<string>.Empty.ToBuilder();
            // An empty qualifier sequence widens to AllRoles instead of giving an empty set,
            // unlike the generic overload.
            roleQualifiers = roleQualifiers.Any() ? roleQualifiers : AllRoles;
            var roleScopes = GetRoleScopes(vertex);

            foreach (var qualifier in roleQualifiers)
            {
                builder.UnionWith(roleScopes[qualifier]);
            }

            return builder.ToImmutable();
        }

        public static ImmutableHashSet<string> PartitionsForVertex<T>()
            where T : IVertex =>
            PartitionsForVertex(typeof(T));

        public static ImmutableHashSet<string> PartitionsForVertex(Type type) =>
            ResolvedPartitionKeys.GetOrAdd(type, t => ResolvePartitionKeys(t).ToImmutableHashSet());


        /// <summary>
        /// Gives T's discriminator when T carries the attribute, found through its base classes
        /// too, and an empty set otherwise.
        /// </summary>
        public static ImmutableHashSet<string> Scopes<T>()
            where T : IRequestMessage =>
            GetScopesForTypes(typeof(T));

        private static RoleScopes DefaultScopes(Type type) =>
            DefaultScopesForType.GetOrAdd(type, GetDefaultRoleScopes);

        private static RoleScopes GetDefaultRoleScopes(Type type)
        {
            // These contracts are given scopes for every controller, whether or not its methods
            // take them.
            var defaultScopes = new[]
            {
                typeof(IConnectRequestMessage),
                typeof(IDisconnectRequestMessage),
                typeof(IGetStreamRequestMessage),
                typeof(ISubscribeToStreamRequestMessage),
                typeof(IDeleteRequestMessage),
                typeof(IGetRequestMessage),
                typeof(IPatchRequestMessage),
                typeof(IPostRequestMessage),
                typeof(IPutRequestMessage),
                typeof(IQueryRequestMessage)
            };

            
            // Distinct drops a type found both among method parameters and in the fixed list, so
            // its scope is not added to a role list twice.
            var requestMessageTypes = GetRequestMessageTypesOfType(type.GetTypeInfo()).Concat(defaultScopes).Distinct().ToList();

            var allScopes = ImmutableHashSet<string>.Empty.ToBuilder();

            var scopeQualifiers =
                new Dictionary<RoleQualifier, List<string>>
                {
                    {RoleQualifier.Administrator, new()}, {RoleQualifier.Contributor, new()}, {RoleQualifier.Reader, new()}, {RoleQualifier.ValidUser, new()}
                    , {RoleQualifier.Device, new()}
                };

            foreach (var requestMessageType in requestMessageTypes)
            {
                var scope = requestMessageType.DiscriminatorForType();

                allScopes.Add(scope);

                // Only the first DefaultRoles attribute found on the types it derives from is
                // used; with none, the scope falls to Administrator alone.
                var defaultRoles = GetDefaultRoles(requestMessageType.GetTypeInfo()).FirstOrDefault();

                if (defaultRoles != null)
                {
                    foreach (var qualifier in defaultRoles.Roles)
                    {
                        // A scope can land in several role lists, one for each role the attribute
                        // names.
                        scopeQualifiers[qualifier].Add(scope);
                    }
                }
                else
                {
                    scopeQualifiers[RoleQualifier.Administrator].Add(scope);
                }
            }

            // Stores the full scope set. If the type already has one, this write is dropped and
            // the stored set stays.
            TypeScopes.TryAdd(type, allScopes.ToImmutable());

            // Sorting makes each list's order independent of the order in which reflection
            // returned the types.
            return new RoleScopes(scopeQualifiers[RoleQualifier.Administrator].OrderBy(a => a).ToArray(),
                scopeQualifiers[RoleQualifier.Contributor].OrderBy(a => a).ToArray(),
                scopeQualifiers[RoleQualifier.Device].OrderBy(a => a).ToArray(),
                scopeQualifiers[RoleQualifier.Reader].OrderBy(a => a).ToArray(),
                scopeQualifiers[RoleQualifier.ValidUser].OrderBy(a => a).ToArray());
        }

        private static RoleScopes GetRoleScopes<T>(this IOwnedVertex ownedVertex)
            where T : VertexController
        {
            // Applies the same per-role override as the public GetRoleScopes, but the defaults
            // come from T.
            var defaultScopes = DefaultScopesForType.GetOrAdd(typeof(T), GetDefaultRoleScopes);

            var validUser = ownedVertex.RoleScopes?.ValidUser ?? defaultScopes.ValidUser;
            var reader = ownedVertex.RoleScopes?.Reader ?? defaultScopes.Reader;
            var contributor = ownedVertex.RoleScopes?.Contributor ?? defaultScopes.Contributor;

            defaultScopes =
                new RoleScopes(ownedVertex.RoleScopes?.Administrator ?? defaultScopes.Administrator,
                    contributor,
                    ownedVertex.RoleScopes?.Device ?? defaultScopes.Device,
                    reader,
                    validUser);

            return defaultScopes;
        }

        private static ImmutableHashSet<string> GetScopesForTypes(params Type[] types)
        {
            var builder = ImmutableHashSet<string>.Empty.ToBuilder();

            foreach (var type in types)
            {
                if (type != null)
                {
                    // The inherited lookup walks base classes only, so an attribute that sits only
                    // on an implemented interface does not count here, unlike in
                    // ResolvePartitionKeys.
                    var discriminator =
                        type.GetCustomAttributes(typeof(AddTypeDiscriminatorAttribute), true)
                            .FirstOrDefault() as
                            AddTypeDiscriminatorAttribute;

                    if (discriminator != null)
                    {
                        builder.Add(type.DiscriminatorForType());
                    }
                }
            }

            return builder.ToImmutable();
        }

        public class RoleScopes
        {
            public RoleScopes(
                IReadOnlyList<string> administrator,
                IReadOnlyList<string> contributor,
                IReadOnlyList<string> device,
                IReadOnlyList<string> reader,
                IReadOnlyList<string> validUser)
            {
                Administrator = administrator;
                Contributor = contributor;
                Device = device;
                Reader = reader;
                ValidUser = validUser;
            }

            public IReadOnlyList<string> Administrator { get; }

            public IReadOnlyList<string> Contributor { get; }

            public IReadOnlyList<string> Device { get; }

            public IReadOnlyList<string> Reader { get; }

            public IReadOnlyList<string> ValidUser { get; }

            /// <summary>
            /// Any qualifier other than the five named here throws InvalidOperationException.
            /// </summary>
            public IReadOnlyList<string> this[RoleQualifier roleQualifier] =>
                roleQualifier switch
                {
                    RoleQualifier.Administrator => Administrator,
                    RoleQualifier.Contributor => Contributor,
                    RoleQualifier.Device => Device,
                    RoleQualifier.Reader => Reader,
                    RoleQualifier.ValidUser => ValidUser,
                    _ => throw new InvalidOperationException()
                };
        }

        internal static IEnumerable<string> ResolvePartitionKeys(Type vertexType)
        {
            if (vertexType.GetCustomAttributes(typeof(AddTypeDiscriminatorAttribute), true)
                    .SingleOrDefault() as
                    AddTypeDiscriminatorAttribute !=
                null)
            {
                // A type tagged directly yields only its own discriminator and stops the search.
                yield return vertexType.DiscriminatorForType();
            }
            else if (vertexType.GetTypeInfo().ImplementedInterfaces
                     .SelectMany(i => i.GetCustomAttributes(typeof(AddTypeDiscriminatorAttribute), true))
                     .Any(i => i is AddTypeDiscriminatorAttribute))
            {
                // A type tagged only through an interface still yields the discriminator taken
                // from vertexType itself.
                yield return vertexType.DiscriminatorForType();
            }
            else
            {
                // An untagged type collects the keys of every other type in its assembly that is
                // assignable to it, classes and interfaces alike. Each one goes through the cache,
                // and duplicates are removed by the set built in PartitionsForVertex. For example,
                // an untagged interface with two tagged classes B and C gives {discriminator of B,
                // discriminator of C}.
                foreach (var type in vertexType.Assembly.GetTypes().Where(t => t != vertexType && vertexType.IsAssignableFrom(t)))
                foreach (var partition in PartitionsForVertex(type))
                {
                    yield return partition;
                }
            }
        }

        internal static IEnumerable<Type> GetRequestMessageTypes(MethodInfo mi)
        {
            foreach (var parameterInfo in mi.GetParameters())
            {
                var type = parameterInfo.ParameterType;

                // Kept parameters are request messages that carry a discriminator directly,
                // through a base class or through an interface. A method taking the same type
                // twice yields it twice.
                if (typeof(IRequestMessage).IsAssignableFrom(type))
                {
                    if (HasTypeDiscriminator(type))
                    {
                        yield return type;
                    }
                    else if (type.GetInterfaces().Select(HasTypeDiscriminator).Any(a => a))
                    {
                        yield return type;
                    }
                }
            }
        }

        /// <summary>
        /// Inherited attribute lookup on a type covers base classes but not interfaces, which is
        /// why callers check interfaces separately.
        /// </summary>
        internal static bool HasTypeDiscriminator(Type t) =>
            t.GetCustomAttributes(typeof(AddTypeDiscriminatorAttribute), true).Any();

        internal static IEnumerable<Type> GetRequestMessageTypesOfType(TypeInfo typeInfo)
        {
            // DeclaredMethods holds only methods declared on this type, so base classes are
            // covered by the recursion below.
            foreach (var type in typeInfo.DeclaredMethods.SelectMany(GetRequestMessageTypes))
            {
                yield return type;
            }

            var baseType = typeInfo.BaseType;

            // Recursion stops at object or at a type with no base type, such as an interface.
            if ((baseType != null) && (baseType != typeof(object)))
                foreach (var type in GetRequestMessageTypesOfType(baseType.GetTypeInfo()))
                {
                    yield return type;
                }
        }

        internal static IEnumerable<DefaultRolesAttribute> GetDefaultRoles(TypeInfo requestMessageType)
        {
            // Roles are read from the types the message type derives from (its contract
            // interfaces), not from the message type itself, and only within its assembly.
            foreach (var attribute in requestMessageType.Assembly.GetTypes()
                         .Where(t => t != requestMessageType && t.IsAssignableFrom(requestMessageType))
                         .SelectMany(t => t.GetCustomAttributes<DefaultRolesAttribute>()))
            {
                // The caller takes the first attribute in this sequence, whose order follows the
                // order Assembly.GetTypes returns.
                yield return attribute;
            }
        }
    }
}

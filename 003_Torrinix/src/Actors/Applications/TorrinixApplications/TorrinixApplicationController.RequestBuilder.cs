/*
 * Builds typed requests against the Torrinix graph for one application controller, using a
 * controller id and a graph client that the builders pass down to everything they create. The
 * top-level request builder hands out a single-entity request and nine collection builders, each
 * created lazily and scoped to the same id and client. Their collection requests select edges by
 * relationship discriminator and direction, and map each edge to a vertex type. Two operations go
 * further: the entity request sends a keep-alive through a request forwarder, and the per-name
 * client application builder asks for a client application to be created and, when application
 * permissions are required, adds a client secret to the matching app registration in Microsoft
 * Graph. The records here write their own ToString, PrintMembers, Equals, GetHashCode and copy
 * constructors in the shape records use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Microsoft.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <content>
///     Request builders of the <see cref="TorrinixApplicationController" /> class.
/// </content>
public sealed partial record TorrinixApplicationController
{
    /// <summary>
    ///     Provides the request builder for the <see cref="TorrinixApplication" /> vertex controller.
    /// </summary>
    public sealed partial record RequestBuilder : ApplicationController.RequestBuilder
    {
        /// <inheritdoc cref="VertexRequest{T}.Request" />
        public EntityRequest<TorrinixApplication> Request()
            => new(ControllerId, TorrinixGraphClient, TorrinixApplicationJsonSerializer.GetTorrinixApplication);

        /// <summary>
        /// Internal counterpart of Request with the same id and graph client, but its allocator
        /// turns the response into a TorrinixApplicationController rather than the application
        /// vertex, which callers need in order to send controller messages.
        /// </summary>
        internal EntityRequest<TorrinixApplicationController> Controller()
            => new(ControllerId, TorrinixGraphClient, TorrinixApplicationJsonSerializer.GetTorrinixApplicationController);

        /// <summary>
        ///     Gets the embedded request builder for a client application controller in the collection of
        ///     client applications.
        /// </summary>
        public ClientApplicationCollectionRequestBuilder ClientApplications
            => clientApplications ??= new ClientApplicationCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        ///     Gets the embedded request builder for a device controller in the collection of
        ///     application devices.
        /// </summary>
        public DeviceCollectionRequestBuilder Devices
            => devices ??= new DeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        ///     Gets the embedded request builder for the collection of application certificates.
        /// </summary>
        public CertificateCollectionRequestBuilder Certificates
            => certificates ??= new CertificateCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        ///     Gets the embedded request builder for a tariff controller in the collection of application tariffs.
        /// </summary>
        public TariffCollectionRequestBuilder Tariffs
            => tariffs ??= new TariffCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        ///     Gets the embedded request builder for a user controller in the collection of torrinix users.
        /// </summary>
        public TorrinixUserCollectionRequestBuilder Users
            => users ??= new TorrinixUserCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Like the documented builders above, this is created on first read with ??= and cached in
        /// its field, so repeated reads return the same instance; the field stays null until then,
        /// and that null is what Equals and GetHashCode below see.
        /// </summary>
        public SelmelixGroupsCollectionRequestBuilder Groups
            => groups ??= new SelmelixGroupsCollectionRequestBuilder(ControllerId, TorrinixGraphClient);
        
        /// <summary>
        /// Lazily created and cached like the other collection builders, scoped to this builder's
        /// ControllerId and graph client.
        /// </summary>
        public HesApplicationsCollectionRequestBuilder HesApplications
            => hesApplications ??= new HesApplicationsCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Same lazy pattern: the first read creates the builder and stores it in its field, and
        /// later reads reuse it.
        /// </summary>
        public SigningAuthorityCollectionRequestBuilder SigningAuthorities
            => signingAuthorities ??= new SigningAuthorityCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Same lazy pattern, and like the others it is reached by PrintMembers, so printing the
        /// builder creates it.
        /// </summary>
        public SupportCompaniesCollectionRequestBuilder SupportCompanies
            => supportCompanies ??= new SupportCompaniesCollectionRequestBuilder(ControllerId, TorrinixGraphClient);
        
        /// <inheritdoc />
        public override string ToString()
        {
            // Produces record-style text of the form "RequestBuilder { members }"; the space
            // before the closing brace is added only when PrintMembers reports that it wrote
            // something, which it always does here.
            var builder = new System.Text.StringBuilder();
            builder.Append(nameof(RequestBuilder));
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // The base writes its own members first; when it reports that it wrote any, a comma
            // separates them from this type's list.
            if (base.PrintMembers(builder))
                builder.Append(", ");

            // Reading each property rather than its field creates any collection builder not yet
            // created, so after ToString all nine fields are set, which changes what Equals and
            // GetHashCode see from then on.
            builder.Append("ClientApplications = ");
            builder.Append(ClientApplications);
            builder.Append(", Devices = ");
            builder.Append(Devices);
            builder.Append(", Certificates = ");
            builder.Append(Certificates);
            builder.Append(", Tariffs = ");
            builder.Append(Tariffs);
            builder.Append(", Users = ");
            builder.Append(Users);
            builder.Append(", Groups = ");
            builder.Append(Groups);
            builder.Append(", HesApplications = ");
            builder.Append(HesApplications);
            builder.Append(", SigningAuthorities = ");
            builder.Append(SigningAuthorities);
            builder.Append(", SupportCompanies = ");
            builder.Append(SupportCompanies);
            // Returns true because members were appended, which tells ToString to add the space
            // before the closing brace.
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing when the
            // build uses checked arithmetic.
            unchecked
            {
                // Starts from the base hash, then folds in each cached builder field in a fixed
                // order; EqualityComparer.Default hashes a null field as 0, so an unread builder
                // contributes only the multiplication. For example, with all nine fields null the
                // result is the base hash multiplied nine times by the constant, wrapped to 32
                // bits.
                var hash = base.GetHashCode();
                hash = (hash * -1521134295) + EqualityComparer<DeviceCollectionRequestBuilder?>.Default.GetHashCode(devices);
                hash = (hash * -1521134295) + EqualityComparer<CertificateCollectionRequestBuilder?>.Default.GetHashCode(certificates);
                hash = (hash * -1521134295) + EqualityComparer<ClientApplicationCollectionRequestBuilder?>.Default.GetHashCode(clientApplications);
                hash = (hash * -1521134295) + EqualityComparer<TorrinixUserCollectionRequestBuilder?>.Default.GetHashCode(users);
                hash = (hash * -1521134295) + EqualityComparer<TariffCollectionRequestBuilder?>.Default.GetHashCode(tariffs);
                hash = (hash * -1521134295) + EqualityComparer<SelmelixGroupsCollectionRequestBuilder?>.Default.GetHashCode(groups);
                hash = (hash * -1521134295) + EqualityComparer<HesApplicationsCollectionRequestBuilder?>.Default.GetHashCode(hesApplications);
                hash = (hash * -1521134295) + EqualityComparer<SigningAuthorityCollectionRequestBuilder?>.Default.GetHashCode(signingAuthorities);
                hash = (hash * -1521134295) + EqualityComparer<SupportCompaniesCollectionRequestBuilder?>.Default.GetHashCode(supportCompanies);

                return hash;
            }
        }

        /// <inheritdoc />
        public bool Equals(RequestBuilder? other)
            => ReferenceEquals(this, other) || (base.Equals(other)
                                                && EqualityComparer<DeviceCollectionRequestBuilder?>.Default.Equals(devices, other.devices)
                                                && EqualityComparer<CertificateCollectionRequestBuilder?>.Default.Equals(certificates, other.certificates)
                                                && EqualityComparer<ClientApplicationCollectionRequestBuilder?>.Default.Equals(clientApplications, other.clientApplications)
                                                && EqualityComparer<TorrinixUserCollectionRequestBuilder?>.Default.Equals(users, other.users)
                                                && EqualityComparer<TariffCollectionRequestBuilder?>.Default.Equals(tariffs, other.tariffs)
                                                && EqualityComparer<SelmelixGroupsCollectionRequestBuilder?>.Default.Equals(groups, other.groups)
                                                && EqualityComparer<HesApplicationsCollectionRequestBuilder?>.Default.Equals(hesApplications, other.hesApplications)
                                                && EqualityComparer<SigningAuthorityCollectionRequestBuilder?>.Default.Equals(signingAuthorities, other.signingAuthorities)
                                                && EqualityComparer<SupportCompaniesCollectionRequestBuilder?>.Default.Equals(supportCompanies, other.supportCompanies));

        /// <summary>
        /// Copy constructor used by with-expressions: the copy receives the same cached builder
        /// references, so it does not rebuild them and compares equal to the original field by
        /// field.
        /// </summary>
        private RequestBuilder(RequestBuilder original)
            : base(original)
        {
            devices = original.devices;
            certificates = original.certificates;
            clientApplications = original.clientApplications;
            users = original.users;
            tariffs = original.tariffs;
            groups = original.groups;
            hesApplications = original.hesApplications;
            signingAuthorities = original.signingAuthorities;
            supportCompanies = original.supportCompanies;
        }
    }

    /// <summary>
    ///     Represents a non-collection request to a GraphQL <see cref="TorrinixApplication" /> vertex controller.
    /// </summary>
    public sealed record EntityRequest<T> : VertexRequest<T>
        where T : Vertex, ITorrinixApplication
    {
        /// <inheritdoc />
        protected override Type EqualityContract
            => typeof(EntityRequest<T>);

        /// <summary>
        /// The allocator decides which object the response is turned into; Request and Controller
        /// above pass different serializer methods for the same id.
        /// </summary>
        internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, Torrinix.Text.Json.ResourceAllocator<T> allocator)
            : base(id, torrinixGraphClient, allocator)
        {
        }

        /// <summary>
        ///     Sends a keep-alive request to the connected application and returns its boolean result.
        /// </summary>
        /// <param name="cancellationToken"> The cancellation token to cancel operation. </param>
        public async Task<bool> KeepConnectionAliveAsync(CancellationToken cancellationToken = default)
        {
            // The telemetry operation spans the whole call and is disposed when the method exits,
            // whether it succeeds or the exception is rethrown.
            using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
            try
            {
                // The controller is resolved through the client's own Torrinix application, not
                // through the id this request was built with. It is disposed at the end of the
                // call.
                await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                // The controller context's connected response is cast to IMessage and passed
                // together with the controller's own Id; the keep-alive payload itself carries
                // null.
                var request = new KeepConnectionAliveRequestMessage((IMessage)controller.Context.ConnectedResponse, controller.Id, new KeepConnectionAliveRequest(null));
                // The forwarder is taken from the Torrinix context's services on every call, and
                // the Result of its boolean response is returned to the caller as is.
                var response = await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<KeepConnectionAliveRequestMessage, BooleanResponseMessage>(request, cancellationToken: cancellationToken);
                return response.Result;
            }
            catch (Exception e)
            {
                // Records the failure on the telemetry operation, then rethrows with a bare throw
                // so the caller sees the original exception and stack trace.
                operation.TrackException(e);
                throw;
            }
        }

        /// <summary>
        /// Lookup handed to SafeGetControllerAsync as a method group; it builds a fresh controller
        /// entity request on each call and returns the GetAsync task directly without awaiting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private Task<TorrinixApplicationController> GetControllerAsync()
            => TorrinixGraphClient.TorrinixApplication.Controller().GetAsync();

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            // nameof on a generic type yields the name without type arguments, so the text starts
            // with "EntityRequest" whatever T is.
            builder.Append(nameof(EntityRequest<T>));
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(System.Text.StringBuilder builder)
            => base.PrintMembers(builder);

        /// <inheritdoc />
        public override int GetHashCode()
            => base.GetHashCode();

        /// <inheritdoc />
        public bool Equals(EntityRequest<T>? other)
            => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Copy constructor for with-expressions; this record adds no fields, so everything is
        /// copied by the base.
        /// </summary>
        private EntityRequest(EntityRequest<T> original)
            : base(original)
        {
        }
    }

    /// <summary>
    ///     Provides the request builder for the certificates of the <see cref="TorrinixApplication" />.
    /// </summary>
    public sealed class CertificateCollectionRequestBuilder
    {
        /// <summary>
        /// Both values are fixed at construction and passed unchanged into every CollectionRequest
        /// this builder creates.
        /// </summary>
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        /// <summary>
        /// Instances come from the Certificates property, which caches one per RequestBuilder; this
        /// class does not override Equals, so the RequestBuilder equality check compares these by
        /// reference.
        /// </summary>
        internal CertificateCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <inheritdoc cref="Graph.Edges.EdgeCollectionRequest{TEdge,TVertex,TRequestBuilder}" />
        public CollectionRequest Request()
            => new(controllerId, torrinixGraphClient);

        /// <summary>
        ///     Represents a collection request for certificate resources associated with the
        ///     <see cref="TorrinixApplicationController" />.
        /// </summary>
        public record CollectionRequest
            : Graph.Edges.EdgeCollectionRequest<Edges.Certificate, Authentication.Certificates.Certificate, CollectionRequest>
        {
            /// <summary>
            /// Restricts edges to the outgoing certificate edges of the application.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.Certificate>(), static e => (Authentication.Certificates.Certificate)e.GetVertex(), Graph.Edges.EdgeType.Out)
            {
            }

            /// <inheritdoc />
            protected override Type EqualityContract
                => typeof(CollectionRequest);

            /// <inheritdoc />
            public override string ToString()
            {
                // Same record-style format as the other ToString methods, printing
                // "CollectionRequest { ... }" with the base's members inside.
                var builder = new StringBuilder();
                builder.Append(nameof(CollectionRequest));
                builder.Append(" { ");
                if (PrintMembers(builder))
                    builder.Append(' ');

                builder.Append('}');
                return builder.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
                => base.PrintMembers(builder);

            /// <inheritdoc />
            public override int GetHashCode()
                => base.GetHashCode();

            /// <inheritdoc />
            public virtual bool Equals(CollectionRequest? other)
                => ReferenceEquals(this, other) || base.Equals(other);

            /// <inheritdoc />
            protected CollectionRequest(CollectionRequest original)
                : base(original)
            {
            }
        }
    }

    /// <summary>
    ///     Provides the request builder for the client applications of the <see cref="TorrinixApplication" />.
    /// </summary>
    public sealed class ClientApplicationCollectionRequestBuilder
    {
        /// <summary>
        /// Both fields are also read directly by the nested ApplicationRequestBuilder through its
        /// parent reference, which a nested type may do with private members.
        /// </summary>
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        /// <summary>
        /// Created by the ClientApplications property; like the certificate builder it has no
        /// Equals override, so two builders for the same controller id still differ unless they are
        /// the same instance.
        /// </summary>
        internal ClientApplicationCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        ///     Gets a request for a single client application with the specified <paramref name="applicationName"/>.
        /// </summary>
        /// <param name="applicationName">The name of the client application.</param>
        public ApplicationRequestBuilder this[string applicationName]
            => new(applicationName, this);

        /// <inheritdoc cref="Graph.Edges.EdgeCollectionRequest{TEdge,TVertex,TRequestBuilder}" />
        public CollectionRequest<ClientApplications.TorrinixClientApplication> Request()
            => new(controllerId, torrinixGraphClient, ClientApplications.TorrinixClientApplicationJsonSerializer.GetTorrinixClientApplication);

        /// <summary>
        /// Same edge filter and direction as Request, but each matched vertex is materialized as a
        /// client application controller rather than the data vertex.
        /// </summary>
        internal CollectionRequest<ClientApplications.TorrinixClientApplicationController> Controller()
            => new(controllerId, torrinixGraphClient, ClientApplications.TorrinixClientApplicationJsonSerializer.GetTorrinixClientApplicationController);

        /// <summary>
        ///     Represents a collection request for client application resources associated with the
        ///     <see cref="TorrinixApplicationController" />.
        /// </summary>
        public record CollectionRequest<T>
            : Graph.Edges.EdgeCollectionRequest<Edges.ClientApplication, T, CollectionRequest<T>>
            where T : Vertex, ClientApplications.ITorrinixClientApplication
        {
            /// <summary>
            /// Restricts edges to the outgoing client application edges of the application.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.ClientApplication>(), allocator, Graph.Edges.EdgeType.Out)
            {
            }

            /// <inheritdoc />
            protected override Type EqualityContract
                => typeof(CollectionRequest<T>);

            /// <inheritdoc />
            public override string ToString()
            {
                var builder = new StringBuilder();
                // nameof(CollectionRequest<T>) drops the type argument, so requests for the vertex
                // and for the controller print the same type name.
                builder.Append(nameof(CollectionRequest<T>));
                builder.Append(" { ");
                if (PrintMembers(builder))
                    builder.Append(' ');

                builder.Append('}');
                return builder.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
                => base.PrintMembers(builder);

            /// <inheritdoc />
            public override int GetHashCode()
                => base.GetHashCode();

            /// <inheritdoc />
            public virtual bool Equals(CollectionRequest<T>? other)
                => ReferenceEquals(this, other) || base.Equals(other);

            /// <inheritdoc />
            protected CollectionRequest(CollectionRequest<T> original)
                : base(original)
            {
            }
        }
        
        /// <summary>
        ///     Represents a request for a single client application resource indexed by the
        ///     <see cref="applicationName" />.
        /// </summary>
        public sealed record ApplicationRequestBuilder
        {
            /// <summary>
            /// The parent supplies both the graph client and the controller id used to find the
            /// Torrinix application controller; the name selects the client application to create.
            /// </summary>
            private readonly ClientApplicationCollectionRequestBuilder parent;
            private readonly string applicationName;

            /// <summary>
            /// Private because the record is sealed; it is the first value hashed and compared, and
            /// takes the place of the record-generated contract.
            /// </summary>
            private Type EqualityContract
                => typeof(ApplicationRequestBuilder);

            /// <summary>
            /// Reached through the collection builder's indexer, which creates a new instance on
            /// every call; the name is stored as given, with no check for null or empty.
            /// </summary>
            internal ApplicationRequestBuilder(string applicationName, ClientApplicationCollectionRequestBuilder parent)
            {
                this.applicationName = applicationName;
                this.parent = parent;
            }

            /// <summary>
            ///     Creates the specified client application, if it does not exist already.
            ///     <para/>
            ///     When application permissions are required, a new client secret is created for the application and
            ///     returned together with its id; otherwise the returned secret is empty.
            /// </summary>
            /// <param name="isSpa"> Indicates whether the client application is a single page application (SPA). </param>
            /// <param name="requiresApplicationPermissions"> Indicates whether the client application requires application permissions. </param>
            /// <param name="role"> The <see cref="RoleQualifier"/> of the client application. </param>
            /// <param name="cancellationToken"> The cancellation token to cancel operation. </param>
            public async Task<(Guid ClientApplicationId, string Secret)> CreateIfNotExistsAsync(bool isSpa, bool requiresApplicationPermissions, RoleQualifier role, CancellationToken cancellationToken = default)
            {
                // The telemetry operation covers the controller lookup, the create request and the
                // secret creation alike.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    // The controller is found through the Torrinix application with the parent's
                    // controller id and is disposed when the method returns.
                    await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    // The definition carries the SPA flag, the application name from the indexer,
                    // whether application permissions are required, and the role qualifier.
                    var clientApplicationDefinition
                        = new TorrinixClientApplicationDefinition(isSpa,
                            applicationName,
                            requiresApplicationPermissionsType: requiresApplicationPermissions,
                            role: role);

                    // The message is built from the controller's connected response and its Id, in
                    // the same shape as the keep-alive request.
                    var request = new AddClientApplicationRequestMessage((IMessage)controller.Context.ConnectedResponse, controller.Id, clientApplicationDefinition);
                    // When the controller has a request forwarder, the message goes through it;
                    // otherwise the controller handles it in-process with
                    // OnCreateClientApplicationIfNotExistsAsync, and
                    // GuidResponseMessage.ForException turns a thrown exception into a response
                    // instead of letting it escape. Only the in-process path receives the
                    // cancellation token.
                    var response
                        = controller.requestForwarder is not null
                            ? await controller.requestForwarder.NextAsync<AddClientApplicationRequestMessage, GuidResponseMessage>(request).ConfigureAwait(false)
                            : await controller.HandleRequestAsync(
                                request,
                                controller.OnCreateClientApplicationIfNotExistsAsync,
                                GuidResponseMessage.ForException,
                                cancellationToken).ConfigureAwait(false);

                    // On success Result holds a GUID that is returned as the client application id
                    // and is also used as the appId to find its app registration.
                    if (response.Succeeded())
                    {
                        // Stays an empty string when application permissions are not required, so
                        // the caller gets the id with no secret.
                        var secretText = string.Empty;
                        if (requiresApplicationPermissions)
                        {
                            // The graph service client comes from the torrinix context and is
                            // fetched only when a secret is needed. This avoids directory access
                            // for applications without application permissions.
                            var graphServiceClient = await parent.torrinixGraphClient.TorrinixContext.GetGraphServiceClientAsync().ConfigureAwait(false);

                            // Create a new client secret for the application.
                            var passwordCredential = new Microsoft.Graph.Models.PasswordCredential
                            {
                                DisplayName = "TorrinixClientAppSecret",
                                EndDateTime = DateTimeOffset.UtcNow.AddYears(1),
                                StartDateTime = DateTimeOffset.UtcNow,
                            };

                            // The filter matches app registrations whose appId equals the returned
                            // GUID; interpolating a Guid uses its default hyphenated format, so
                            // the query reads appId eq followed by the quoted hyphenated GUID.
                            var fedAdminClient = await graphServiceClient.Applications.GetAsync(requestConfiguration => requestConfiguration.QueryParameters.Filter = $"appId eq '{response.Result}'", cancellationToken);
                            // If the filter matches nothing, a NotFound RequestException is
                            // thrown; if it matches several, the first is used.
                            var remotedAdminClient = fedAdminClient.Value.FirstOrDefault() ?? throw RequestException.NotFound($"Couldn't find App registration with app id {response.Result}");
                            // The secret is added through the registration's object Id, not its
                            // appId, with the credential above valid from now until one year
                            // later.
                            var graphClientAppSecret = await graphServiceClient.Applications[remotedAdminClient.Id].AddPassword.PostAsync(new Microsoft.Graph.Applications.Item.AddPassword.AddPasswordPostRequestBody { PasswordCredential = passwordCredential }, cancellationToken: cancellationToken);
                            // The secret text returned by the add-password call is what the caller
                            // receives.
                            secretText = graphClientAppSecret.SecretText;
                        }

                        // For example, with requiresApplicationPermissions false the result is the
                        // app id with an empty string; with it true, the app id with the new
                        // secret text.
                        return (response.Result, secretText);
                    }

                    // A failed response becomes a RequestException built from its Error; because
                    // it is thrown inside the try, it is also tracked before leaving the method.
                    throw RequestException.ForError(response.Error);
                }
                catch (Exception e)
                {
                    // Tracks every failure from this method, including the NotFound and ForError
                    // exceptions thrown above, then rethrows it unchanged.
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Resolves the controller by the parent's controller id, unlike the keep-alive lookup,
            /// which goes through the graph client's own Torrinix application.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<TorrinixApplicationController> GetControllerAsync()
                => parent.torrinixGraphClient.Applications.Torrinix[parent.controllerId].Controller().GetAsync();

            /// <inheritdoc />
            public override string ToString()
            {
                // PrintMembers writes nothing and returns false, so the result is exactly
                // "ApplicationRequestBuilder { }" and never shows the application name.
                var builder = new StringBuilder();
                builder.Append(nameof(ApplicationRequestBuilder));
                builder.Append(" { ");
                if (PrintMembers(builder))
                    builder.Append(' ');

                builder.Append('}');
                return builder.ToString();
            }

            /// <summary>
            /// Private because the record is sealed; returning false makes ToString skip the
            /// trailing space.
            /// </summary>
            private bool PrintMembers(StringBuilder builder)
                => false;

            /// <inheritdoc />
            public override int GetHashCode()
            {
                unchecked
                {
                    // Hashes the contract, then the parent and the name, in the same order that
                    // Equals compares them; the default string comparer is ordinal, so names that
                    // differ only in case hash and compare as different.
                    var hashCode = EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
                    // The parent compares by reference, so indexing the same name twice on one
                    // collection builder gives equal builders, while the same name on two builders
                    // made for the same controller id gives unequal ones.
                    hashCode = (hashCode * -1521134295) + EqualityComparer<ClientApplicationCollectionRequestBuilder>.Default.GetHashCode(parent);
                    hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(applicationName);
                    return hashCode;
                }
            }

            /// <inheritdoc />
            public bool Equals(ApplicationRequestBuilder? other)
                => ReferenceEquals(this, other) || (other is not null
                                                    && EqualityContract == other.EqualityContract
                                                    && EqualityComparer<ClientApplicationCollectionRequestBuilder>.Default.Equals(parent, other.parent)
                                                    && EqualityComparer<string>.Default.Equals(applicationName, other.applicationName));

            /// <summary>
            /// Copy constructor for with-expressions; it copies both references, and the
            /// EqualityContract stays the same, so a copy equals its original.
            /// </summary>
            private ApplicationRequestBuilder(ApplicationRequestBuilder original)
            {
                parent = original.parent;
                applicationName = original.applicationName;
            }
        }
    }

    /// <summary>
    ///     Provides the request builder for the groups of the <see cref="TorrinixApplication" />.
    /// </summary>
    public sealed partial class SelmelixGroupsCollectionRequestBuilder
    {
        /// <summary>
        /// As in the certificate builder, the id and client are fixed here and passed into each
        /// CollectionRequest.
        /// </summary>
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        /// <summary>
        /// Unlike the certificate and client application requests, the group request follows
        /// incoming edges, with the edge type taken from the Devices edges namespace.
        /// </summary>
        internal SelmelixGroupsCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <inheritdoc cref="Graph.Edges.EdgeCollectionRequest{TEdge,TVertex,TRequestBuilder}" />
        public CollectionRequest Request()
            => new(controllerId, torrinixGraphClient);

        /// <summary>
        ///     Represents a collection request for SELMELIX group resources associated with the
        ///     <see cref="TorrinixApplicationController" />.
        /// </summary>
        public partial record CollectionRequest
            : Graph.Edges.EdgeCollectionRequest<Devices.Edges.SelmelixGroup, Groups.SelmelixGroup, CollectionRequest>
        {
            /// <summary>
            /// Restricts edges to the Selmelix group edges of the application.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Devices.Edges.SelmelixGroup>(), static e => (Groups.SelmelixGroup)e.GetVertex(), Graph.Edges.EdgeType.In)
            {
            }

            /// <inheritdoc />
            protected override Type EqualityContract
                => typeof(CollectionRequest);
        }
    }
}

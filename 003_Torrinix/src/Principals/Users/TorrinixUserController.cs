/*
 * Turns a user record in JSON into a vertex with profile, display name, push-notification
 * categories, terms acceptance and principal name, and writes it back under the same keys. Nested
 * builders give callers a chain from the user collection to one user id, then to an EntityRequest
 * or a SelmelixProfileRequest. Their methods load a controller, wrap the caller's payload in a
 * request message carrying the connected response and a user id, and pass it to HandleRequestAsync
 * with one of the controller's private handlers. Most handlers forward the message to the
 * IRequestForwarder from the context; the profile update instead rewrites the stored TorrinixUser
 * in the vertex container. The collection request keeps only users that Microsoft Graph still
 * returns for their tenant.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Responses;
using Torrinix.Authentication;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals.Users.Requests;
using Torrinix.Principals.Users.Responses;
using Torrinix.Providers.PushNotification;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Graph;

namespace Torrinix.Principals.Users;

/// <summary>
/// Controller form of a user vertex: it holds the same data as TorrinixUser but also owns the
/// request handlers that the nested builders route work through.
/// </summary>
public sealed record TorrinixUserController : TorrinixUserOrGroupController, ITorrinixUser
{
    /// <summary>
    /// Every optional field is read with a TryGet helper, while the principal name uses the plain
    /// GetString helper; the keys here must match those in ToJson for a write-then-read round trip
    /// to keep each field.
    /// </summary>
    internal TorrinixUserController(JsonElement json) : base(json)
    {
        SelmelixProfile = UserProfileJsonSerializer.TryGetUserProfile(json, "selmelixProfile");
        DisplayName = json.TryGetString("displayName");
        PushNotificationConfigs = EventCategoryJsonSerializer.TryGetEventCategoryArray(json, "pushNotificationConfigs");
        UserAcceptedTermsDate = json.TryGetInt64("termsDate");
        UserAcceptedTermsVersion = json.TryGetString("termsVersion");
        // The principal name is read through GetString rather than TryGetString, unlike the
        // optional fields above.
        UserPrincipalName = json.GetString("upn");
    }

    /// <summary>
    /// Writes the base fields first, then this record's fields under the same keys the JSON
    /// constructor reads.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteObject("selmelixProfile", SelmelixProfile);
        writer.SafeWriteString("displayName", DisplayName);
        writer.SafeWriteStringEnumArray("pushNotificationConfigs", PushNotificationConfigs);
        writer.SafeWriteInt64("termsDate", UserAcceptedTermsDate);
        writer.SafeWriteString("termsVersion", UserAcceptedTermsVersion);
        // Written with WriteString rather than a SafeWrite helper, matching the GetString read in
        // the constructor.
        writer.WriteString("upn", UserPrincipalName);
    }

    /// <summary>
    /// Same shape as the other forwarding handlers below: the message goes unchanged to the next
    /// IRequestForwarder handler, and any exception is recorded on the telemetry operation and
    /// returned as a failed BooleanResponseMessage instead of being thrown, so callers inspect the
    /// response rather than catch.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnUpdateNotificationConfigurationAsync(UserPushNotificationConfigRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<UserPushNotificationConfigRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            // RequestException.FromException wraps the caught exception so the failure travels
            // inside the response to the caller's EnsureSuccess check.
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnSendPushNotificationAsync(UserPushNotificationRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<UserPushNotificationRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnPushNotificationsRegistrationAsync(UserPushNotificationRegistrationRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<UserPushNotificationRegistrationRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnAssociateDeviceRequestAsync(AssociateDeviceRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            // The only forwarding handler that passes an explicit timeout, thirty seconds; the
            // others leave the timeout argument at the NextAsync default.
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<AssociateDeviceRequestMessage, BooleanResponseMessage>(message, TimeSpan.FromSeconds(30), cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnUserGrainResetRequestAsync(UserGrainResetRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<UserGrainResetRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnUnregisterPushNotificationsAsync(UserPushNotificationUnregisterRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<UserPushNotificationUnregisterRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    private async ValueTask<BooleanResponseMessage> OnResubscribeUserDeviceNotificationsAsync(ResubscribeUserDeviceNotificationRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<ResubscribeUserDeviceNotificationRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Answers true at once without any lookup; SelmelixProfileRequest.GetAsync sends it through
    /// HandleRequestAsync and checks the response before it reads the local profile.
    /// </summary>
    private static ValueTask<BooleanResponseMessage> OnGetUserSelmelixProfileAsync(GetUserSelmelixProfileRequestMessage message, CancellationToken cancellationToken) =>
        new(new BooleanResponseMessage(message, true));

    /// <summary>
    /// Unlike the forwarding handlers, this one edits the stored TorrinixUser directly: it loads
    /// the vertex, replaces only the profile and writes it back.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnUpdateUserSelmelixProfileAsync(UpdateUserSelmelixProfileRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
        try
        {
            // The vertex id comes from message.Request.Id, which
            // SelmelixProfileRequest.UpdateAsync fills with its own id, not from the controller's
            // Id.
            var controller = await TorrinixGraphClient.VertexContainer.GetAsync<TorrinixUser>(message.Request.Id, TorrinixUserJsonSerializer.GetTorrinixUser, cancellationToken);
            Guard.Verify.IsNotNull(controller );
            // The with expression copies every other field of the stored user, so only
            // SelmelixProfile changes in the updated vertex.
            var updatedController = controller with
            {
                SelmelixProfile = message.Request.SelmelixProfile
            };

            var updated = await TorrinixGraphClient.VertexContainer.UpdateAsync(updatedController, cancellationToken);
            // The response carries whatever UpdateAsync reported, so a completed call can still
            // return false to the caller.
            return new(message, updated);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Has no telemetry operation or catch of its own, so any exception leaves this method; the
    /// caller passes SyncUserSelmelixProfileResponseMessage.ForException to HandleRequestAsync
    /// alongside it.
    /// </summary>
    private async ValueTask<SyncUserSelmelixProfileResponseMessage> OnSyncUserSelmelixProfileAsync(SyncUserSelmelixProfileRequestMessage request, CancellationToken cancellationToken)
    {
        return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<SyncUserSelmelixProfileRequestMessage, SyncUserSelmelixProfileResponseMessage>(request, cancellationToken: cancellationToken);
    }

    /// <summary>
    /// Adds nothing to the base binding and returns this same instance as the bound vertex.
    /// </summary>
    protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken = default)
    {
        await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);
        return this;
    }

    #region Properties
    [property: JsonPropertyName("selmelixProfile")]
    [XmlElement("selmelixProfile")]
    public IUserProfile? SelmelixProfile { get; init; }

    [property: JsonPropertyName("displayName")]
    [XmlElement("displayName")]
    public string? DisplayName { get; init; }

    /// <summary>
    /// A fixed type name serialized under the key pk; every instance reports the same value.
    /// </summary>
    [property: JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Principals/Users/TorrinixUser";

    [property: JsonPropertyName("pushNotificationConfigs")]
    [XmlElement("pushNotificationConfigs")]
    public IReadOnlyList<EventCategory>? PushNotificationConfigs { get; init; }

    [property: JsonPropertyName("termsDate")]
    [XmlElement("termsDate")]
    public long? UserAcceptedTermsDate { get; init; }

    [property: JsonPropertyName("termsVersion")]
    [XmlElement("termsVersion")]
    public string? UserAcceptedTermsVersion { get; init; }

    [property: JsonPropertyName("upn")]
    [XmlElement("upn")]
    public string? UserPrincipalName { get; init; }
    #endregion

    #region Equality Members
    /// <summary>
    /// This compares against a TorrinixUser, not a controller. The scalar fields are compared as one
    /// tuple, and the push configs are compared element by element, so two lists with the same
    /// items in the same order count as equal.
    /// </summary>
    public bool Equals(TorrinixUser? other)
    {
        // A null argument is never equal, so the tuple comparison below runs only with a real
        // user.
        if (other is not null)
        {
            // Base fields are not part of this comparison, only the six scalar values and the push
            // categories.
            return ((IStructuralEquatable)(SelmelixProfile, DisplayName, Type, UserAcceptedTermsDate, UserAcceptedTermsVersion, UserPrincipalName))
                .Equals((other.SelmelixProfile, other.DisplayName, other.Type, other.UserAcceptedTermsDate, other.UserAcceptedTermsVersion, other.UserPrincipalName), StructuralComparisons.StructuralEqualityComparer) &&
                PushNotificationConfigs.AreSequenceEqual(other.PushNotificationConfigs);
        }
        return false;
    }

    /// <summary>
    /// Hashes the same six values as Equals(TorrinixUser) and adds the sequence hash of the push
    /// categories; the sum wraps on overflow in the default unchecked context.
    /// </summary>
    public override int GetHashCode() => ((IStructuralEquatable)(SelmelixProfile, DisplayName, Type, UserAcceptedTermsDate, UserAcceptedTermsVersion, UserPrincipalName)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)  + PushNotificationConfigs.GetSequentalHashCode();

    /// <summary>
    /// Produces the record-style text, for example "TorrinixUserController { ...base members...,
    /// SelmelixProfile = ..., UserPrincipalName = ... }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(TorrinixUserController));
        builder.Append(" { ");
        // PrintMembers here always returns true, so the space before the closing brace is always
        // written.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Appends a comma only when the base printed something, so the list never starts with a
    /// separator.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("SelmelixProfile = ");
        builder.Append(SelmelixProfile);
        builder.Append(", DisplayName = ");
        builder.Append(DisplayName);
        builder.Append(", PushNotificationConfigs = ");
        // The list is appended through its own ToString, not item by item.
        builder.Append(PushNotificationConfigs);
        builder.Append(", UserAcceptedTermsDate = ");
        builder.Append(UserAcceptedTermsDate);
        builder.Append(", UserAcceptedTermsVersion = ");
        builder.Append(UserAcceptedTermsVersion);
        builder.Append(", UserPrincipalName = ");
        builder.Append(UserPrincipalName);
        return true;
    }

    /// <summary>
    /// Compares the push-category list with the default comparer, so two controllers holding
    /// separate lists with the same items differ here, although Equals(TorrinixUser) would treat
    /// them as equal.
    /// </summary>
    public bool Equals(TorrinixUserController? other) => ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<IUserProfile?>.Default.Equals(SelmelixProfile, other.SelmelixProfile) && EqualityComparer<string?>.Default.Equals(DisplayName, other.DisplayName) && EqualityComparer<IReadOnlyList<EventCategory>?>.Default.Equals(PushNotificationConfigs, other.PushNotificationConfigs) && EqualityComparer<long?>.Default.Equals(UserAcceptedTermsDate, other.UserAcceptedTermsDate) && EqualityComparer<string?>.Default.Equals(UserAcceptedTermsVersion, other.UserAcceptedTermsVersion) && EqualityComparer<string?>.Default.Equals(UserPrincipalName, other.UserPrincipalName));
    #endregion
    
    /// <summary>
    /// The with expressions on this record go through this copy constructor; a property added to
    /// the record must also be copied here or a with copy drops its value.
    /// </summary>
    private TorrinixUserController(TorrinixUserController original) : base(original)
    {
        SelmelixProfile                 = original.SelmelixProfile;
        DisplayName                  = original.DisplayName;
        PushNotificationConfigs      = original.PushNotificationConfigs;
        UserAcceptedTermsDate        = original.UserAcceptedTermsDate;
        UserAcceptedTermsVersion     = original.UserAcceptedTermsVersion;
        UserPrincipalName            = original.UserPrincipalName;
    }

    #region Request Builders
    /// <summary>
    /// Entry point for the user collection: it hands out per-user builders and set-valued requests
    /// bound to the same graph client.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// For the Logged In User
        /// </summary>
        public TorrinixUserController.RequestBuilder Me =>
            new(TorrinixGraphClient.TorrinixContext.ConnectedResponse.UserId, TorrinixGraphClient);

        /// <summary>
        /// For the Logged In User
        /// </summary>
        public Guid MyId => TorrinixGraphClient.TorrinixContext.ConnectedResponse.UserId;
        
        /// <summary>
        /// Each indexer access builds a new RequestBuilder for that id; nothing is cached between
        /// calls.
        /// </summary>
        public TorrinixUserController.RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

        /// <summary>
        /// Request and Controller differ only in the allocator, which decides whether results come
        /// back as TorrinixUser or as TorrinixUserController.
        /// </summary>
        public CollectionRequest<TorrinixUser> Request() => new(TorrinixGraphClient, TorrinixUserJsonSerializer.GetTorrinixUser);

        /// <summary>
        /// Internal because it yields controllers, whose handlers the request classes use through
        /// HandleRequestAsync.
        /// </summary>
        internal CollectionRequest<TorrinixUserController> Controller() => new(TorrinixGraphClient, TorrinixUserJsonSerializer.GetTorrinixUserController);

        /// <summary>
        /// T must be both a Vertex and an ITorrinixUser, so the lookup below can read TenantId and
        /// Id from each result.
        /// </summary>
        public record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>> where T : Vertex, ITorrinixUser
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(torrinixGraphClient, allocator, null)
            {
            }

            /// <summary>
            /// Loads the users known to the graph, then keeps only those Microsoft Graph still
            /// returns, checking them tenant by tenant with one Graph client per tenant.
            /// </summary>
            public async Task<ImmutableHashSet<T>> GetAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixPrincipalController>();
                try
                {
                    // A set builder, so results are de-duplicated under T's equality.
                    var results = ImmutableHashSet<T>.Empty.ToBuilder();
                    var usersWithNoTenantId = await base.GetAsync(cancellationToken).ConfigureAwait(false);
                    // Grouping by TenantId lets each tenant share one Graph client and one token
                    // authority; for example users in tenants A, A and B give two clients.
                    foreach (var byTenantIds in usersWithNoTenantId.GroupBy(v => v.TenantId))
                    {
                        var graphClient = GetGraphServiceClient(TorrinixGraphClient.TorrinixContext, byTenantIds.Key);
                        foreach (var torrinixUser in byTenantIds)
                        {
                            try
                            {
                                // Looks the user up in Microsoft Graph under the user's own Id.
                                var user = await graphClient.Users[torrinixUser.Id.ToString()]
                                    .GetAsync(cancellationToken: cancellationToken)
                                    .ConfigureAwait(false);

                                // Only a user that Graph actually returns is kept.
                                if (user is not null)
                                {
                                    results.Add(torrinixUser);
                                }
                            }
                            catch (Microsoft.Kiota.Abstractions.ApiException ex) when (ex.ResponseStatusCode == (int)System.Net.HttpStatusCode.Unauthorized)
                            {
                                // An Unauthorized reply ends the loop for this tenant only: the
                                // rest of its users are neither checked nor included, and the next
                                // tenant is tried; for users A1, A2, A3 in tenant A, a 401 on A2
                                // keeps at most A1 and skips A3. A NotFound reply, caught next,
                                // drops just that user.
                                break;
                            }
                            catch (Microsoft.Kiota.Abstractions.ApiException ex) when (ex.ResponseStatusCode == (int)System.Net.HttpStatusCode.NotFound)
                            { }
                        }
                    }

                    // Any exception other than the two Graph status codes caught above leaves the
                    // loops, is tracked below and rethrown, so the call fails as a whole.
                    return results.ToImmutable();
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Returns true whenever CreateAsync completes; a failure is tracked and rethrown
            /// rather than reported as false.
            /// </summary>
            public async Task<bool> AddAsync(TorrinixUser torrinixUser, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixPrincipalController>();
                try
                {
                    await TorrinixGraphClient.VertexContainer.CreateAsync(torrinixUser, cancellationToken).ConfigureAwait(false);
                    return true;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Builds a new GraphServiceClient for one tenant each time it is called.
            /// </summary>
            private static GraphServiceClient GetGraphServiceClient(TorrinixContext torrinixContext, Guid tenantId, params string[] scopes)
            {
                // With no scopes passed, as in GetAsync, the default Graph scope is used.
                if (scopes.Length == 0)
                {
                    scopes = new[] { "https://graph.microsoft.com/.default" };
                }

                // The delegate acquires a token from the context with an authority built from
                // tenantId, so each tenant's users are queried with a token for that tenant.
                return new GraphServiceClient(new DelegateGraphAuthenticationProvider(async requestMessage =>
                {
                    var result = await torrinixContext.AcquireAccessToken(scopes)
                        .WithAuthority($"https://login.microsoftonline.com/{tenantId}/")
                        .ExecuteAsync()
                        .ConfigureAwait(false);
                    
                    // The token is checked through Guard.Verify.IsNotEmptyOrNull before it is
                    // placed in the header.
                    var token = Guard.Verify.IsNotEmptyOrNull( result.AccessToken);

                    // Sent as a bearer Authorization header on the outgoing Graph request.
                    requestMessage.Headers.Add("Authorization", $"bearer {token}");
                }));
            }
        }
    }

    /// <summary>
    /// Per-user builder: it carries the user id as ControllerId and exposes the entity and profile
    /// requests for that user.
    /// </summary>
    public sealed record RequestBuilder : TorrinixPrincipalController.RequestBuilder
    {
        internal RequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient) : base(id, torrinixGraphClient)
        {
        }

        /// <summary>
        /// Creates a new SelmelixProfileRequestBuilder on every access.
        /// </summary>
        public SelmelixProfileRequestBuilder SelmelixProfile => new(ControllerId, TorrinixGraphClient);

        public EntityRequest<TorrinixUser> Request() => new(ControllerId, TorrinixGraphClient, TorrinixUserJsonSerializer.GetTorrinixUser);

        /// <summary>
        /// Internal counterpart of Request that loads the controller form, which GetControllerAsync
        /// in the request classes relies on.
        /// </summary>
        internal EntityRequest<TorrinixUserController> Controller() => new(ControllerId, TorrinixGraphClient, TorrinixUserJsonSerializer.GetTorrinixUserController);

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(RequestBuilder));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Adds SelmelixProfile to the base members; since that builder keeps its values in private
        /// fields, it prints with no members.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("SelmelixProfile = ");
            builder.Append(SelmelixProfile);
            return true;
        }

        /// <summary>
        /// Hash code and equality defer to the base, so the derived SelmelixProfile builder plays
        /// no part in either.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();

        public bool Equals(RequestBuilder? other) => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Private because the record is sealed; with copies go through it and the base copy
        /// constructor.
        /// </summary>
        private RequestBuilder(RequestBuilder original) : base(original)
        { }
        
        /// <summary>
        /// Holds the user id and graph client only so Request can create a SelmelixProfileRequest
        /// for the same user.
        /// </summary>
        public record SelmelixProfileRequestBuilder
        {
            private readonly Guid id;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal SelmelixProfileRequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient)
            {
                this.id = id;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            public SelmelixProfileRequest Request() => new(id, torrinixGraphClient);
        }

        /// <summary>
        /// Reads and updates one user's profile through a controller loaded for the same id.
        /// </summary>
        public record SelmelixProfileRequest
        {
            private readonly Guid id;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal SelmelixProfileRequest(Guid id, TorrinixGraphClient torrinixGraphClient)
            {
                this.id = id;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Sends a check request first, returns the locally stored profile when there is one,
            /// and otherwise asks for a sync and returns the synced profile.
            /// </summary>
            public async Task<UserProfile> GetAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    // The controller is disposed asynchronously when this method ends, after both
                    // requests below have run.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // Goes through the static handler that always answers true, so EnsureSuccess
                    // here tests the HandleRequestAsync path rather than any profile data.
                    var hasLocalProfile = new GetUserSelmelixProfileRequestMessage(controller.Context.ConnectedResponse, controller.Id);
                    (await controller.HandleRequestAsync(hasLocalProfile, OnGetUserSelmelixProfileAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();
                    
                    // Load the profile from the local vertex container if possible
                    var result = await torrinixGraphClient.VertexContainer.GetAsync<TorrinixUser>(id, TorrinixUserJsonSerializer.GetTorrinixUser, cancellationToken);
                    // The local user is checked through Guard.Verify.IsNotNull before its profile
                    // is read.
                    Guard.Verify.IsNotNull(result);
                    // A stored profile is returned without a sync; only a null profile falls
                    // through to the sync request.
                    if (result.SelmelixProfile is not null)
                    {
                        // The as cast yields null when the stored profile is some other
                        // IUserProfile type, and the Guard check then applies to that null.
                        return Guard.Verify.IsNotNull(result.SelmelixProfile as UserProfile);
                    }
                    
                    // Built only when no local profile exists; the handler forwards it through
                    // IRequestForwarder.
                    var message = new SyncUserSelmelixProfileRequestMessage(controller.Context.ConnectedResponse, controller.Id);
                    var response = (await controller.HandleRequestAsync(message, controller.OnSyncUserSelmelixProfileAsync,
                        SyncUserSelmelixProfileResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
                    response.EnsureSuccess();
                    // The synced profile must also be a UserProfile for the cast to produce a
                    // value.
                    return Guard.Verify.IsNotNull(response.Result.SelmelixProfile as UserProfile);

                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Returns the update flag from the handler on success; an unsuccessful response is
            /// turned into a RequestException, which the catch below records and rethrows.
            /// </summary>
            public async Task<bool> UpdateAsync(IUserProfile updatedUserProfile, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // The request carries this builder's id, which the update handler uses to find
                    // the stored user.
                    var message = new UpdateUserSelmelixProfileRequestMessage(controller.Context.ConnectedResponse,
                        controller.Id, new UserSelmelixProfileRequest(updatedUserProfile, id));
                    var response = (await controller.HandleRequestAsync(message, controller.OnUpdateUserSelmelixProfileAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
                    // Checks Succeeded explicitly rather than calling EnsureSuccess, so the error
                    // is rethrown through RequestException.ForError.
                    if (response.Succeeded())
                        return response.Result;

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Loads the controller through the collection's indexer and the internal Controller
            /// request for the same id, on the graph client held here.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<TorrinixUserController> GetControllerAsync() => torrinixGraphClient.Principals.Users[id].Controller().GetAsync();
        }
        
        /// <summary>
        /// Adds user actions to the base entity request; each one loads the controller, wraps the
        /// payload with the connected response and Id, runs the matching private handler through
        /// HandleRequestAsync and calls EnsureSuccess before returning Result.
        /// </summary>
        public record EntityRequest<T> : TorrinixPrincipalController.RequestBuilder.EntityRequest<T> where T : Vertex, ITorrinixUser
        {
            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Routed to the one handler that forwards with an explicit thirty-second timeout.
            /// </summary>
            public async Task<bool> AssociateDeviceRequestAsync(IAssociateDeviceRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request    = new AssociateDeviceRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    // ForException is passed so HandleRequestAsync has a way to build a failed
                    // BooleanResponseMessage for this request.
                    var response   = (await controller.HandleRequestAsync(request, controller.OnAssociateDeviceRequestAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
                    response.EnsureSuccess();
                    return response.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            public async Task<bool> UpdateNotificationConfigurationAsync(IUserPushNotificationConfigRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request    = new UserPushNotificationConfigRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    var response   = (await controller.HandleRequestAsync(request, controller.OnUpdateNotificationConfigurationAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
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
            /// dataParams may be omitted; it is packed with the notification into a
            /// UserPushNotificationRequest before the message is built.
            /// </summary>
            public async Task<bool> SendPushNotificationAsync(IPushNotification message, IReadOnlyList<IPushNotificationDataParam>? dataParams = default,
                CancellationToken cancellationToken = default)

            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The payload object combines the notification and its optional data
                    // parameters, which the message then carries with the connected response and
                    // Id.
                    var request = new UserPushNotificationRequest(message, dataParams);
                    var messageRequest =
                        new UserPushNotificationRequestMessage(controller.Context.ConnectedResponse, Id, request);
                    var response = (await controller.HandleRequestAsync(messageRequest,
                        controller.OnSendPushNotificationAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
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
            /// Same flow as the other entity actions, with a registration payload sent through the
            /// registration handler.
            /// </summary>
            public async Task<bool> RegisterForPushNotificationsAsync(IUserPushNotificationRegistrationRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new UserPushNotificationRegistrationRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    var response = (await controller.HandleRequestAsync(request,
                        controller.OnPushNotificationsRegistrationAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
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
            /// Same flow, with the reset payload going to the reset handler.
            /// </summary>
            public async Task<bool> UserGrainResetRequestAsync(IUserGrainResetRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request    = new UserGrainResetRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    var response   = (await controller.HandleRequestAsync(request, controller.OnUserGrainResetRequestAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
                    response.EnsureSuccess();
                    return response.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            public async Task<bool> UnregisterForPushNotificationsAsync(IUserPushNotificationUnregisterRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new UserPushNotificationUnregisterRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    var response = (await controller.HandleRequestAsync(request,
                        controller.OnUnregisterPushNotificationsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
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
            /// Takes no payload: the message holds only the connected response and this request's
            /// Id.
            /// </summary>
            public async Task<bool> ResubscribeUserDeviceNotificationsAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request    = new ResubscribeUserDeviceNotificationRequestMessage(controller.Context.ConnectedResponse, Id);
                    var response   = (await controller.HandleRequestAsync(request, controller.OnResubscribeUserDeviceNotificationsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false));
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
            /// Loads the controller form of this user through the graph client's own user
            /// collection.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<TorrinixUserController> GetControllerAsync() => TorrinixGraphClient.Principals.Users[Id].Controller().GetAsync();

            /// <summary>
            /// Produces text such as "EntityRequest { ... }".
            /// </summary>
            public override string ToString()
            {
                var builder = new StringBuilder();
                // nameof drops the type argument, so the text reads EntityRequest with no T,
                // whatever T is.
                builder.Append(nameof(EntityRequest<T>));
                builder.Append(" { ");
                if (PrintMembers(builder))
                {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            /// <summary>
            /// Adds no members of its own, so the printed members are those of the base.
            /// </summary>
            protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

            public override int GetHashCode() => base.GetHashCode();

            public virtual bool Equals(EntityRequest<T>? other) => ReferenceEquals(this, other) || base.Equals(other);

            /// <summary>
            /// Protected because this record is not sealed, so a derived record's copy constructor
            /// can chain to it.
            /// </summary>
            protected EntityRequest(EntityRequest<T> original) : base(original)
            { }
        }
    }
    #endregion
}

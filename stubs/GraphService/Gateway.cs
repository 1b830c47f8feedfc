// Stand-in for the Torrinix service's WebSocket gateway at {SocketEndPoint}selmelix (JSON envelope messages in text
// frames, told apart by their `_t` tag). It checks the bearer token (a user's from the sign-in stand-in, a device's
// ES256 token against the device certificate stored as a Certificate vertex), answers Connected, hands out resource
// tokens for the document store, keeps the stream subscriptions and pushes notifications to them, forwards requests to
// connected devices, and runs the requests forwarded with `_s`=Inner through the project's controllers (ServerRunner).
using System.Buffers;
using System.Collections.Concurrent;
using System.Reflection;
using System.Security.Claims;
using System.Text.Json;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.JsonWebTokens;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Responses;
using Torrinix.Authentication;
using Torrinix.Authentication.Certificates;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.GraphService.SignIn;
using Torrinix.Graph.Edges;
using Torrinix.Messaging;
using Torrinix.Principals.Users;
using Torrinix.Text.Json;
using GraphMethod = Torrinix.Graph.HttpMethod;

namespace Torrinix.GraphService;

public sealed class Gateway(
    IOptions<GatewayOptions> options,
    SignInService signIn,
    DocumentStore store,
    IServiceProvider services,
    ILoggerFactory loggerFactory)
{
    private static readonly TimeSpan DeviceTimeout = TimeSpan.FromSeconds(30);
    private static readonly Type[] ControllerTypes = typeof(VertexController).Assembly.GetTypes()
        .Where(t => !t.IsAbstract && typeof(VertexController).IsAssignableFrom(t)).ToArray();
    private static readonly MethodInfo GetRoleScopes = typeof(VertexTypeResolver).GetMethods()
        .Single(m => m.Name == nameof(VertexTypeResolver.GetRoleScopes) && m.IsGenericMethodDefinition && m.GetParameters().Length == 0);
    private static readonly ConcurrentDictionary<Type, VertexTypeResolver.RoleScopes?> RoleScopesByType = new();

    private readonly ILogger logger = loggerFactory.CreateLogger<Gateway>();
    private readonly ConcurrentDictionary<Guid, GatewaySession> devices = new();
    private readonly ConcurrentDictionary<Guid, ConcurrentDictionary<GatewaySession, byte>> subscribers = new();
    private readonly ConcurrentDictionary<Guid, ConcurrentDictionary<IAsyncObserver<IMessage>, byte>> localObservers = new();
    private readonly ConcurrentDictionary<Guid, TaskCompletionSource<ResponseMessage>> pending = new();
    private readonly ConcurrentDictionary<Guid, DateTimeOffset> announced = new();
    private ServerRunner? serverRunner;

    private ServerRunner Runner => serverRunner ??= new ServerRunner(this, store, services, options.Value, loggerFactory);

    /// <summary>GET /ws/selmelix: checks the token, accepts the socket and runs the session until it closes.</summary>
    public async Task AcceptAsync(HttpContext context)
    {
        if (!context.WebSockets.IsWebSocketRequest)
        {
            context.Response.StatusCode = StatusCodes.Status400BadRequest;
            return;
        }
        var header = context.Request.Headers.Authorization.ToString();
        var token = header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : context.Request.Query["authorization"].ToString();
        var caller = string.IsNullOrEmpty(token) ? null : await AuthenticateAsync(SignInEndpoints.Issuer(context.Request), token, context.RequestAborted);
        if (caller is null)
        {
            context.Response.StatusCode = StatusCodes.Status401Unauthorized;
            return;
        }

        if (!caller.Roles.Contains(RoleQualifier.Device))
        {
            await KnowUserAsync(caller, context.RequestAborted);
            caller = await WithGroupRolesAsync(caller, context.RequestAborted);
        }
        using var socket = await context.WebSockets.AcceptWebSocketAsync();
        var session = new GatewaySession(socket, this, caller, $"{context.Request.Scheme}://{context.Request.Host}", loggerFactory);
        var isDevice = caller.Roles.Contains(RoleQualifier.Device);
        if (isDevice) devices[caller.ActorId] = session;
        logger.LogInformation("Connected: {Session}.", session);
        try
        {
            await session.RunAsync(Connected(caller.ActorId, Guid.Empty, caller, null), context.RequestAborted);
        }
        catch (Exception e) when (e is OperationCanceledException or System.Net.WebSockets.WebSocketException)
        {
        }
        finally
        {
            if (isDevice) devices.TryRemove(new KeyValuePair<Guid, GatewaySession>(caller.ActorId, session));
            foreach (var actorId in session.Subscriptions.Keys)
                if (subscribers.TryGetValue(actorId, out var set)) set.TryRemove(session, out _);
            logger.LogInformation("Disconnected: {Session}.", session);
        }
    }

    /// <summary>Every message a session receives.</summary>
    public async Task OnMessageAsync(GatewaySession session, Message message)
    {
        try
        {
            switch (message)
            {
                case GetStreamRequestMessage request when request.Request.Connect:
                    await session.SendAsync(session.AddConnected(Connected(request.ActorId, request.Id, session.Caller, request.Request.VertexType, request.UserId)));
                    break;
                case GetStreamRequestMessage request:
                    Unsubscribe(session, request.ActorId);
                    await session.SendAsync(new BooleanResponseMessage(request, true));
                    break;
                case SubscribeToStreamRequestMessage request:
                    if (request.Request.Subscribe)
                    {
                        session.Subscriptions[request.ActorId] = 0;
                        subscribers.GetOrAdd(request.ActorId, _ => new())[session] = 0;
                    }
                    else
                    {
                        Unsubscribe(session, request.ActorId);
                    }
                    await session.SendAsync(new BooleanResponseMessage(request, true));
                    break;
                case DisconnectRequestMessage request:
                    Unsubscribe(session, request.ActorId);
                    await session.SendAsync(new BooleanResponseMessage(request, true));
                    break;
                case GetRequestMessage request: await SendTokenAsync(session, request, request.Request, GraphMethod.Get); break;
                case ExistsRequestMessage request: await SendTokenAsync(session, request, request.Request, GraphMethod.Get); break;
                case DeleteRequestMessage request: await SendTokenAsync(session, request, request.Request, GraphMethod.Delete); break;
                case PutRequestMessage request: await SendTokenAsync(session, request, request.Request, GraphMethod.Put); break;
                case PatchRequestMessage request: await SendTokenAsync(session, request, request.Request, GraphMethod.Patch); break;
                case PostRequestMessage request: await SendTokenAsync(session, request, request.Request, GraphMethod.Post); break;
                case QueryRequestMessage request: await SendTokenAsync(session, request, request.Request, GraphMethod.Post); break;
                case NotificationMessage notification:
                    await PublishAsync(notification);
                    break;
                case ResponseMessage response:
                    if (pending.TryGetValue(response.CorrelationId, out var waiting))
                        waiting.TrySetResult(response);
                    else
                        logger.LogDebug("Dropped response {Type} for {CorrelationId}: nobody waits for it.", response.Type, response.CorrelationId);
                    break;
                case RequestMessage request:
                    await session.SendAsync(await RouteAsync(session, request));
                    break;
            }
        }
        catch (Exception e)
        {
            logger.LogWarning(e, "{Session}: {Type} failed.", session, message.Type);
            if (message is RequestMessage request)
                await session.SendAsync(ErrorResponseMessage.ForException(request, RequestException.FromException(e)));
        }
    }

    /// <summary>Sends a request to the connected device whose actor id is the request's `_aid` and waits for its answer.</summary>
    public async Task<ResponseMessage> ForwardToDeviceAsync(RequestMessage request, CancellationToken cancellationToken = default)
    {
        if (!devices.TryGetValue(request.ActorId, out var device))
            throw RequestException.NotFound($"The device {request.ActorId} is not connected.");
        var answer = new TaskCompletionSource<ResponseMessage>(TaskCreationOptions.RunContinuationsAsynchronously);
        pending[request.Id] = answer;
        try
        {
            await device.SendAsync(request);
            return await answer.Task.WaitAsync(DeviceTimeout, cancellationToken);
        }
        catch (TimeoutException)
        {
            throw RequestException.RequestTimeout($"The device {request.ActorId} did not answer {request.Type}.");
        }
        finally
        {
            pending.TryRemove(new KeyValuePair<Guid, TaskCompletionSource<ResponseMessage>>(request.Id, answer));
        }
    }

    /// <summary>Pushes a message to the sockets and local observers subscribed to the stream of its `_aid`.</summary>
    public async Task PublishAsync(Message message)
    {
        // What a station sends of itself is announced by the service's controller that takes it and again by the
        // station's own controller once the service has answered: subscribers hear of each request once.
        if (message is NotificationMessage notification && notification.RequestId != Guid.Empty)
        {
            foreach (var (requestId, at) in announced)
                if (at < DateTimeOffset.UtcNow.AddMinutes(-5)) announced.TryRemove(requestId, out _);
            if (!announced.TryAdd(notification.RequestId, DateTimeOffset.UtcNow)) return;
        }
        if (subscribers.TryGetValue(message.ActorId, out var sessions))
            foreach (var session in sessions.Keys)
            {
                try
                {
                    await session.SendAsync(message);
                }
                catch (Exception e)
                {
                    logger.LogDebug("{Session}: push of {Type} failed: {Message}", session, message.Type, e.Message);
                }
            }
        if (localObservers.TryGetValue(message.ActorId, out var observers))
            foreach (var observer in observers.Keys)
                await observer.OnNextAsync(message);
    }

    /// <summary>An in-process subscription to the stream of an actor (the server context's controllers).</summary>
    public IAsyncDisposable Subscribe(Guid actorId, IAsyncObserver<IMessage> observer)
    {
        var set = localObservers.GetOrAdd(actorId, _ => new());
        set[observer] = 0;
        return new Unsubscriber(() => set.TryRemove(observer, out _));
    }

    /// <summary>Looks a device certificate up in the Vertices container by its thumbprint (the token's `kid`).</summary>
    public async Task<string?> FindDeviceCertificateAsync(string thumbprint, CancellationToken cancellationToken)
    {
        var (documents, _) = await store.QueryAsync(GraphContainer.Vertices, new QuerySpec("SELECT * FROM c WHERE c.thumbprint = @thumbprint", new QuerySpecParameter("@thumbprint", thumbprint)), null, null, null, cancellationToken);
        return documents.Select(d => d.TryGetProperty("cer", out var cer) ? cer.GetString() : null).FirstOrDefault(c => c is not null);
    }

    private async Task<ResponseMessage> RouteAsync(GatewaySession session, RequestMessage request)
    {
        try
        {
            if (options.Value.RunControllers && request.Source is RequestSource.Inner)
                return await Runner.RunAsync(session, request);
            return await ForwardToDeviceAsync(request);
        }
        catch (Exception e)
        {
            logger.LogWarning(e, "{Session}: {Type} for {ActorId} failed.", session, request.Type, request.ActorId);
            return ErrorResponseMessage.ForException(request, RequestException.FromException(e));
        }
    }

    private async Task SendTokenAsync<T>(GatewaySession session, GraphTokenRequestMessage<T> request, T tokenRequest, GraphMethod method)
        where T : IGraphTokenRequest
    {
        var token = store.IssueToken(session.PublicBase, tokenRequest, method);
        await session.SendAsync(new ResourceTokenResponseMessage(request, options.Value.TokenLifetimeSeconds, token));
    }

    private void Unsubscribe(GatewaySession session, Guid actorId)
    {
        session.Subscriptions.TryRemove(actorId, out _);
        if (subscribers.TryGetValue(actorId, out var set)) set.TryRemove(session, out _);
    }

    private async Task<GatewayCaller?> AuthenticateAsync(string issuer, string token, CancellationToken cancellationToken)
    {
        try
        {
            var jwt = new JsonWebToken(token);
            if (jwt.Alg == "ES256")
            {
                // A device: its token is checked against its certificate, which the actor logic stored as a Certificate
                // vertex when the device was added (AddDeviceCertificate).
                var pem = await FindDeviceCertificateAsync(jwt.Kid, cancellationToken);
                if (pem is null)
                {
                    logger.LogWarning("Device token refused: no certificate with thumbprint {Kid} in the store.", jwt.Kid);
                    return null;
                }
                CertificateExtensions.PemImportCertificate(pem).ValidateSelmelixDeviceToken(jwt, out _);
                var (oid, tid) = jwt.Claims.GetSelmelixDeviceInformation();
                return new GatewayCaller(oid, oid, tid, [RoleQualifier.Device], oid.ToString());
            }
            var user = signIn.Validate(issuer, token);
            if (user is null)
                return null;
            var roles = new List<RoleQualifier> { RoleQualifier.ValidUser };
            foreach (var role in user.FindAll("roles"))
                if (Enum.TryParse<RoleQualifier>(role.Value, out var qualifier) && qualifier != RoleQualifier.Device && !roles.Contains(qualifier))
                    roles.Add(qualifier);
            return new GatewayCaller(options.Value.ApplicationId, Guid.Parse(user.FindFirstValue("oid")!), Guid.Parse(user.FindFirstValue("tid")!), roles,
                user.FindFirstValue("preferred_username") ?? "");
        }
        catch (Exception e)
        {
            logger.LogWarning("Token refused: {Message}", e.Message);
            return null;
        }
    }

    /// <summary>
    /// A user of the sign-in settings is known to the service from their first connection, as the cloud knows the users of
    /// its directory: their user vertex, stored as the directory's sync stores one (Principals.Users AddAsync), and an
    /// application role for each of their roles, written as ApplicationController's role AddAsync writes it at its end
    /// (its first half goes to the directory); with the service's own rights.
    /// </summary>
    private async Task KnowUserAsync(GatewayCaller caller, CancellationToken cancellationToken)
    {
        var applicationId = options.Value.ApplicationId;
        await using var context = new ServerContext(services, loggerFactory, caller.UserId, applicationId, ServiceConnected(applicationId, caller.TenantId), this, store, options.Value);
        var client = context.GraphClient;
        if (await client.Principals.Users[caller.UserId].Request().GetAsync(cancellationToken) is not null)
            return;
        var displayName = signIn.Options.Users.FirstOrDefault(u => u.Id == caller.UserId)?.DisplayName;
        await client.Principals.Users.Request().AddAsync(new TorrinixUser(caller.UserId, caller.TenantId, caller.Name, displayName: displayName), cancellationToken);
        var (user, application) = (GraphTypeExtensions.DiscriminatorForType<TorrinixUser>(), GraphTypeExtensions.DiscriminatorForType<TorrinixApplication>());
        foreach (var role in caller.Roles)
        {
            var id = Guid.NewGuid();
            var (edge, reverse) = role switch
            {
                RoleQualifier.Administrator => ((Edge)new Actors.Applications.Edges.Administrator(id.ToString(), id, user, caller.UserId, applicationId), (Edge)new Principals.Edges.Administrator(id, application, caller.UserId, applicationId)),
                RoleQualifier.Contributor => (new Actors.Applications.Edges.Contributor(id.ToString(), id, user, caller.UserId, applicationId), new Principals.Edges.Contributor(id, application, caller.UserId, applicationId)),
                RoleQualifier.Reader => (new Actors.Applications.Edges.Reader(id.ToString(), id, user, caller.UserId, applicationId), new Principals.Edges.Reader(id, application, caller.UserId, applicationId)),
                _ => (new Actors.Applications.Edges.ValidUser(id.ToString(), id, user, caller.UserId, applicationId), new Principals.Edges.ValidUser(id, application, caller.UserId, applicationId)),
            };
            await client.Edges.AddAsync(edge, reverse, cancellationToken);
        }
    }

    /// <summary>The user's group roles, read by the project's own code (Principals[id].Groups) in a server context.</summary>
    private async Task<GatewayCaller> WithGroupRolesAsync(GatewayCaller caller, CancellationToken cancellationToken)
    {
        try
        {
            await using var context = new ServerContext(services, loggerFactory, caller.UserId, caller.ActorId, Connected(caller.ActorId, Guid.Empty, caller, null), this, store, options.Value);
            var groupRoles = (await context.GraphClient.Principals[caller.UserId].Groups.Request().GetGroupRolesAsync(cancellationToken)).ToList();
            return groupRoles.Count == 0 ? caller : caller with { GroupRoles = groupRoles };
        }
        catch (Exception e)
        {
            logger.LogInformation("No group roles for {User}: {Message}", caller.Name, e.Message);
            return caller;
        }
    }

    /// <summary>
    /// A Connected for the caller: its roles, and as scopes the request types (`_t`) those roles may send, from the
    /// project's own role scopes of the vertex controllers (VertexTypeResolver) for its roles and its group roles, and for a user
    /// as the administrator of their own user vertex — of one vertex type for a stream that names it, else of all of them.
    /// </summary>
    private static ConnectedResponseMessage Connected(Guid actorId, Guid correlationId, GatewayCaller caller, string? vertexType, Guid? userId = null)
    {
        var types = ControllerTypes.Where(t => t.Name == vertexType).ToArray();
        var scopes = new SortedSet<string>(StringComparer.Ordinal);
        foreach (var type in types.Length > 0 ? types : ControllerTypes)
            if (RoleScopesByType.GetOrAdd(type, RoleScopesOf) is { } roleScopes)
                foreach (var role in caller.Roles.Concat(caller.GroupRoles?.Select(g => g.Role) ?? [])
                             // A user administers their own user vertex: their profile, the terms they accepted, their notifications.
                             .Concat(type == typeof(TorrinixUserController) && !caller.Roles.Contains(RoleQualifier.Device) ? [RoleQualifier.Administrator] : []).Distinct())
                    scopes.UnionWith(roleScopes[role]);

        var buffer = new ArrayBufferWriter<byte>();
        using (var writer = new Utf8JsonWriter(buffer))
        {
            writer.WriteStartObject();
            writer.WriteString("_aid", actorId);
            writer.WriteString("_cid", correlationId);
            writer.WriteNumber("_p", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            writer.WriteString("_t", "Graph/Responses/Connected");
            writer.WriteString("_uid", userId ?? caller.UserId);
            writer.WriteString("id", Guid.NewGuid());
            writer.WriteObject("result", new ConnectedResponse(caller.Roles, scopes, caller.TenantId, caller.GroupRoles));
            writer.WriteEndObject();
        }
        using var document = JsonDocument.Parse(buffer.WrittenMemory);
        return document.RootElement.GetConnectedResponseMessage();
    }

    /// <summary>The Connected of the actor service itself (its grains): an administrator of every actor type.</summary>
    public static ConnectedResponseMessage ServiceConnected(Guid applicationId, Guid tenantId)
        => Connected(applicationId, Guid.Empty, new GatewayCaller(applicationId, applicationId, tenantId, [RoleQualifier.ValidUser, RoleQualifier.Administrator], "Torrinix actor service"), null);

    private static VertexTypeResolver.RoleScopes? RoleScopesOf(Type type)
    {
        try
        {
            return (VertexTypeResolver.RoleScopes?)GetRoleScopes.MakeGenericMethod(type).Invoke(null, null);
        }
        catch (Exception)
        {
            return null;
        }
    }

    private sealed class Unsubscriber(Action remove) : IAsyncDisposable
    {
        public ValueTask DisposeAsync()
        {
            remove();
            return ValueTask.CompletedTask;
        }
    }
}

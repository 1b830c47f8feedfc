// Part of the stand-in for the Torrinix service: runs a request forwarded with `_s`=Inner through the project's own
// controller of its target actor (VertexController.OnRequestAsync), in a server context for the caller's Connected.
// A target that is no stored vertex can only be a connected device: the request goes to it.
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;

namespace Torrinix.GraphService;

public sealed class ServerRunner(Gateway gateway, DocumentStore store, IServiceProvider services, GatewayOptions options, ILoggerFactory loggerFactory)
{
    public async Task<ResponseMessage> RunAsync(GatewaySession session, RequestMessage request, CancellationToken cancellationToken = default)
    {
        var (documents, _) = await store.QueryAsync(GraphContainer.Vertices,
            new QuerySpec("SELECT * FROM c WHERE c.id = @id", new QuerySpecParameter("@id", request.ActorId.ToString())), null, null, null, cancellationToken);
        if (documents.Count == 0)
            return await gateway.ForwardToDeviceAsync(request, cancellationToken);

        var connected = session.ConnectedById.TryGetValue(request.CorrelationId, out var c) ? c : session.Connected;
        await using var context = new ServerContext(services, loggerFactory, session.Caller.UserId, session.Connected.ActorId, connected, gateway, store, options);
        var controller = documents[0].GetVertexController();
        await controller.BindAsync(context.GraphClient, cancellationToken);
        await using (controller)
            return await controller.OnRequestAsync(request, cancellationToken);
    }
}

/*
 * Binds a client context to a REST-backed graph. The constructor wraps the Cosmos REST client in a
 * RestGraph that shares the same context, and the overrides hand that context and graph to the
 * base client.
 */
using Torrinix.Authentication;
using Torrinix.Client.Graph;
using Torrinix.Graph;
using Microsoft.Extensions.Logging;

namespace Torrinix.Client.Authentication;

internal class TorrinixRestGraphClient : TorrinixGraphClient
{
    private readonly RestGraph restGraph;
    private readonly TorrinixClientContext clientContext;

    internal TorrinixRestGraphClient(TorrinixClientContext clientContext, CosmosRestClient restClient,
        ILoggerFactory loggerFactory)
    {
        this.restGraph = new RestGraph(clientContext, loggerFactory, restClient);
        this.clientContext = clientContext;
    }

    protected override TorrinixContext TorrinixContext => this.clientContext;

    protected override TorrinixGraph TorrinixGraph => this.restGraph;
}

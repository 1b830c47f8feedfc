// Part of the stand-in for the Torrinix service: the graph client of the server context, over the document store
// itself (StoreGraph) rather than over resource tokens.
using Torrinix.Authentication;
using Torrinix.Graph;

namespace Torrinix.GraphService;

public sealed class ServerGraphClient(ServerContext context, TorrinixGraph graph) : TorrinixGraphClient
{
    protected internal override TorrinixContext TorrinixContext => context;

    protected internal override TorrinixGraph TorrinixGraph => graph;
}

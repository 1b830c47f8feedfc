// Stand-in for the Torrinix cloud service that is not in the code base. It hosts, on 127.0.0.1:
// - the sign-in stand-in (OpenID Connect) that the admin portal's /authentication/* flow uses (SignIn/);
// - the WebSocket gateway at /ws/selmelix (Gateway, GatewaySession) with the server context the project's controllers
//   run in (ServerRunner, ServerContext, StoreGraph) and 002's providers (ProviderRegistration);
// - the document store's token URIs at /store/... (DocumentStore, in front of `cosmosdb-server --no-ssl`);
// - the portal's catalog routes at /devices/selmelix/catalog/... and /devices/selmelix/eventscatalog (CatalogRoutes);
// - the portal's static files (setting Gateway:ServePortal).
using Torrinix.GraphService;

var app = await ServiceHost.BuildAsync(args);
app.Run();

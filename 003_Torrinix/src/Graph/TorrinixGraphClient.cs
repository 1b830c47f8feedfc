using System.Collections.Concurrent;
using Torrinix.Actors;
using Torrinix.Actors.Applications;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.CSIP;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Groups;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Actors.Sites;
using Torrinix.Actors.Tariffs;
using Torrinix.Actors.Utilities;
using Torrinix.Actors.Utilities.Contracts;
using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.Actors.Weather.WeatherStation;
using Torrinix.Authentication;
using Torrinix.Authentication.Certificates;
using Torrinix.Graph.Vertices;
using Torrinix.Principals;
using Torrinix.Streams;

namespace Torrinix.Graph;

/// <summary>
/// The root of every request-builder chain: the navigation properties lead to the actor
/// collections, and the containers to the stored vertices, edges, messages and telemetry of
/// <see cref="TorrinixGraph"/>, under the identity of <see cref="TorrinixContext"/>.
/// </summary>
public abstract class TorrinixGraphClient
{
    private readonly ConcurrentDictionary<Guid, VertexController> controllers = new();

    private VertexContainer? vertexContainer;
    private EdgeContainer? edges;
    private MessageContainer? messages;
    private TelemetryContainer? telemetries;

    private VirtualActorController.CollectionRequestBuilder? actors;
    private ApplicationController.CollectionRequestBuilder? applications;
    private CertificateController.CollectionRequestBuilder? certificates;
    private CSIPAggregatorController.CollectionRequestBuilder? csipAggregators;
    private EdgeDeviceController.CollectionRequestBuilder? devices;
    private SelmelixGroupController.CollectionRequestBuilder? groups;
    private HesApplicationController.CollectionRequestBuilder? hesApplications;
    private HesApplicationInstallationController.CollectionRequestBuilder? hesApplicationInstallations;
    private TorrinixPrincipalController.CollectionRequestBuilder? principals;
    private SigningAuthorityController.CollectionRequestBuilder? signingAuthorities;
    private SiteController.CollectionRequestBuilder? sites;
    private SupportCompanyController.CollectionRequestBuilder? supportCompanies;
    private TariffManagementController.CollectionRequestBuilder? tariffManagements;
    private UtilityController.CollectionRequestBuilder? utilities;
    private UtilityContractController.CollectionRequestBuilder? utilityContracts;
    private VertexController.CollectionRequestBuilder? vertices;
    private WeatherProviderController.CollectionRequestBuilder? weatherProviders;
    private WeatherStationController.CollectionRequestBuilder? weatherStations;

    protected TorrinixGraphClient()
    {
    }

    /// <summary>
    /// The identity and services the requests run under.
    /// </summary>
    protected internal abstract TorrinixContext TorrinixContext { get; }

    /// <summary>
    /// The document store the containers read and write.
    /// </summary>
    protected internal abstract TorrinixGraph TorrinixGraph { get; }

    public VertexContainer VertexContainer => vertexContainer ??= new VertexContainer(this);

    public EdgeContainer Edges => edges ??= new EdgeContainer(this);

    public MessageContainer Messages => messages ??= new MessageContainer(this);

    public TelemetryContainer Telemetries => telemetries ??= new TelemetryContainer(this);

    public VirtualActorController.CollectionRequestBuilder Actors => actors ??= new(this);

    public ApplicationController.CollectionRequestBuilder Applications => applications ??= new(this);

    public CertificateController.CollectionRequestBuilder Certificates => certificates ??= new(this);

    public CSIPAggregatorController.CollectionRequestBuilder CSIPAggregators => csipAggregators ??= new(this);

    public EdgeDeviceController.CollectionRequestBuilder Devices => devices ??= new(this);

    public SelmelixGroupController.CollectionRequestBuilder Groups => groups ??= new(this);

    public HesApplicationController.CollectionRequestBuilder HesApplications => hesApplications ??= new(this);

    public HesApplicationInstallationController.CollectionRequestBuilder HesApplicatiosInstallations => hesApplicationInstallations ??= new(this);

    public TorrinixPrincipalController.CollectionRequestBuilder Principals => principals ??= new(this);

    public SigningAuthorityController.CollectionRequestBuilder SigningAuthorities => signingAuthorities ??= new(this);

    public SiteController.CollectionRequestBuilder Sites => sites ??= new(this);

    public SupportCompanyController.CollectionRequestBuilder SupportCompanies => supportCompanies ??= new(this);

    public TariffManagementController.CollectionRequestBuilder TariffManagements => tariffManagements ??= new(this);

    /// <summary>
    /// The Torrinix application the context is connected to.
    /// </summary>
    public TorrinixApplicationController.RequestBuilder TorrinixApplication => new(TorrinixContext.TorrinixApplicationId, this);

    public UtilityController.CollectionRequestBuilder Utilities => utilities ??= new(this);

    public UtilityContractController.CollectionRequestBuilder UtilityContracts => utilityContracts ??= new(this);

    public VertexController.CollectionRequestBuilder Vertices => vertices ??= new(this);

    public WeatherProviderController.CollectionRequestBuilder WeatherProviders => weatherProviders ??= new(this);

    public WeatherStationController.CollectionRequestBuilder WeatherStations => weatherStations ??= new(this);

    /// <summary>
    /// The URI that names the vertex on this context's host.
    /// </summary>
    public Uri UriForVertex<T>(Guid id) where T : Vertex => CertificateExtensions.UriForVertex<T>(TorrinixContext.HostName, id);

    /// <summary>
    /// The subject alternative name (the vertex URI) for a certificate of the vertex.
    /// </summary>
    public SubjectAlternativeName SubjectAlternativeNameForVertex<T>(Guid id) where T : Vertex => CertificateExtensions.SubjectAlternativeNameForVertex<T>(TorrinixContext.HostName, id);

    /// <summary>
    /// Creates the scope a bound vertex runs in: a context scoped to the vertex and the vertex's
    /// notification stream.
    /// </summary>
    internal async Task<Scope> CreateScopeAsync(VertexController vertex, CancellationToken cancellationToken)
    {
        var context = await TorrinixContext.CreateScopeAsync(vertex, cancellationToken).ConfigureAwait(false);
        var stream = await context.GetRequiredService<IAsyncStreamProvider>().AcquireStreamAsync<IMessage>(vertex.Id).ConfigureAwait(false);

        return new Scope(this, context, stream);
    }

    /// <summary>
    /// Returns the controller kept for the id, or gets it with the factory and keeps it.
    /// </summary>
    internal async Task<VertexController> GetCachedControllerAsync<T>(Guid id, Func<Task<T>> factory)
        where T : VertexController
    {
        if (controllers.TryGetValue(id, out var controller))
        {
            return controller;
        }

        return controllers.GetOrAdd(id, await factory().ConfigureAwait(false));
    }

    /// <summary>
    /// The graph client of one bound vertex: the same graph under a context scoped to the vertex,
    /// with the vertex's notification stream.
    /// </summary>
    public sealed class Scope : TorrinixGraphClient, IAsyncDisposable
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly TorrinixContext torrinixContext;

        internal Scope(TorrinixGraphClient torrinixGraphClient, TorrinixContext torrinixContext, IAsyncStream<IMessage> stream)
        {
            this.torrinixGraphClient = torrinixGraphClient;
            this.torrinixContext = torrinixContext;
            Stream = stream;
        }

        protected internal override TorrinixContext TorrinixContext => torrinixContext;

        protected internal override TorrinixGraph TorrinixGraph => torrinixGraphClient.TorrinixGraph;

        /// <summary>
        /// The notification stream of the vertex.
        /// </summary>
        public IAsyncStream<IMessage> Stream { get; }

        public IAsyncObservable<IMessage> Observable => Stream;

        /// <summary>
        /// Disposes the scoped context, which releases the stream it holds.
        /// </summary>
        public ValueTask DisposeAsync() => torrinixContext.DisposeAsync();
    }
}

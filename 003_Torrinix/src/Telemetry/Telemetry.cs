/*
 * Tracks nested operations as Application Insights dependency telemetry, keeping the innermost
 * open scope in an AsyncLocal so each async flow has its own chain of parents. Initialize must run
 * first: it picks the telemetry client, creates the cost metrics outside the browser and sends a
 * root dependency at which every chain of parents ends. TrackOperation and TrackRequestMessage
 * open a child of Current, make it Current and return it. Disposing a scope sends its dependency,
 * records elapsed milliseconds and accumulated request charge on account- or vertex-level metrics,
 * and restores the parent. Scopes must be disposed innermost first, and a charge added to a scope
 * also adds up in each of its ancestors.
 */
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Torrinix.Configuration;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Services;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility.Implementation;
using Microsoft.ApplicationInsights.Metrics;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Torrinix.Telemetry;

public static class Telemetry
{
    /// <summary>
    /// Metric names come from the MetricCost member names; RequestChargeMetricId is shared by the
    /// account, actor and vertex request-charge metrics, which differ only in their dimensions.
    /// </summary>
    internal static readonly string ComputeMetricId = MetricCost.Compute.ToString();
    internal static readonly string RequestChargeMetricId = MetricCost.RequestCharge.ToString();

    /// <summary>
    /// Holds the innermost open scope per async flow, so concurrent requests on different flows
    /// keep separate parent chains.
    /// </summary>
    private static readonly AsyncLocal<DisposableDependency> Value = new();
    /// <summary>
    /// The five metric fields stay null in the browser; every method that reads them returns early
    /// when IsBlazorRequest is set.
    /// </summary>
    private static IMetric? accountComputeMetric;
    private static IMetric? accountRequestChargeMertric;
    private static IMetric? requestChargeMertric;

    private static ILogger? logger;
    private static DependencyTelemetry? rootDependencyTelemetry;
    private static TelemetryClient? telemetryClient;
    private static IMetric? vertexComputeMetric;
    private static IMetric? vertexRequestChargeMertric;

    // If running on the client, telemetry is not running on the context of a request, it will be running on the thread.
    internal static bool IsBlazorRequest { get; set; } = false;

    /// <summary>
    /// With no scope open, each read returns a fresh root wrapper around RootDependencyTelemetry
    /// that is not stored, so new operations parent directly on the root dependency.
    /// </summary>
    internal static DisposableDependency Current
    {
        get => Value.Value ?? new DisposableDependency();
        set => Value.Value = value;
    }

    /// <summary>
    /// rootDependencyTelemetry is assigned only in Initialize, so reading Current with no scope
    /// open before Initialize reaches this guard with null.
    /// </summary>
    internal static DependencyTelemetry RootDependencyTelemetry => Guard.Verify.IsNotNull(rootDependencyTelemetry);

    private static ILogger Logger => Guard.Verify.IsNotNull(logger);
    private static TelemetryClient TelemetryClient => Guard.Verify.IsNotNull(telemetryClient);

    /// <summary>
    /// Example: ("Store", "Save", "7", "done") gives "Store. Save. id:7.  done" with a double space
    /// for the empty exception part, and exception "x" gives "Store. Save. id:7. Exception: x.
    /// done".
    /// </summary>
    public static string FormatTrackTraceMessage(
        string className,
        string methodName,
        string id,
        string info,
        string? exceptionMessage = null
    )
    {
        return
            $"{className}. {methodName}. id:{id}. {(string.IsNullOrEmpty(exceptionMessage) ? string.Empty : $"Exception: {exceptionMessage}.")} {info}";
    }

    /// <summary>
    /// Opens a child of Current named after the calling member and typed by T, with a fresh
    /// operation id, the parent's operation id as ParentId and the parent's authenticated user;
    /// actorId, when given, becomes the account id. The returned scope is Current until it is
    /// disposed, which must happen before its parent is disposed.
    /// </summary>
    public static IDependencyTelemetry TrackOperation<T>(
        Guid? actorId = null,
        [CallerMemberName] string operation = ""
    ) where T : ITelemetryType
    {
        var current = Current;
        var activity = new DependencyTelemetry { Name = operation, Type = typeof(T).FullName! };

        activity.Context.Operation.Id = Guid.NewGuid().ToString();
        activity.Context.Operation.ParentId = current.DependencyTelemetry.Context.Operation.Id;
        activity.Context.Operation.Name = $"{activity.Type}.{activity.Name}";
        activity.Context.User.AuthenticatedUserId = current.DependencyTelemetry.Context.User.AuthenticatedUserId;
        activity.Context.User.AccountId = actorId?.ToString();

        // No vertex is passed, so the scope inherits the parent's vertex and its costs go to the
        // vertex metrics when the parent belongs to a vertex request.
        var scope = new DisposableDependency(activity, current);

        Current = scope;

        return scope;
    }

    /// <summary>
    /// Same as the other overload but sets no account id. With trackExecutionContext false the
    /// scope is still made Current here, yet its Dispose neither checks nor resets Current.
    /// </summary>
    public static IDependencyTelemetry TrackOperation<T>(
        bool trackExecutionContext,
        [CallerMemberName] string operation = ""
    ) where T : ITelemetryType
    {
        var current = Current;
        var activity = new DependencyTelemetry { Name = operation, Type = typeof(T).FullName! };

        activity.Context.Operation.Id = Guid.NewGuid().ToString();
        activity.Context.Operation.ParentId = current.DependencyTelemetry.Context.Operation.Id;
        activity.Context.Operation.Name = $"{activity.Type}.{activity.Name}";
        activity.Context.User.AuthenticatedUserId = current.DependencyTelemetry.Context.User.AuthenticatedUserId;

        var scope = new DisposableDependency(activity, current, null, trackExecutionContext);

        Current = scope;

        return scope;
    }

    /// <summary>
    /// Does nothing before Initialize, since telemetryClient is still null.
    /// </summary>
    public static void TrackTrace(string message, TorrinixLogLevel logLevel = TorrinixLogLevel.Information)
    {
        telemetryClient?.TrackTrace(message, logLevel);
    }

    internal static void Flush()
    {
        telemetryClient?.Flush();
    }

    internal static void Initialize(
        TelemetryOptions telemetryOptions,
        ILogger logger,
        IOptionsMonitor<TorrinixLoggerOptions> loggingOptions
    )
    {
        // This flag also makes GetTelemetryClient clear the instrumentation key and makes every
        // metric method return early.
        IsBlazorRequest = OperatingSystem.IsBrowser();
        telemetryClient = GetTelemetryClient(telemetryOptions, logger, loggingOptions);

        if (!IsBlazorRequest)
        {
            // MetricConfiguration takes the series count limit, the per-dimension value limit and
            // a measurement series not restricted to UInt32 values; once a limit is hit TrackValue
            // returns false and the scope methods send a cap warning trace instead.
            var low = new MetricConfiguration(
                1000,
                500,
                new MetricSeriesConfigurationForMeasurement(false));

            var medium = new MetricConfiguration(
                2000,
                500,
                new MetricSeriesConfigurationForMeasurement(false));

            var high = new MetricConfiguration(
                10000,
                500,
                new MetricSeriesConfigurationForMeasurement(false));

            // Account metrics aggregate by user and operation; the actor metric adds an ActorId
            // dimension and the vertex metrics add application id, vertex type and vertex id, and
            // they get the larger series limits.
            accountComputeMetric = telemetryClient.GetMetric(new MetricIdentifier("Torrinix", ComputeMetricId,
                "UserId", "Operation"), low);

            accountRequestChargeMertric = telemetryClient.GetMetric(new MetricIdentifier("Torrinix",
                RequestChargeMetricId,
                "UserId", "Operation"), low);

            requestChargeMertric = telemetryClient.GetMetric(new MetricIdentifier("Torrinix", RequestChargeMetricId,
                "UserId", "Operation", "ActorId"), medium);

            vertexComputeMetric = telemetryClient.GetMetric(
                new MetricIdentifier("Torrinix", ComputeMetricId, "UserId", "ApplicationId", "VertexType", "VertexId",
                    "Operation"), high);

            vertexRequestChargeMertric = telemetryClient.GetMetric(
                new MetricIdentifier("Torrinix", RequestChargeMetricId, "UserId", "ApplicationId", "VertexType",
                    "VertexId", "Operation"),
                high);
        }

        // The root dependency is named after the application, carries the ApplicationId as its
        // user, has no ParentId and is sent right away; root scopes skip sending it again on
        // dispose.
        var activity = new DependencyTelemetry
        {
            Name = telemetryOptions.ApplicationName!, Type = typeof(TelemetryProvider).FullName!
        };

        activity.Context.Operation.Id = Guid.NewGuid().ToString();
        activity.Context.Operation.Name = activity.Name;
        activity.Context.User.AuthenticatedUserId = telemetryOptions.ApplicationId.ToString();

        telemetryClient.TrackDependency(activity);

        rootDependencyTelemetry = activity;
        // Stored last; TrackException and TrackResponse read it through Logger.
        Telemetry.logger = logger;
    }

    /// <summary>
    /// Opens a scope for one incoming request message on a vertex: the request id becomes the
    /// operation id, so the dependency correlates with that message, and the request's user and
    /// actor are recorded. The controller is passed as the vertex, so this scope and descendants
    /// without their own vertex charge the vertex metrics.
    /// </summary>
    internal static IRequestDependencyTelemetry TrackRequestMessage(
        this VertexController controller,
        IRequestMessage request)
    {
        var parent = Current;
        var dependency = new DependencyTelemetry { Name = request.Type, Type = controller.GetType().FullName! };

        dependency.Context.Operation.Id = request.Id.ToString();
        dependency.Context.Operation.ParentId = parent.DependencyTelemetry.Context.Operation.Id;
        dependency.Context.Operation.Name = dependency.Name;
        dependency.Context.User.AuthenticatedUserId = request.UserId.ToString();
        dependency.Context.User.AccountId = request.ActorId.ToString();

        var scope = new DisposableRequestDependency(dependency, parent, controller);

        Current = scope;

        return scope;
    }

    private static TelemetryClient GetTelemetryClient(
        TelemetryOptions options,
        ILogger logger,
        IOptionsMonitor<TorrinixLoggerOptions> loggingOptions
    )
    {
        // Disables the Application Insights SDK debug writer before any client is created.
        TelemetryDebugWriter.IsTracingDisabled = true;

        if (IsBlazorRequest)
        {
            // This writes through to the options object supplied by the caller, so the browser
            // always gets NullTelemetryClient.
            options.InstrumentationKey = string.Empty;
        }

        // An empty or whitespace key selects NullTelemetryClient.
        return string.IsNullOrWhiteSpace(options.InstrumentationKey)
            ? new NullTelemetryClient()
            : new ApplicationInsightsTelemetryClient(options, logger, loggingOptions);
    }

    /// <summary>
    ///     This class model AppInsight dependencies, it provides scoping,
    /// </summary>
    [DebuggerDisplay("{GetDebuggerDisplay(),nq}")]
    internal class DisposableDependency : IDependencyTelemetry
    {
        /// <summary>
        /// trackExecutionContext decides whether Dispose checks and restores Current; vertex
        /// selects the vertex-level metrics over the account-level ones.
        /// </summary>
        private readonly bool trackExecutionContext;
        private readonly VertexController? vertex;
        private bool disposed;
        /// <summary>
        /// Accumulated charge of this scope and, through IncrementRequestCharge, of all its
        /// descendants; it is updated with Interlocked so concurrent children can add to it.
        /// </summary>
        private double requestCharge;
        /// <summary>
        /// Starts when the scope is constructed; Dispose reads it for Duration and the compute
        /// metric.
        /// </summary>
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public DisposableDependency(
            DependencyTelemetry dependencyTelemetry,
            DisposableDependency parent,
            VertexController? vertex = null,
            bool trackExecutionContext = true)
        {
            // Inheriting the parent's vertex lets plain operations opened inside a vertex request
            // be costed against that vertex.
            this.vertex = vertex ?? parent.vertex;
            DependencyTelemetry = dependencyTelemetry;
            Parent = parent;
            this.trackExecutionContext = trackExecutionContext;
            // The start time is taken when the scope opens; the dependency is sent on dispose, once
            // Duration and Success are set.
            dependencyTelemetry.Timestamp = DateTimeOffset.UtcNow;
        }

        /// <summary>
        /// Root wrapper: Parent pointing at itself is how the other members recognise the root. It
        /// leaves trackExecutionContext false and vertex null.
        /// </summary>
        public DisposableDependency()
        {
            DependencyTelemetry = RootDependencyTelemetry;
            Parent = this;
        }

        /// <summary>
        /// Null for scopes opened without an actor, which TrackException checks before adding the
        /// actor property.
        /// </summary>
        public string ActorId => DependencyTelemetry.Context.User.AccountId!;

        public string AuthenticatedUserId => DependencyTelemetry.Context.User.AuthenticatedUserId!;

        public DependencyTelemetry DependencyTelemetry { get; }
        public string Id => DependencyTelemetry.Context.Operation.Id!;
        public string Name => DependencyTelemetry.Name;
        public DisposableDependency Parent { get; private set; }

        public virtual void Dispose()
        {
            // A second Dispose returns here without sending or costing anything again.
            if (disposed)
            {
                return;
            }

            disposed = true;

            stopwatch.Stop();

            // Only a positive total is attached to the dependency, under the same name as the
            // metric id.
            if (requestCharge > 0)
            {
                DependencyTelemetry.Metrics.Add(MetricCost.RequestCharge.ToString(), requestCharge);
            }

            // ElapsedMilliseconds is whole milliseconds, so 2.9 ms of work is reported as 2 ms,
            // both here and in the compute metric.
            DependencyTelemetry.Duration = TimeSpan.FromMilliseconds(stopwatch.ElapsedMilliseconds);

            // The root dependency was already sent by Initialize.
            if (Parent != this)
            {
                TelemetryClient.TrackDependency(DependencyTelemetry);
            }

            // A scope without a vertex costs to the account metrics keyed by user and operation
            // name; with one it costs to the vertex metrics.
            if (vertex is null)
            {
                TrackComputeValue(stopwatch.ElapsedMilliseconds);
                TrackRequestChargeOnDisposing(requestCharge);
            }
            else
            {
                TrackComputeValue(stopwatch.ElapsedMilliseconds, vertex);
                TrackRequestChargeOnDisposing(requestCharge, vertex);
            }

            if (trackExecutionContext)
            {
                // If a child is still Current this throws after the dependency and metrics were
                // already sent and the disposed flag set, leaving Current unchanged.
                Guard.Throw.InvalidOperationException(Current != this,
                    $"The descendant operation '{Current.Name}' has not been disposed.");

                // Reset current to restore call stack.
                Current = Current.Parent;
            }
        }

        /// <summary>
        /// Adds to this scope and then recursively to each ancestor up to the root. For example, a
        /// child charged 3 under a parent charged 2 leaves the parent with 5, and each total is
        /// reported when its scope is disposed. Zero or negative increments are ignored.
        /// </summary>
        public void IncrementRequestCharge(double increment)
        {
            if (increment > 0)
            {
                var oldValue = requestCharge;
                // CompareExchange returns the value it found; if that differs from the snapshot,
                // another thread added in between, so the loop re-reads and retries until its own
                // addition lands.
                while ((oldValue = requestCharge) != Interlocked.CompareExchange(ref requestCharge, oldValue + increment,
                           oldValue))
                {
                }

                if (Parent != this)
                {
                    Parent.IncrementRequestCharge(increment);
                }
            }
        }

        /// <summary>
        /// Logs the exception with its inner chain, marks the dependency failed and sends an
        /// ExceptionTelemetry correlated to this scope; on a disposed scope it still runs after a
        /// warning trace. An explicit logger replaces the one stored by Initialize.
        /// </summary>
        public void TrackException(Exception exception, ILogger? logger = null)
        {
            LogIfDisposed();

            (logger ?? Logger).Log(LogLevel.Error, new EventId(1), this, exception, static (s, e) =>
            {
                // Inner exceptions are rendered depth-first: a "--->" header, the nested chain, an
                // end marker, then this level's stack-trace parts after the first, with a blank
                // line before them when there is more than one part.
                static IEnumerable<string> BuildInnerErrors(DisposableDependency current, Exception? e)
                {
                    if (e!.InnerException != null)
                    {
                        yield return $"---> {e.InnerException.GetType().FullName} :{e.InnerException.Message}";

                        foreach (var innerError in BuildInnerErrors(current, e.InnerException))
                        {
                            /* recursively process the inner exceptions */
                            yield return innerError;
                        }

                        yield return "--- End of inner exception stack trace ---";
                    }

                    var parts = (e.StackTrace ?? string.Empty).Split(Environment.NewLine.ToCharArray());
                    if (parts.Length > 1)
                    {
                        yield return string.Empty;
                    }

                    for (var i = 1; i < parts.Length; ++i)
                    {
                        yield return parts[i];
                    }
                }

                return
                    $"{s.Name}, Id: {s.Id} Faulted with {e?.GetType().FullName}: {e?.Message}{string.Join(Environment.NewLine, BuildInnerErrors(s, e))}";
            });

            // Set before Dispose sends the dependency, so a later TrackResponse on a request scope
            // can still overwrite it.
            DependencyTelemetry.Success = false;

            var exceptionTelemetry = new ExceptionTelemetry(exception);
            exceptionTelemetry.Context.Operation.Id = Id;
            // For a root scope Parent is itself, so ParentId equals its own operation id.
            exceptionTelemetry.Context.Operation.ParentId = Parent.Id;
            exceptionTelemetry.Context.Operation.Name = Name;
            exceptionTelemetry.Context.User.AuthenticatedUserId = AuthenticatedUserId;

            if (!string.IsNullOrEmpty(ActorId))
            {
                exceptionTelemetry.Properties["actor"] = ActorId;
            }

            TelemetryClient.TrackException(exceptionTelemetry);
        }

        /// <summary>
        /// Records one measured charge under the operation name suffixed with "-Actual", on the
        /// actor metric when actorId is given and otherwise on the account metric. Only an accepted
        /// value is added to this scope and its ancestors; on a cap the value is dropped from the
        /// totals and a warning trace is sent. Those totals are recorded again under the plain name
        /// at dispose.
        /// </summary>
        public void TrackRequestCharge(double value, string? actorId = null)
        {
            if (IsBlazorRequest || value == 0)
            {
                return;
            }

            Guard.Throw.ArgumentException(string.IsNullOrEmpty(AuthenticatedUserId), nameof(AuthenticatedUserId));
            Guard.Throw.ArgumentException(string.IsNullOrEmpty(Name), nameof(Name));

            if (string.IsNullOrEmpty(actorId))
            {
                if (Guard.Verify.IsNotNull(accountRequestChargeMertric)
                    .TrackValue(value, AuthenticatedUserId, $"{Name}-Actual"))
                {
                    IncrementRequestCharge(value);
                    return;
                }
            }
            else if (Guard.Verify.IsNotNull(requestChargeMertric)
                         .TrackValue(value, AuthenticatedUserId, $"{Name}-Actual", actorId))
            {
                IncrementRequestCharge(value);
                return;
            }

            var info = FormatTrackTraceMessage(
                nameof(DisposableDependency), nameof(TrackRequestCharge), Id,
                $"Data series or dimension cap was reached for metric {RequestChargeMetricId}. " +
                $"UserId {AuthenticatedUserId}, operation {Name}");

            TelemetryClient.TrackTrace(info, TorrinixLogLevel.Warning);
        }

        /// <summary>
        /// Only warns through a trace; callers carry on with the disposed scope.
        /// </summary>
        protected void LogIfDisposed()
        {
            if (disposed)
            {
                var info = FormatTrackTraceMessage(
                    nameof(DisposableDependency), nameof(LogIfDisposed), Id,
                    $"Accessing a disposed {nameof(DisposableDependency)} Name: {DependencyTelemetry.Name}, Id: {Id}.");

                TelemetryClient.TrackTrace(info, TorrinixLogLevel.Warning);
            }
        }

        private string GetDebuggerDisplay()
        {
            return Name;
        }

        /// <summary>
        /// Records whole elapsed milliseconds on the account compute metric, with the operation
        /// name unchanged.
        /// </summary>
        private void TrackComputeValue(double value)
        {
            if (IsBlazorRequest)
            {
                return;
            }

            Guard.Throw.ArgumentException(string.IsNullOrEmpty(AuthenticatedUserId), nameof(AuthenticatedUserId));
            Guard.Throw.ArgumentException(string.IsNullOrEmpty(Name), nameof(Name));

            if (!Guard.Verify.IsNotNull(accountComputeMetric).TrackValue(value, AuthenticatedUserId,
                    $"{Name}"))
            {
                var info = FormatTrackTraceMessage(
                    nameof(DisposableDependency), nameof(TrackComputeValue), Id,
                    $"Data series or dimension cap was reached for metric {ComputeMetricId}. " +
                    $"UserId {AuthenticatedUserId}, operation {Name}");

                TelemetryClient.TrackTrace(info, TorrinixLogLevel.Warning);
            }
        }

        /// <summary>
        /// Dimension values go in the order user, application id, vertex type, vertex id and
        /// operation name, matching the identifier built in Initialize.
        /// </summary>
        private void TrackComputeValue(double value, VertexController vertex)
        {
            if (IsBlazorRequest)
            {
                return;
            }

            Guard.Throw.ArgumentException(string.IsNullOrEmpty(AuthenticatedUserId), nameof(AuthenticatedUserId));
            Guard.Throw.ArgumentException(string.IsNullOrEmpty(Name), nameof(Name));
            Guard.Throw.ArgumentException(vertex is null, nameof(VertexController));

            if (!Guard.Verify.IsNotNull(vertexComputeMetric).TrackValue(value, AuthenticatedUserId,
                    $"{vertex.Context.TorrinixApplicationId}", vertex.Type, $"{vertex.Id}",
                    $"{Name}"))
            {
                var info = FormatTrackTraceMessage(
                    nameof(DisposableDependency), nameof(TrackComputeValue), Id,
                    $"Data series or dimension cap was reached for metric {ComputeMetricId}. " +
                    $"UserId {AuthenticatedUserId}, operation {Name}, vertex id {vertex.Id}, type {vertex.Type}");

                TelemetryClient.TrackTrace(info, TorrinixLogLevel.Warning);
            }
        }

        /// <summary>
        /// Records a scope's accumulated charge at dispose time; a scope that was never charged has
        /// a zero total and emits nothing.
        /// </summary>
        private void TrackRequestChargeOnDisposing(double value, VertexController vertex)
        {
            if (IsBlazorRequest || value == 0)
            {
                return;
            }

            Guard.Throw.ArgumentException(string.IsNullOrEmpty(AuthenticatedUserId), nameof(AuthenticatedUserId));
            Guard.Throw.ArgumentException(string.IsNullOrEmpty(Name), nameof(Name));
            Guard.Throw.ArgumentException(vertex is null, nameof(VertexController));

            if (Guard.Verify.IsNotNull(vertexRequestChargeMertric).TrackValue(value, AuthenticatedUserId,
                    $"{vertex.Context.TorrinixApplicationId}", vertex.Type, $"{vertex.Id}",
                    $"{Name}"))
            {
                return;
            }

            var info = FormatTrackTraceMessage(
                nameof(DisposableDependency), nameof(TrackRequestCharge), Id,
                $"Data series or dimension cap was reached for metric {RequestChargeMetricId}. " +
                $"UserId {AuthenticatedUserId}, operation {Name}, vertex id {vertex.Id}, type {vertex.Type}");

            TelemetryClient.TrackTrace(info, TorrinixLogLevel.Warning);
        }

        /// <summary>
        /// Account variant keyed by user and the plain operation name, so it shares the series
        /// limit of the metric that TrackRequestCharge feeds with "-Actual" names.
        /// </summary>
        private void TrackRequestChargeOnDisposing(double value)
        {
            if (IsBlazorRequest || value == 0)
            {
                return;
            }

            Guard.Throw.ArgumentException(string.IsNullOrEmpty(AuthenticatedUserId), nameof(AuthenticatedUserId));
            Guard.Throw.ArgumentException(string.IsNullOrEmpty(Name), nameof(Name));

            if (Guard.Verify.IsNotNull(accountRequestChargeMertric)
                .TrackValue(value, AuthenticatedUserId, $"{Name}"))
            {
                return;
            }

            var info = FormatTrackTraceMessage(
                nameof(DisposableDependency), nameof(TrackRequestCharge), Id,
                $"Data series or dimension cap was reached for metric {RequestChargeMetricId}. " +
                $"UserId {AuthenticatedUserId}, operation {Name}");

            TelemetryClient.TrackTrace(info, TorrinixLogLevel.Warning);
        }
    }

    /// <summary>
    /// Scope type returned by TrackRequestMessage; trackExecutionContext is left true, so disposal
    /// checks and restores Current.
    /// </summary>
    private sealed class DisposableRequestDependency : DisposableDependency, IRequestDependencyTelemetry
    {
        internal DisposableRequestDependency(
            DependencyTelemetry dependencyTelemetry,
            DisposableDependency parent,
            VertexController? vertex)
            : base(dependencyTelemetry, parent, vertex)
        {
        }

        /// <summary>
        ///     Tracks existence of the response to the <see cref="IRequestMessage" />.
        /// </summary>
        public void TrackResponse(IResponseMessage response)
        {
            LogIfDisposed();

            // The response id links the dependency to its reply; Properties.Add rejects duplicate
            // keys, so a second TrackResponse on the same scope fails here.
            DependencyTelemetry.Properties.Add("ResponseId", $"{response.Id}");

            if (response.Succeeded())
            {
                Logger.LogOperation(LogLevel.Debug, this, static s => $"{s.Name}, Request Id: {s.Id} succeeded.");

                DependencyTelemetry.Success = true;
            }
            else
            {
                // A null Error yields an empty Error property and a null ErrorMessage.
                DependencyTelemetry.Properties.Add("Error", $"{response.Error?.StatusCode}");
                DependencyTelemetry.Properties.Add("ErrorMessage", response.Error?.ErrorMessage);
                DependencyTelemetry.Success = false;

                Logger.LogOperation(LogLevel.Debug, (DependencyTelemetry, response),
                    static s =>
                        $"{s.Item1.Name}, Request Id: {s.Item1.Id} faulted with error: {s.Item2.Error?.StatusCode}, {s.Item2.Error?.ErrorMessage}.");
            }
        }
    }
}

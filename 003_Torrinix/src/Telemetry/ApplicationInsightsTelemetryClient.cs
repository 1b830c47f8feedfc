/*
 * Sends telemetry to Application Insights behind the project's TelemetryClient abstraction. The
 * constructor builds an SDK configuration and client and reads the initial log level. It then
 * subscribes to logger option changes, so desiredLogLevel can change while the object is live.
 * Trace messages go to Application Insights only in a cloud or mobile context, filtered by
 * desiredLogLevel; in any other context they go to the injected ILogger. Metrics are wrapped so
 * callers only see IMetric, and dependency tracking can be switched off through options.
 */
using System;
using System.Runtime.CompilerServices;
using Torrinix.Configuration;
using Torrinix.Environments;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.Metrics;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Torrinix.Telemetry;

internal sealed class ApplicationInsightsTelemetryClient : TelemetryClient
{
    private readonly TelemetryConfiguration configuration;
    /// <summary>
    /// Copied once from options at construction. Later option changes do not affect it.
    /// </summary>
    private readonly bool disableTrackDependencies;
    /// <summary>
    /// Together with isMobileContext, this decides in TrackTrace whether traces go to Application
    /// Insights or to the local ILogger.
    /// </summary>
    private readonly bool isCloudContext;
    private readonly bool isMobileContext;
    private readonly IDisposable listener;
    private readonly ILogger logger;
    private readonly global::Microsoft.ApplicationInsights.TelemetryClient telemetryClient;
    /// <summary>
    /// Not readonly, because the OnChange callback rewrites it after construction.
    /// </summary>
    private TorrinixLogLevel desiredLogLevel;

    public ApplicationInsightsTelemetryClient(TelemetryOptions options, ILogger logger, IOptionsMonitor<TorrinixLoggerOptions> loggingOptions)
    {
        configuration = new TelemetryConfiguration();
        // The connection string is built from the instrumentation key alone.
        configuration.ConnectionString = $"InstrumentationKey={options.InstrumentationKey}";
        configuration.TelemetryInitializers.Add(new OperationCorrelationTelemetryInitializer());
        // Runs on every telemetry item and stamps ApplicationName as the cloud role name and
        // ApplicationInstance as the role instance.
        configuration.TelemetryInitializers.Add(new ServiceNameInitializer(options.ApplicationName, options.ApplicationInstance));
        disableTrackDependencies = options.IsDependencyTrackingDisabled;

        telemetryClient = new global::Microsoft.ApplicationInsights.TelemetryClient(configuration);

        this.logger = logger;

        // Reads the starting level before subscribing to changes, so TrackTrace has a level even
        // if OnChange never fires.
        GetLogLevel(loggingOptions.CurrentValue);
        isCloudContext = CurrentEnvironment.IsCloudHost();
        
        isMobileContext = options.IsMobileContext;

        // Registered last. logger, isCloudContext and isMobileContext are already set, and the
        // callback's own TrackTrace call depends on them. The warning it logs is itself subject to
        // the newly read level: for example, a level of Error drops it in cloud context.
        listener = loggingOptions.OnChange((Action<TorrinixLoggerOptions>)(a =>
        {
            GetLogLevel(a);
            TrackTrace($"{nameof(ApplicationInsightsTelemetryClient)}: OnChange triggered, updated logLevel - {desiredLogLevel}", TorrinixLogLevel.Warning);
        }));
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override void Flush()
    {
        telemetryClient.Flush();
    }
    
    /// <summary>
    /// A new wrapper is created on every call around the SDK metric for this identifier and
    /// configuration.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override IMetric GetMetric(MetricIdentifier metricIdentifier, MetricConfiguration configuration)
    {
        return new MetricWrapper(telemetryClient.GetMetric(metricIdentifier, configuration));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override void TrackDependency(DependencyTelemetry telemetry)
    {
        // When dependency tracking is disabled by options, the telemetry is dropped without
        // reaching the SDK.
        if (disableTrackDependencies)
        {
            return;
        }

        telemetryClient.TrackDependency(telemetry);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override void TrackException(ExceptionTelemetry telemetry)
    {
        telemetryClient.TrackException(telemetry);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override void TrackTrace(string message, TorrinixLogLevel logLevel)
    {
        // Outside cloud and mobile contexts, the message bypasses Application Insights and
        // desiredLogLevel entirely.
        if (isCloudContext || isMobileContext)
        {
            // Sends a message only if its level is at or above desiredLogLevel. Example: with
            // desiredLogLevel Warning, an Information message is dropped, while an Error message
            // is sent as SeverityLevel.Error. Trace sends everything.
            switch (desiredLogLevel)
            {
                case TorrinixLogLevel.Trace:
                    telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel());
                    break;
                case TorrinixLogLevel.Debug:
                    switch (logLevel)
                    {
                        case TorrinixLogLevel.Debug:
                        case TorrinixLogLevel.Information:
                        case TorrinixLogLevel.Warning:
                        case TorrinixLogLevel.Error:
                        case TorrinixLogLevel.Critical:
                            telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel());
                            break;
                    }

                    break;
                case TorrinixLogLevel.Information:
                    switch (logLevel)
                    {
                        case TorrinixLogLevel.Information:
                        case TorrinixLogLevel.Warning:
                        case TorrinixLogLevel.Error:
                        case TorrinixLogLevel.Critical:
                            telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel());
                            break;
                    }

                    break;
                case TorrinixLogLevel.Warning:
                    switch (logLevel)
                    {
                        case TorrinixLogLevel.Warning:
                        case TorrinixLogLevel.Error:
                        case TorrinixLogLevel.Critical:
                            telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel());
                            break;
                    }

                    break;
                case TorrinixLogLevel.Error:
                    if (logLevel == TorrinixLogLevel.Error || logLevel == TorrinixLogLevel.Critical)
                    {
                        telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel());
                    }

                    break;
                case TorrinixLogLevel.Critical:
                    if (logLevel == TorrinixLogLevel.Critical)
                    {
                        telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel());
                    }

                    break;
                // Any desiredLogLevel outside the six handled members sends every message.
                // Enum.TryParse also accepts numeric strings that name no member, which land here.
                default:
                    telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel());
                    break;
            }
        }
        else
        {
            // The cast maps by underlying numeric value onto LogLevel. The message is wrapped in a
            // lambda, so it is only produced when LogOperation evaluates it.
            logger.LogOperation((LogLevel)logLevel, () => message, nameof(TrackTrace));
        }
    }
    
    private void GetLogLevel(TorrinixLoggerOptions options)
    {
        // Parsing ignores case, so "warning" and "Warning" both match. A null or unparsable value
        // falls back to Error, which keeps only Error and Critical traces.
        if (!Enum.TryParse(options.LogLevel, ignoreCase: true, out desiredLogLevel))
        {
            desiredLogLevel = TorrinixLogLevel.Error;
        }
    }

    /// <summary>
    /// Adapts the SDK Metric to IMetric. Each overload forwards the value and its dimension values
    /// unchanged.
    /// </summary>
    private class MetricWrapper : IMetric
    {
        private readonly Metric metric;

        public MetricWrapper(Metric metric)
        {
            this.metric = metric;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TrackValue(double metricValue)
        {
            metric.TrackValue(metricValue);
        }

        /// <summary>
        /// Returns the SDK's result for whether the value was tracked under these dimension values.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool TrackValue(double metricValue, string dimension1Value, string dimension2Value)
        {
            return metric.TrackValue(metricValue, dimension1Value: dimension1Value, dimension2Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool TrackValue(double metricValue, string dimension1Value, string dimension2Value, string dimension3Value)
        {
            return metric.TrackValue(metricValue, dimension1Value: dimension1Value, dimension2Value: dimension2Value, dimension3Value: dimension3Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool TrackValue(double metricValue, string dimension1Value, string dimension2Value, string dimension3Value, string dimension4Value, string dimension5Value)
        {
            return metric.TrackValue(metricValue, dimension1Value: dimension1Value, dimension2Value: dimension2Value, dimension3Value: dimension3Value, dimension4Value: dimension4Value, dimension5Value: dimension5Value);
        }
    }

    /// <summary>
    /// Both values pass through Guard.Verify.IsNotEmptyOrNull before they are stored, so the client
    /// is built with whatever that check yields.
    /// </summary>
    private class ServiceNameInitializer : ITelemetryInitializer
    {
        private readonly string roleInstance;
        private readonly string roleName;

        public ServiceNameInitializer(string roleName, string roleInstance)
        {
            this.roleName = Guard.Verify.IsNotEmptyOrNull(roleName);
            this.roleInstance = Guard.Verify.IsNotEmptyOrNull(roleInstance);
        }

        public void Initialize(global::Microsoft.ApplicationInsights.Channel.ITelemetry telemetry)
        {
            telemetry.Context.Cloud.RoleName = roleName;
            telemetry.Context.Cloud.RoleInstance = roleInstance;
        }
    }
}

internal static class TorrinixLogLevelExtension
{
    /// <summary>
    /// Maps Information through Critical one to one. Trace, Debug and any other value become
    /// SeverityLevel.Verbose, so Debug(1) and Trace(0) both arrive as Verbose.
    /// </summary>
    public static SeverityLevel ToSeverityLevel( this TorrinixLogLevel logLevel)
    {
        return logLevel switch 
        {
            TorrinixLogLevel.Information => SeverityLevel.Information,
            TorrinixLogLevel.Warning => SeverityLevel.Warning,
            TorrinixLogLevel.Error => SeverityLevel.Error,
            TorrinixLogLevel.Critical => SeverityLevel.Critical,
            _ => SeverityLevel.Verbose
        };
    }
}

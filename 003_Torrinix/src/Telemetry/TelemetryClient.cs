/*
 * Abstract sink behind the static Telemetry class; GetTelemetryClient picks NullTelemetryClient or
 * ApplicationInsightsTelemetryClient, and dependencies, exceptions, traces, metric lookups and
 * flushes all go through it.
 */
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Metrics;

namespace Torrinix.Telemetry;

internal abstract class TelemetryClient
{
    public abstract void Flush();

    public abstract IMetric GetMetric(MetricIdentifier metricIdentifier,
        MetricConfiguration configuration);

    public abstract void TrackDependency(DependencyTelemetry telemetry);

    public abstract void TrackException(ExceptionTelemetry telemetry);

    public abstract void TrackTrace(string message, TorrinixLogLevel logLevel);
}

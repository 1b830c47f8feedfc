/*
 * Implements TelemetryClient with no effect: every tracking call and Flush returns without doing
 * anything. GetMetric returns a metric that also ignores values. The dimensioned TrackValue
 * overloads report true, so callers that check the result behave as if the value had been
 * recorded.
 */
using System.Runtime.CompilerServices;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Metrics;

namespace Torrinix.Telemetry;

internal sealed class NullTelemetryClient : TelemetryClient
{
    public override void Flush() {}
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override IMetric GetMetric(MetricIdentifier metricIdentifier, MetricConfiguration configuration)
    {
        return new NullMetric(metricIdentifier);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override void TrackDependency(DependencyTelemetry telemetry) {}
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override void TrackException(ExceptionTelemetry telemetry) {}
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override void TrackTrace(string message, TorrinixLogLevel logLevel) {}

    /// <summary>
    /// Keeps the identifier it was created with. Each TrackValue overload discards its arguments.
    /// </summary>
    private class NullMetric(MetricIdentifier metricIdentifier) : IMetric
    {
        private readonly MetricIdentifier metricIdentifier = metricIdentifier;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TrackValue(double metricValue)
        {
        }

        /// <summary>
        /// Always returns true, whatever the value and dimensions, so no caller sees a tracking
        /// failure; the same holds for the three- and five-dimension overloads below.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool TrackValue(double metricValue, string dimension1Value, string dimension2Value)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool TrackValue(double metricValue, string dimension1Value, string dimension2Value, string dimension3Value)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool TrackValue(double metricValue, string dimension1Value, string dimension2Value, string dimension3Value, string dimension4Value, string dimension5Value)
        {
            return true;
        }
    }
}

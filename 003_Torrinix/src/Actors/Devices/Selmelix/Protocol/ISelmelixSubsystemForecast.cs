/*
 * Forecast envelope: UTC start and end as longs, an interval and a step size, and a list of
 * ISelmelixSubsystemForecastData rows.
 */
using System;
using System.Collections.Generic;
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Common.TimeSeries;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface ISelmelixSubsystemForecast : IGraphSerializable
{
    long StartDateUtc { get; }
    long EndDateUtc { get; }
    TimeSeriesInterval Interval { get; }
    TimeSpan StepSize { get; }
    IReadOnlyList<ISelmelixSubsystemForecastData> Forecast { get; }
    /// <summary>
    /// Unlike the other getter-only members, this one can also be assigned during object
    /// initialization.
    /// </summary>
    long? Timestamp { get; init; }
}

using Torrinix.Graph;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Torrinix.Common.TimeSeries;

/// <summary>
/// Represents a time series.
/// </summary>
/// <typeparam name="TDataPoint">The type of the data point to be stored.</typeparam>
public interface ITimeSeries<out TDataPoint> :
	IEnumerable<TDataPoint>
	where TDataPoint : IDataPoint
{
	/// <summary>
	/// The end date of the time series, inclusive.
	/// </summary>
	DateTimeOffset EndDate { get; }

	/// <summary>
	/// Gets the time interval of the time series.
	/// </summary>
	TimeSeriesInterval Interval { get; }

	/// <summary>
	/// The start date of the time series, inclusive.
	/// </summary>
	DateTimeOffset StartDate { get; }

	/// <summary>
	/// Gets the step-size of the time series. This value is calculated based on <see cref="TimeSeriesInterval"/>,
	/// from the start date supplied.
	/// </summary>
	TimeSpan StepSize { get; }
}

/// <summary>
/// Indicates the status of on/off value.
/// </summary>
public enum OnOffStatus
{
	/// <summary>
	/// Indicates an off status.
	/// </summary>
	Off,

	/// <summary>
	/// Indicates an on status.
	/// </summary>
	On
}

/// <summary>
/// Indicates the interval between each consecutive data point of a time series.
/// </summary>
public enum TimeSeriesInterval
{
	/// <summary>
	/// A tick, i.e. 100 nanoseconds.
	/// </summary>
	Tick,

	/// <summary>
	/// An interval of one second.
	/// </summary>
	Second,

	/// <summary>
	/// An interval of one minute.
	/// </summary>
	Minute,

	/// <summary>
	/// An interval of one hour.
	/// </summary>
	Hour
}

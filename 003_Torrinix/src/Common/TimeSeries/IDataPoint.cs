using Torrinix.Graph;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json.Serialization;

namespace Torrinix.Common.TimeSeries;

/// <summary>
/// Specifies the signature of a delegate that returns a <see cref="IDataPoint"/> from a timestamp.
/// </summary>
/// <typeparam name="TDataPoint">A type that implements <see cref="IDataPoint"/> and has a default constructor.</typeparam>
/// <param name="timestamp">The timestamp to use to allocate the value.</param>
/// <returns>A <typeparamref name="TDataPoint"/> containing the timestamp and an empty value.</returns>
public delegate TDataPoint DataPointAllocator<out TDataPoint>(DateTimeOffset timestamp)
	where TDataPoint : IDataPoint;

/// <summary>
/// Represents a data point quality code, as defined by the ISO/NP 19156 -- Observational Quality Measures standard.
/// </summary>
[Flags]
public enum DataPointQuality : ushort
{
	/// <summary>
	/// The data value passes acceptance criteria
	/// </summary>
	Valid = 0,

	/// <summary>
	/// The point represents a period of data availability for which some of the data is missing
	/// </summary>
	Incomplete = 0b00000001,

	/// <summary>
	/// The data value is queried as being questionable based on one or more quality tests 
	/// </summary>
	Questionable = 0b00000010,

	/// <summary>
	/// The data value exceeds an appropriate physical, statistical, or temporal maximum/minimum.
	/// </summary>
	OutOfBounds = 0b00000100,

	/// <summary>
	/// The data value has been estimated using calculations, data from nearby stations, or other information
	/// </summary>
	Estimated = 0b00001000,

	/// <summary>
	/// An error was identified on data and a value was assigned
	/// </summary>
	Corrected = 0b00010000,

	/// <summary>
	/// The data value is subject to post-processing analysis and validation
	/// </summary>
	Raw = 0b0000000100000000,

	/// <summary>
	/// The data value has been checked by automated means to ensure the data is within the expected range <i>Validated</i>
	/// </summary>
	Validated = 0b0000001000000000,

	/// <summary>
	/// The data value has been checked by knowledgeable staff or software agent in addition to automated processing <i>ManuallyValidated</i>
	/// </summary>
	ManuallyValidated = 0b0000010000000000,

	/// <summary>
	/// The data value is in a final form, available for general or public use <i>Published</i>
	/// </summary>
	Published = 0b0000100000000000,

	/// <summary>
	/// The data value was obtained from a source external to the organization. <i>Acquired</i>
	/// </summary>
	Acquired = 0b0001000000000000,

	/// <summary>
	/// The final data value was obtained via automated processing that involves a numerical formula applied to one or more other data points from the same observation series. <i>Calculated</i>
	/// </summary>
	Calculated = 0b0010000000000000,

	/// <summary>
	/// The value was obtained using a procedure that requires the involvement of a knowledgeable staff or software agent. <i>Manual</i>
	/// </summary>
	Manual = 0b0100000000000000
}

/// <summary>
/// Represents a data point in a <see cref="ITimeSeries{TDataPoint}"/>.
/// </summary>
public interface IDataPoint : IGraphSerializable
{
	/// <summary>
	/// Gets the content of the data point. This property must not be null,
	/// even if the time series for this data point does not represent regular intervals.
	/// </summary>
	string Id { get; }

	/// <summary>
	/// Gets the partition key of the data point.
	/// </summary>
	[JsonPropertyName("pk")]
	string PartitionKey { get; }

	/// <summary>
	/// Gets the quality of the data value, as defined by the ISO/NP 19156 -- Observational Quality Measures standard.
	/// </summary>
	DataPointQuality? Quality { get; }

	/// <summary>
	/// Gets the date and time of the data point, represented as the number of milliseconds since January 1, 1970.
	/// </summary>
	[JsonPropertyName("_p")]
	ulong UnixDateTime { get; }
}

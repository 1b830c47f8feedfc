using Torrinix.Actors.Weather;
using Torrinix.Graph;
using System.Collections;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an implementation of the IEEE 2030.5 SelmelixWeatherForecastResponse type.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixWeatherForecastResponse")]
public sealed partial record SelmelixWeatherForecastResponse : ISelmelixWeatherForecastResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixWeatherForecastResponse"/> type.
    /// </summary>
    /// <param name="status">The <see cref="WeatherForecastResponseStatus" /> indicating the process status of a submitted weather forecast.</param>
    /// <param name="points">The collection of <see cref="IWeatherForecastPoint"/> instances associated with this response.</param>
    public SelmelixWeatherForecastResponse(WeatherForecastResponseStatus status,
                                        IEnumerable<IWeatherForecastPoint>? points = null)
    {
        // The points are copied into an immutable array, so later changes to the caller's sequence
        // do not affect this record. Passing null leaves Points null rather than empty.
        Points = points?.ToImmutableArray();
        Status = status;
    }

    /// <summary>
    /// The collection of <see cref="IWeatherForecastPoint"/> instances associated with this response.
    /// </summary>
    [JsonPropertyName("points")]
    [XmlElement("points")]
    public IReadOnlyList<IWeatherForecastPoint>? Points { get; init; }

    /// <summary>
    /// The <see cref="WeatherForecastResponseStatus" /> indicating the process status of a submitted weather forecast.
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public WeatherForecastResponseStatus Status { get; init; }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns><c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.</returns>
    public bool Equals(SelmelixWeatherForecastResponse? other)
    {
        if (other is not null)
        {
            (WeatherForecastResponseStatus status, IReadOnlyList<IWeatherForecastPoint>? points) = (other.Status, other.Points);
            // Status is compared first. Only when the statuses match are the points compared as
            // ordered sequences, so the same points in a different order are not equal.
            if (StructuralComparisons.StructuralEqualityComparer.Equals(Status, status))
                return Points.AreSequenceEqual(points);
        }
        // Null, or a mismatched status, is never equal.
        return false;
    }

    /// <summary>
    /// Serves as the default hash function.
    /// </summary>
    /// <returns>A hash code for the current object.</returns>
    public override int GetHashCode()
    {
        (WeatherForecastResponseStatus status, IReadOnlyList<IWeatherForecastPoint>? points) = (Status, Points);
        // This hash is the status hash plus a hash over the point sequence, which keeps it
        // consistent with Equals. Records with equal status and equal points in the same order
        // therefore hash the same.
        return StructuralComparisons.StructuralEqualityComparer.GetHashCode((status)) + points.GetSequentalHashCode();
    }
}

using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a time interval for a specific energy Rate, including the range of days, hours, date boundaries, and
/// associated rate information.
/// </summary>
/// <remarks>This interface is used to define pricing intervals for energy consumption or generation, supporting
/// flexible scheduling and detailed rate definitions. Implementations should provide all relevant properties to accurately
/// describe the interval for use in billing, tariff evaluation, or energy management systems. All properties are read-only.</remarks>
public interface IRateComponentInterval : IGraphSerializable
{
    /// <summary>
    /// Gets the collection of days represented by the current instance.
    /// </summary>
    IReadOnlyList<int> Days { get; }

    /// <summary>
    /// Gets the start date and time for the interval, expressed in ISO 8601 format.
    /// </summary>
    /// <remarks>The value is typically used to define the inclusive starting point of a time interval when
    /// working with date and time ranges. If set to null, the start of the range is considered unbounded or may be
    /// interpreted as the earliest available value by consuming code.</remarks>
    string? FromDate { get; }

    /// <summary>
    /// Gets the collection of hours associated with the current context.
    /// </summary>
    IReadOnlyList<string> Hours { get; }

    /// <summary>
    /// Gets the collection of rate components that make up this rate definition.
    /// </summary>
    IReadOnlyList<IEnergyTariffRate> Rates { get; }

    /// <summary>
    /// Gets the end date and time for the time span, expressed in ISO 8601 format.
    /// </summary>
    /// <remarks>The value is typically used to define the exclusive upper bound of a date and time range. If
    /// set to null, the time span is assumed to be unbounded or extending to the maximum representable date.</remarks>
    string? ToDate { get; }
}

/*
 * Describes a time-series query as column names, start and end instants and a TimeSeriesInterval,
 * and converts it to and from JSON and XML. The public constructor freezes the column list into an
 * immutable array. The internal JSON and XML constructors read the four fields by name, and ToJson
 * and WriteXmlElementsAsync write them back as columns, endDate, interval, startDate. Equality and
 * hashing are hand-written, combining the three scalar fields with Columns through
 * AreSequenceEqual and GetSequentalHashCode.
 */
using System.Collections.Immutable;
using Torrinix.Common.TimeSeries;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Text.Json.JsonElementExtensions;


namespace Torrinix.Actors.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(TimeSeriesRequest))]
public sealed record TimeSeriesRequest : ITimeSeriesRequest, IGraphSerializable, IEquatable<TimeSeriesRequest>
{
    #region Properties

    [JsonPropertyName("columns"), XmlElement("columns")]
    public IReadOnlyList<string> Columns { get; init; }

    [JsonPropertyName("endDate"), XmlElement("endDate")]
    public DateTimeOffset EndDate { get; init; }

    [JsonPropertyName("interval"), XmlElement("interval")]
    public TimeSeriesInterval Interval { get; init; }

    [JsonPropertyName("startDate"), XmlElement("startDate")]
    public DateTimeOffset StartDate { get; init; }

    #endregion Properties

    #region Creator

    /// <exception cref="ArgumentNullException"><paramref name="columns"/> is <see langword="null" />.</exception>
    public TimeSeriesRequest(IEnumerable<string> columns, DateTimeOffset endDate,
        TimeSeriesInterval interval, DateTimeOffset startDate)
    {
        // Copying into an immutable array detaches the request from the caller's enumerable, so
        // later changes to that source do not show in Columns; a lazy sequence is enumerated once
        // here.
        Columns = columns.ToImmutableArray();
        EndDate = endDate;
        Interval = interval;
        StartDate = startDate;
    }

    #endregion Creator

    #region Json Converters

    internal TimeSeriesRequest(JsonElement json)
    {
        Columns = json.GetStringArray("columns");
        EndDate = json.GetDateTimeOffset("endDate");
        Interval = json.GetTimeSeriesInterval("interval");
        StartDate = json.GetDateTimeOffset("startDate");
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes bare properties with no start or end object, so the caller must already have
        // opened the enclosing JSON object.
        writer.WriteStringArray("columns", Columns);
        writer.WriteDateTimeOffset("endDate", EndDate);
        writer.WriteEnum("interval", Interval);
        writer.WriteDateTimeOffset("startDate", StartDate);
    }

    #endregion Json Converters

    #region Xml Converters

    internal TimeSeriesRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Columns = xmlElement.GetStringArrayFromElement("columns", defaultPrefix, nsmgr);
        EndDate = xmlElement.GetDateTimeOffsetFromElement("endDate", defaultPrefix, nsmgr);
        // Like its sibling fields, the interval is looked up with the default prefix, so it
        // resolves the same way as columns, endDate and startDate.
        Interval = xmlElement.GetTimeSeriesIntervalFromElement("interval", defaultPrefix, nsmgr);
        StartDate = xmlElement.GetDateTimeOffsetFromElement("startDate", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(TimeSeriesRequest), "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes must precede child content in XmlWriter; this type has none, so the call
        // completes at once.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <summary>
    /// Returns an already-completed ValueTask, so the call allocates nothing.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringArrayToElementAsync("columns", null, null, Columns).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("endDate", null, null, EndDate).ConfigureAwait(false);
        await writer.WriteEnumToElementAsync("interval", null, null, Interval).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("startDate", null, null, StartDate).ConfigureAwait(false);
    }

    #endregion Xml Converters

    #region Printable

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(GetType().Name);
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, rather
        // than overflowing while printing.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Columns = ");
        builder.Append(Columns);
        builder.Append(", EndDate = ");
        builder.Append(EndDate.ToString());
        builder.Append(", Interval = ");
        builder.Append(Interval.ToString());
        builder.Append(", StartDate = ");
        builder.Append(StartDate.ToString());
        // Always true, so ToString inserts a space before the closing brace, giving
        // "TimeSeriesRequest { Columns = ..., EndDate = ..., Interval = ..., StartDate = ... }".
        return true;
    }

    #endregion Printable

    #region Equatable

    /// <summary>
    /// Equality compares EndDate, Interval and StartDate as one tuple and Columns through
    /// AreSequenceEqual. The hash adds the tuple hash to GetSequentalHashCode, and the sum wraps on
    /// overflow in the default unchecked context. Because Equals(TimeSeriesRequest) is
    /// user-defined, the compiler-generated Equals(object) and == route through it.
    /// </summary>
    private Type EqualityContract => typeof(TimeSeriesRequest);

    /// <inheritdoc />
    public bool Equals(TimeSeriesRequest? other) =>
        other is not null
        && (EndDate, Interval, StartDate).Equals((other.EndDate, other.Interval, other.StartDate))
        && Columns.AreSequenceEqual(other.Columns);

    /// <inheritdoc />
    public override int GetHashCode() =>
        (EndDate, Interval, StartDate).GetHashCode() + Columns.GetSequentalHashCode();

    #endregion Equatable
}

/*
 * Holds one immutable subsystem forecast: start and end times as long values, a step size, an
 * interval, an optional timestamp and a list of forecast data entries. It can be built from
 * values, from a JSON element or from an XML element, and written back as JSON properties or as an
 * XML element in the "urn:ieee:std:2030.5:ns" namespace. Reading and writing use the same property
 * names in both formats. Equality and hashing are written by hand so that the forecast list is
 * compared by its content.
 */
using Torrinix.Common.TimeSeries;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

namespace Torrinix.Actors.Devices.Selmelix.Protocol
{
    /// <summary>
    /// The XmlType name and namespace match the element that ToXmlAsync opens.
    /// </summary>
    [XmlType("SelmelixSubsystemForecast", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixSubsystemForecast
        : ISelmelixSubsystemForecast
         , IGraphSerializable
         , IXmlSerialize
         , IJsonSerialize
    {
        [JsonPropertyName("endDateUtc")]
        [XmlElement("endDateUtc")]
        public long EndDateUtc { get; init; }
        [JsonPropertyName("forecast")]
        [XmlElement("forecast")]
        public IReadOnlyList<ISelmelixSubsystemForecastData> Forecast { get; init; }
        [JsonPropertyName("interval")]
        [XmlElement("interval")]
        public TimeSeriesInterval Interval { get; init; }
        [JsonPropertyName("startDateUtc")]
        [XmlElement("startDateUtc")]
        public long StartDateUtc { get; init; }
        [JsonPropertyName("stepSize")]
        [XmlElement("stepSize")]
        public TimeSpan StepSize { get; init; }
        [JsonPropertyName("timestamp")]
        [XmlElement("timestamp")]
        public long? Timestamp { get; init; }

        public SelmelixSubsystemForecast(
            long endDateUtc,
            IEnumerable<ISelmelixSubsystemForecastData> forecast,
            TimeSeriesInterval interval,
            long startDateUtc,
            TimeSpan stepSize,
            long? timestamp = default)
        {
            EndDateUtc = endDateUtc;
            // Enumerates the caller's sequence once into an immutable array, so later changes to
            // that source do not reach this record.
            Forecast = forecast.ToImmutableArray();
            Interval = interval;
            StartDateUtc = startDateUtc;
            StepSize = stepSize;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Reads every required property with a non-Try getter and only the timestamp with a Try
        /// getter, so an absent timestamp leaves Timestamp null.
        /// </summary>
        internal SelmelixSubsystemForecast(JsonElement json)
        {
            // REQUIRED

            EndDateUtc =
                json.GetInt64("endDateUtc");
            // The list is stored as the reader returns it, without the immutable copy that the
            // public constructor makes.
            Forecast =
                json.GetSelmelixSubsystemForecastDataArray("forecast");
            Interval =
                json.GetTimeSeriesInterval("interval");
            StartDateUtc =
                json.GetInt64("startDateUtc");
            StepSize =
                json.GetTimeSpan("stepSize");

            // OPTIONAL

            Timestamp =
                json.TryGetInt64("timestamp");
        }

        /// <summary>
        /// Required fields use the caller's prefix, and forecast and interval are looked up with
        /// the same prefix, so those two children are resolved like their siblings.
        /// </summary>
        internal SelmelixSubsystemForecast(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // REQUIRED

            EndDateUtc =
                xmlElement.GetInt64FromElement("endDateUtc", defaultPrefix, nsmgr);
            Forecast =
                xmlElement.GetSelmelixSubsystemForecastDataArrayFromElement("forecast", defaultPrefix, nsmgr);
            Interval =
                xmlElement.GetTimeSeriesIntervalFromElement("interval", defaultPrefix, nsmgr);
            StartDateUtc =
                xmlElement.GetInt64FromElement("startDateUtc", defaultPrefix, nsmgr);
            StepSize =
                xmlElement.GetTimeSpanFromElement("stepSize", defaultPrefix, nsmgr);

            // OPTIONAL

            Timestamp =
                xmlElement.TryGetInt64FromElement("timestamp", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the properties, with no WriteStartObject or WriteEndObject, so the caller
        /// must open and close the enclosing JSON object around this call.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteInt64("endDateUtc", EndDateUtc);
            writer.WriteObjectArray("forecast", Forecast);
            writer.WriteEnum("interval", Interval);
            writer.WriteInt64("startDateUtc", StartDateUtc);
            writer.WriteTimeSpan("stepSize", StepSize);
            // The timestamp is nullable, so it goes through SafeWriteInt64, the only writer here
            // that receives a nullable value.
            writer.SafeWriteInt64("timestamp", Timestamp);
        }

        /// <summary>
        /// The order of steps matters: the start element must be open before attributes are
        /// written, and attributes must come before child elements, because XmlWriter cannot add
        /// attributes once element content has begun.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixSubsystemForecast", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer)
                .ConfigureAwait(false);

            await WriteXmlElementsAsync(writer)
                .ConfigureAwait(false);

            await writer.WriteEndElementAsync()
                .ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // The record has no XML attributes, so this step finishes at once without writing
            // anything.
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Children are written in the same order and under the same names that the XML
            // constructor reads, with null passed for the prefix and namespace arguments.
            await writer.WriteInt64ToElementAsync("endDateUtc", null, null, EndDateUtc)
                        .ConfigureAwait(false);
            await writer.WriteObjectArrayToElementAsync("forecast", null, null, Forecast)
                        .ConfigureAwait(false);
            await writer.WriteEnumToElementAsync("interval", null, null, Interval)
                        .ConfigureAwait(false);
            await writer.WriteInt64ToElementAsync("startDateUtc", null, null, StartDateUtc)
                        .ConfigureAwait(false);
            await writer.WriteTimeSpanToElementAsync("stepSize", null, null, StepSize)
                        .ConfigureAwait(false);
            await writer.SafeWriteInt64ToElementAsync("timestamp", null, null, Timestamp)
                        .ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces the record's generated equality. The scalar fields are put into a tuple and
        /// compared structurally, and Forecast is compared entry by entry with AreSequenceEqual, so
        /// two records with different list instances but equal entries are equal.
        /// </summary>
        public bool Equals(SelmelixSubsystemForecast? other)
        {
            if (other is null)
                return false;

            return ((IStructuralEquatable)(EndDateUtc, Interval, StartDateUtc, StepSize, Timestamp))
                       .Equals((other.EndDateUtc, other.Interval, other.StartDateUtc, other.StepSize, other.Timestamp),
                               StructuralComparisons.StructuralEqualityComparer)
                   && Forecast.AreSequenceEqual(other.Forecast, null);
        }

        /// <summary>
        /// Adds the tuple hash to the sequence hash of Forecast so that equal records hash alike;
        /// any field added to Equals must also be added here to keep that rule.
        /// </summary>
        public override int GetHashCode() =>
            ((IStructuralEquatable)(EndDateUtc, Interval, StartDateUtc, StepSize, Timestamp))
                .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + Forecast.GetSequentalHashCode();
    }
}

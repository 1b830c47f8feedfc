/*
 * Models one timestamped set of telemetry sampled values and converts it to and from JSON and XML
 * in the IEEE 2030.5 namespace. Building it from code snapshots the given values into an immutable
 * array. The JSON and XML constructors instead read "timestamp" and "sampledValue" by name from an
 * element. Writing emits "sampledValue" first and "timestamp" second in both formats. Equality,
 * hashing and printing are written by hand in record form, comparing the timestamp by value and
 * the samples with a sequence helper. The two static classes are extension-method entry points;
 * the XML ones supply the "ns" prefix and a matching namespace manager when the caller passes
 * none.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using System;
using Torrinix.Text.Json;
using System.IO;
using System.Text.Json;
using System.Linq;
using System.Collections;
using System.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP {
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "MeterValueType")]
    public sealed record MeterValueType : IMeterValueType, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<MeterValueType> {
        /// <summary>
        /// Holds whatever list the constructor produced: an immutable array from the public
        /// constructor, or the list returned by the JSON or XML reader.
        /// </summary>
        private readonly IReadOnlyList<ITelemetrySampledValue> _sampledValues;
        private readonly DateTimeOffset _dateTime;

        private Type EqualityContract => typeof(MeterValueType);

        /// <summary>
        /// ToImmutableArray copies the sequence once, so later changes to the caller's collection
        /// do not show through SampledValues. Passing null throws ArgumentNullException.
        /// </summary>
        public MeterValueType(DateTimeOffset dateTime, IEnumerable<ITelemetrySampledValue> sampledValues) {
            SampledValues = sampledValues.ToImmutableArray();
            DateTime = dateTime;
        }

        internal MeterValueType(JsonElement json) {
            // Both members are read by name with the Get readers rather than the TryGet forms.
            DateTime = json.GetDateTimeOffset("timestamp");
            SampledValues = json.GetTelemetrySampledValueArray("sampledValue");
        }

        internal MeterValueType(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) {
            DateTime = xmlElement.GetDateTimeOffsetFromElement("timestamp", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
            // The samples are looked up with an empty prefix, not the caller's defaultPrefix that
            // timestamp uses, while both lookups share the same namespace manager.
            SampledValues = xmlElement.GetTelemetrySampledValueArrayFromElement("sampledValue", defaultPrefix: string.Empty, nsmgr: nsmgr);
        }

        public void ToJson(Utf8JsonWriter writer) {
            // Samples are written before the timestamp, and the XML element writer below keeps the
            // same order.
            writer.WriteObjectArray("sampledValue", SampledValues);
            writer.WriteDateTimeOffset("timestamp", DateTime);
        }

        /// <summary>
        /// Wraps the child elements in a MeterValueType element in the 2030.5 namespace, with a
        /// null prefix so the writer resolves the prefix for that namespace.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer) {
            await writer
                .WriteStartElementAsync(prefix: null, localName: nameof(MeterValueType), ns: "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteEndElementAsync()
                .ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// The type has no XML attributes, so this completes at once without touching the writer.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
            await writer.WriteObjectArrayToElementAsync("sampledValue", default, default, SampledValues)
                .ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteDateTimeOffsetToElementAsync("timestamp", default, default, DateTime)
                .ConfigureAwait(continueOnCapturedContext: false);
        }
        [JsonPropertyName("sampledValue")]
        [XmlElement(ElementName = "sampledValue")]
        public IReadOnlyList<ITelemetrySampledValue> SampledValues {
            get { return this._sampledValues; }
            init {
                this._sampledValues = value;
            }
        }
        [JsonPropertyName("timestamp")]
        [XmlElement(ElementName = "timestamp")]
        public DateTimeOffset DateTime {
            get { return this._dateTime; }
            init {
                this._dateTime = value;
            }
        }

        public bool Equals(MeterValueType other) {
            // The pattern test also fails for null, so Equals(null) returns false without touching
            // any member.
            if (other is MeterValueType x) {
                // The one-element tuple compares by DateTimeOffset equality, which compares
                // instants. For example, 10:00 at +02:00 equals 08:00 at +00:00 even though the
                // offsets differ.
                if (ValueTuple.Create(DateTime).Equals(ValueTuple.Create(x.DateTime))) {
                    // Reached only once the timestamps match. Both lists must then pass the
                    // sequence comparison for the result to be true.
                    if (SampledValues.AreSequenceEqual(x.SampledValues)) {
                        return true;
                    }
                }
            }
            return false;
        }
        public override int GetHashCode() {
            // Adds the timestamp hash to the sequence hash of the samples. DateTimeOffset hashes
            // its UTC instant, so timestamps that Equals treats as the same instant also hash
            // alike.
            return ValueTuple.Create(DateTime).GetHashCode()
                + SampledValues.GetSequentalHashCode();
        }
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append(nameof(MeterValueType));
            sb.Append(" { ");
            if (this.PrintMembers(sb)) {
                sb.Append(' ');
            }
            sb.Append('}');
            return sb.ToString();
        }
        private bool PrintMembers(StringBuilder builder) {
            // Throws InsufficientExecutionStackException, instead of overflowing the stack, if
            // printing nests too deeply through member ToString calls.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(nameof(SampledValues));
            builder.Append(" = ");
            // Appends the list object's own ToString, not its samples one by one.
            builder.Append(this.SampledValues);
            builder.Append(", ");
            builder.Append(nameof(DateTime));
            builder.Append(" = ");
            // DateTimeOffset.ToString() formats with the current culture, so the printed timestamp
            // varies between machines with different culture settings.
            builder.Append(this.DateTime.ToString());
            return true;
        }
        /// <summary>
        /// Copy constructor used by with-expressions. The copy shares the same sample list
        /// reference and timestamp value as the original.
        /// </summary>
        private MeterValueType(MeterValueType original) {
            _sampledValues = original._sampledValues;
            _dateTime = original._dateTime;
        }
    } // end of sealed record MeterValueType

    /// <summary>
    /// JSON entry points. Each wraps the internal JsonElement constructor, either directly or as
    /// the per-object reader handed to the shared Get/TryGet helpers, which look up a named
    /// property or read an array.
    /// </summary>
    public static class MeterValueTypeJsonSerializer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValueType GetMeterValueType(this JsonElement element) {
            return new MeterValueType(element);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValueType GetMeterValueType(this JsonElement element, string propertyName) {
            return element.GetObject(propertyName, GetMeterValueType);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValueType TryGetMeterValueType(this JsonElement element, string propertyName) {
            return element.TryGetObject(propertyName, GetMeterValueType);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValueType> GetMeterValueTypeArray(this JsonElement element) {
            return element.GetObjectArray(GetMeterValueType);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValueType> GetMeterValueTypeArray(this JsonElement element, string propertyName) {
            return element.GetObjectArray(propertyName, GetMeterValueType);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValueType> TryGetMeterValueTypeArray(this JsonElement element, string propertyName) {
            return element.TryGetObjectArray(propertyName, GetMeterValueType);
        }
    } // end of static class MeterValueTypeJsonSerializer

    /// <summary>
    /// XML entry points. Before the constructor runs, a null prefix becomes "ns" and a null manager
    /// becomes one that maps "ns" to the 2030.5 namespace.
    /// </summary>
    public static class MeterValueTypeXmlSerializer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValueType GetMeterValueTypeFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return new MeterValueType(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValueType GetMeterValueTypeFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValueTypeFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MeterValueType TryGetMeterValueTypeFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValueTypeFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValueType> GetMeterValueTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValueTypeFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MeterValueType> TryGetMeterValueTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMeterValueTypeFromElement);
        }

    } // end of static class MeterValueTypeXmlSerializer

} // end of namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP

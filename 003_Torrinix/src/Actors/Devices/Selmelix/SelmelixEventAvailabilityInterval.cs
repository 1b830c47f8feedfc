/*
 * Holds an immutable pair of 64-bit numbers, a duration and a start value, and converts it to and
 * from JSON and XML in the 2030.5 namespace. Values come in through the public constructor,
 * through the internal JSON constructor that every extension method in
 * SelmelixEventAvailabilityIntervalJsonSerializer ends in, or through the internal XML
 * constructor. Both readers look the two numbers up by the same lower-camel names that ToJson and
 * ToXmlAsync write back. Equality, hashing and printing all work on the same two backing fields.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <inheritdoc cref="SelmelixEventAvailabilityInterval"/>
    [XmlType(TypeName = "SelmelixEventAvailabilityInterval", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixEventAvailabilityInterval : Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize, ISelmelixEventAvailabilityInterval
    {
        /// <summary>
        /// Readonly backing fields, set only by the init accessors or the copy constructor; Equals
        /// and GetHashCode read these fields rather than the properties.
        /// </summary>
        private readonly long _Duration;
        private readonly long _StartDate;

        /// <inheritdoc cref="SelmelixEventAvailabilityInterval"/>
        public SelmelixEventAvailabilityInterval(long duration, long startDate)
        {
            // Assignment goes through the init accessors into the readonly fields, with no range
            // checks, so a zero or negative duration is stored exactly as given.
            Duration = duration;
            StartDate = startDate;
        }

        /// <summary>
        /// Neither "duration" nor "startDate" is read through a Try helper, so this reader treats
        /// both members as required.
        /// </summary>
        internal SelmelixEventAvailabilityInterval(JsonElement json)
        {
            Duration = json.GetInt64("duration");

            StartDate = json.GetInt64("startDate");
        }

        /// <summary>
        /// The caller supplies the prefix and namespace manager used to find the child elements;
        /// this constructor adds no defaults of its own.
        /// </summary>
        internal SelmelixEventAvailabilityInterval(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            Duration = xmlElement.GetInt64FromElement("duration", defaultPrefix, nsmgr);

            StartDate = xmlElement.GetInt64FromElement("startDate", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the two named properties, with no start or end object, so the caller must
        /// already have opened the enclosing JSON object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteInt64("duration", Duration);
            writer.WriteInt64("startDate", StartDate);
        }

        /// <inheritdoc cref="System.Xml.Serialization.IXmlSerializable.WriteXml(XmlWriter)" />
        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // A null prefix leaves it to the writer to resolve how the 2030.5 namespace is bound
            // on this element.
            await writer.WriteStartElementAsync(null, "SelmelixEventAvailabilityInterval", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must directly follow the start tag, before any child content, so this
            // call has to stay ahead of WriteXmlElementsAsync.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc cref="System.Xml.Serialization.IXmlSerializable.WriteXml(XmlWriter)" />
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // There are no attributes, so a default ValueTask, which is already complete, is
            // returned without any await.
            return default;
        }

        /// <inheritdoc cref="System.Xml.Serialization.IXmlSerializable.WriteXml(XmlWriter)" />
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Children are written in duration, startDate order, the same names and order the XML
            // constructor reads.
            await writer.WriteInt64ToElementAsync("duration", default, default, Duration).ConfigureAwait(false);
            await writer.WriteInt64ToElementAsync("startDate", default, default, StartDate).ConfigureAwait(false);
        }

        /// <summary>
        /// These attributes name the wire form for attribute-driven serializers, while the
        /// hand-written readers and writers repeat the same literal strings, so a rename has to
        /// change both.
        /// </summary>
        [JsonPropertyName("duration")]
        [XmlElement("duration")]
        public long Duration { get => _Duration; init => _Duration = value; }

        [JsonPropertyName("startDate")]
        [XmlElement("startDate")]
        public long StartDate { get => _StartDate; init => _StartDate = value; }

        /// <inheritdoc cref="object.ToString()" />
        public override string ToString()
        {
            // Produces text such as SelmelixEventAvailabilityInterval { Duration = 60, StartDate =
            // 100 }; PrintMembers returns true in every case, so the space before the closing
            // brace is always added.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SelmelixEventAvailabilityInterval");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly used up, instead
            // of letting deeply nested printing overflow it.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Duration = ");
            builder.Append(this.Duration.ToString());
            builder.Append(", StartDate = ");
            builder.Append(this.StartDate.ToString());
            return true;
        }

        /// <inheritdoc cref="object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // Folds the runtime-type contract and both fields together in a fixed order, using
            // -1521134295 as the multiplier at each step. It covers exactly the fields that Equals
            // compares, so records that compare equal also hash alike.
            return (global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(_Duration)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(_StartDate);
        }

        public bool Equals(SelmelixEventAvailabilityInterval? other)
        {
            // Checks in order: the same reference, a non-null other, the same EqualityContract so
            // that only the same runtime type can match, and then each field.
            return (object)this == other || ((object)other != null && EqualityContract == other.EqualityContract && global::System.Collections.Generic.EqualityComparer<long>.Default.Equals(_Duration, other._Duration) && global::System.Collections.Generic.EqualityComparer<long>.Default.Equals(_StartDate, other._StartDate));
        }

        /// <summary>
        /// Used by with-expressions, which copy every field here before applying the init
        /// accessors. A field left out of this constructor would be lost in the copy.
        /// </summary>
        private SelmelixEventAvailabilityInterval(SelmelixEventAvailabilityInterval original)
        {
            _Duration = original._Duration;
            _StartDate = original._StartDate;
        }

    }

    /// <inheritdoc cref="System.Text.Json.JsonSerializer"/>
    public static class SelmelixEventAvailabilityIntervalJsonSerializer
    {
        #region Deserialization

        ///<inheritdoc cref="System.Text.Json.JsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventAvailabilityInterval GetSelmelixEventAvailabilityInterval(this JsonElement element)
        {
            // Every JSON entry point in this class ends in this call, so the internal constructor
            // is the only place the JSON members are read.
            return new SelmelixEventAvailabilityInterval(element);
        }

        /// <inheritdoc cref="System.Text.Json.JsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventAvailabilityInterval GetSelmelixEventAvailabilityInterval(this JsonElement element, string propertyName)
        {
            // The lambda is static, so no closure is allocated; GetObject receives the property
            // name and uses the lambda to build the record from that property's value.
            return element.GetObject(propertyName, static element => element.GetSelmelixEventAvailabilityInterval());
        }

        /// <inheritdoc cref="System.Text.Json.JsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventAvailabilityInterval TryGetSelmelixEventAvailabilityInterval(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, static element => element.GetSelmelixEventAvailabilityInterval());
        }

        /// <inheritdoc cref="GetArray"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventAvailabilityInterval> GetSelmelixEventAvailabilityIntervalArray(this JsonElement element)
        {
            // The same static lambda turns each array item into a record.
            return element.GetObjectArray(static element => element.GetSelmelixEventAvailabilityInterval());
        }

        /// <inheritdoc cref="GetArray"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventAvailabilityInterval> GetSelmelixEventAvailabilityIntervalArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static element => element.GetSelmelixEventAvailabilityInterval());
        }

        /// <inheritdoc cref="GetArray"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventAvailabilityInterval> TryGetSelmelixEventAvailabilityIntervalArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static element => element.GetSelmelixEventAvailabilityInterval());
        }

        #endregion

    }
}

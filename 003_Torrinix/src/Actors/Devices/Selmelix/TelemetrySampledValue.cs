/*
 * Holds one sampled reading, a decimal value tagged with an optional location, measurand and
 * phase, and converts it to and from JSON and XML in the 2030.5 namespace. Reading starts in the
 * extension methods of the two serializer classes, which pass a JSON element or an XML element to
 * the matching internal constructor. The XML entry points first fill in a default prefix and
 * namespace manager when none is given. Writing mirrors reading: ToJson emits properties into an
 * object the caller has opened, and ToXmlAsync wraps the same four children in a
 * TelemetrySampledValue element. Equality, hashing and printing all cover the same four members.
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
    /// <inheritdoc cref="TelemetrySampledValue"/>
    [XmlType(TypeName = "TelemetrySampledValue", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record TelemetrySampledValue : Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize, ITelemetrySampledValue
    {
        /// <summary>
        /// The three tag fields are nullable, so an unset tag is stored as null and compares
        /// unequal to any set tag; _Value is a plain decimal with no null state.
        /// </summary>
        private readonly Location? _Location;
        private readonly Measurand? _Measurand;
        private readonly Phase? _Phase;
        private readonly decimal _Value;

        /// <inheritdoc cref="TelemetrySampledValue"/>
        public TelemetrySampledValue(decimal value, Location? location = default, Measurand? measurand = default, Phase? phase = default)
        {
            // Only value is required, and the tags default when left out; for example, new
            // TelemetrySampledValue(5m) stores 5 and leaves Location, Measurand and Phase unset.
            Location = location;
            Measurand = measurand;
            Phase = phase;

            this.Value = value;
        }

        internal TelemetrySampledValue(JsonElement json)
        {
            // The tags are read with Try helpers and value with the plain GetDecimal helper,
            // matching the constructor, where value is the only required argument.
            Location = json.TryGetLocation("location");

            Measurand = json.TryGetMeasurand("measurand");

            Phase = json.TryGetPhase("phase");

            // The value is held as a decimal rather than a binary double, so its decimal digits
            // are kept as parsed.
            Value = json.GetDecimal("value");
        }

        internal TelemetrySampledValue(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // All elements, optional ones and "value" alike, are looked up with defaultPrefix;
            // changing that prefix changes which elements are found in a namespaced document.
            Location = xmlElement.TryGetLocationFromElement("location", defaultPrefix, nsmgr);

            Measurand = xmlElement.TryGetMeasurandFromElement("measurand", defaultPrefix, nsmgr);

            Phase = xmlElement.TryGetPhaseFromElement("phase", defaultPrefix, nsmgr);

            Value = xmlElement.GetDecimalFromElement("value", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes into a JSON object the caller has already opened: the three tags go through
        /// SafeWriteStringEnum and value through WriteDecimal, in the same order the JSON
        /// constructor reads them.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.SafeWriteStringEnum("location", Location);
            writer.SafeWriteStringEnum("measurand", Measurand);
            writer.SafeWriteStringEnum("phase", Phase);
            writer.WriteDecimal("value", Value);
        }

        /// <inheritdoc cref="System.Xml.Serialization.IXmlSerializable.WriteXml(XmlWriter)" />
        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // A null prefix leaves it to the writer to resolve how the 2030.5 namespace is bound
            // on this element.
            await writer.WriteStartElementAsync(null, "TelemetrySampledValue", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before child elements on an XmlWriter, so this order of calls
            // has to be kept.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc cref="System.Xml.Serialization.IXmlSerializable.WriteXml(XmlWriter)" />
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // There are no attributes, so a completed default ValueTask is returned without any
            // await.
            return default;
        }

        /// <inheritdoc cref="System.Xml.Serialization.IXmlSerializable.WriteXml(XmlWriter)" />
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // The tags are written with the same Safe enum helper the JSON path uses, followed by
            // value, in the order location, measurand, phase, value that the XML constructor also
            // follows.
            await writer.SafeWriteStringEnumToElementAsync("location", default, default, Location).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync("measurand", default, default, Measurand).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync("phase", default, default, Phase).ConfigureAwait(false);
            await writer.WriteDecimalToElementAsync("value", default, default, Value).ConfigureAwait(false);
        }

        /// <summary>
        /// The attribute names repeat the literal strings used by the hand-written readers and
        /// writers, so renaming a member on the wire means changing both.
        /// </summary>
        [JsonPropertyName("location")]
        [XmlElement("location")]
        public Location? Location { get => _Location; init => _Location = value; }

        [JsonPropertyName("measurand")]
        [XmlElement("measurand")]
        public Measurand? Measurand { get => _Measurand; init => _Measurand = value; }

        [JsonPropertyName("phase")]
        [XmlElement("phase")]
        public Phase? Phase { get => _Phase; init => _Phase = value; }

        /// <inheritdoc cref="ITelemetrySampledValue.Value"/>
        [JsonPropertyName("value")]
        [XmlElement("value")]
        public decimal Value { get => _Value; init => _Value = value; }

        /// <inheritdoc cref="object.ToString()" />
        public override string ToString()
        {
            // Builds text of the form TelemetrySampledValue { Location = …, Measurand = …, Phase =
            // …, Value = … }; PrintMembers returns true in every case, so a space always comes
            // before the closing brace.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("TelemetrySampledValue");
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
            builder.Append("Location = ");
            builder.Append(this.Location.ToString());
            builder.Append(", Measurand = ");
            builder.Append(this.Measurand.ToString());
            builder.Append(", Phase = ");
            builder.Append(this.Phase.ToString());
            builder.Append(", Value = ");
            // decimal.ToString() uses the current culture, so the decimal separator in the printed
            // Value can differ from one locale to another.
            builder.Append(this.Value.ToString());
            return true;
        }

        /// <inheritdoc cref="object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // Combines the type contract and all four fields in declaration order, multiplying by
            // -1521134295 before each addition. It uses the same fields as Equals, so equal
            // records get equal hashes.
            return (((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<Location?>.Default.GetHashCode(_Location)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<Measurand?>.Default.GetHashCode(_Measurand)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<Phase?>.Default.GetHashCode(_Phase)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<decimal>.Default.GetHashCode(_Value);
        }

        public bool Equals(TelemetrySampledValue? other)
        {
            // Short-circuits on the same reference, rejects null, requires the same
            // EqualityContract, then compares each tag (two nulls match) and finally the decimal
            // value.
            return (object)this == other || ((object)other != null && EqualityContract == other.EqualityContract && global::System.Collections.Generic.EqualityComparer<Location?>.Default.Equals(_Location, other._Location) && global::System.Collections.Generic.EqualityComparer<Measurand?>.Default.Equals(_Measurand, other._Measurand) && global::System.Collections.Generic.EqualityComparer<Phase?>.Default.Equals(_Phase, other._Phase) && global::System.Collections.Generic.EqualityComparer<decimal>.Default.Equals(_Value, other._Value));
        }

        /// <summary>
        /// Used by with-expressions, which copy all four fields before the init accessors apply
        /// changes. A field added to the record has to be copied here too.
        /// </summary>
        private TelemetrySampledValue(TelemetrySampledValue original)
        {
            _Location = original._Location;
            _Measurand = original._Measurand;
            _Phase = original._Phase;
            _Value = original._Value;
        }

    }

    /// <inheritdoc cref="System.Text.Json.JsonSerializer"/>
    public static class TelemetrySampledValueJsonSerializer
    {
        #region Deserialization

        ///<inheritdoc cref="System.Text.Json.JsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TelemetrySampledValue GetTelemetrySampledValue(this JsonElement element)
        {
            // All JSON entry points in this class end in this internal constructor.
            return new TelemetrySampledValue(element);
        }

        /// <inheritdoc cref="System.Text.Json.JsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TelemetrySampledValue GetTelemetrySampledValue(this JsonElement element, string propertyName)
        {
            // The static lambda avoids a closure allocation; GetObject is given the property name
            // and uses the lambda to build the record from that property's value.
            return element.GetObject(propertyName, static element => element.GetTelemetrySampledValue());
        }

        /// <inheritdoc cref="System.Text.Json.JsonSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TelemetrySampledValue TryGetTelemetrySampledValue(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, static element => element.GetTelemetrySampledValue());
        }

        /// <inheritdoc cref="GetArray"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TelemetrySampledValue> GetTelemetrySampledValueArray(this JsonElement element)
        {
            // The same static lambda builds a record from each array item.
            return element.GetObjectArray(static element => element.GetTelemetrySampledValue());
        }

        /// <inheritdoc cref="GetArray"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TelemetrySampledValue> GetTelemetrySampledValueArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static element => element.GetTelemetrySampledValue());
        }

        /// <inheritdoc cref="GetArray"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TelemetrySampledValue> TryGetTelemetrySampledValueArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static element => element.GetTelemetrySampledValue());
        }

        #endregion

    }

    /// <inheritdoc cref="System.Xml.Serialization.XmlSerializer"/>
    public static class TelemetrySampledValueXmlSerializer
    {
        #region Deserialization

        ///<inheritdoc cref="System.Xml.Serialization.XmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TelemetrySampledValue GetTelemetrySampledValueFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
        {
            // Replaces only null arguments: the prefix becomes "ns", and the manager is built by
            // DefaultNamespaceManager from "ns" and the 2030.5 namespace. An explicit prefix or
            // manager is passed through unchanged, so the two must agree with each other and with
            // the document.
            return new TelemetrySampledValue(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <inheritdoc cref="System.Xml.Serialization.XmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TelemetrySampledValue GetTelemetrySampledValueFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
        {
            // The lambda receives the already-defaulted prefix and manager. Because its second
            // argument is an XmlNamespaceManager, it binds to the single-element overload, so
            // nested reads reuse this namespace setup instead of building a new one.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTelemetrySampledValueFromElement( defaultPrefix, nsmgr));
        }

        /// <inheritdoc cref="System.Xml.Serialization.XmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TelemetrySampledValue TryGetTelemetrySampledValueFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
        {
            // Applies the same defaults as the overloads above and differs only in calling
            // TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTelemetrySampledValueFromElement(defaultPrefix, nsmgr));
        }

        /// <inheritdoc cref="System.Xml.Serialization.XmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TelemetrySampledValue> GetTelemetrySampledValueArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
        {
            // Each matched element is turned into a record with the same prefix and manager,
            // through the single-element overload.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTelemetrySampledValueFromElement(defaultPrefix, nsmgr));
        }

        /// <inheritdoc cref="System.Xml.Serialization.XmlSerializer"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TelemetrySampledValue> TryGetTelemetrySampledValueArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
        {
            // Applies the same defaulting and per-item lambda as
            // GetTelemetrySampledValueArrayFromElement, through TryGetObjectArrayFromElement.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetTelemetrySampledValueFromElement(defaultPrefix, nsmgr));
        }

        #endregion

    }
}

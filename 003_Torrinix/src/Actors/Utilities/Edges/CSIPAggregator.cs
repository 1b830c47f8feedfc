/*
 * Models an outgoing graph edge whose relationship tag is "Actors/Utilities/CSIPAggregator" and
 * which carries a required effective start date and an optional effective end date, and converts
 * it to and from JSON and XML in the IEEE 2030.5 namespace. Each reading constructor lets the
 * EdgeOut base read its own fields first and then reads the two dates. Each writer emits the base
 * output before the dates, so base data precedes them in both formats. The two static classes wrap
 * the internal constructors as extension methods for reading one object, a named property or a
 * list. Equality, hashing and printing are written out by hand and cover both dates on top of the
 * base edge state.
 */
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities.Edges
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "CSIPAggregator")]
    public sealed record CSIPAggregator : EdgeOut, ICSIPAggregator
    {
        /// <summary>
        /// Builds an edge in code; the end date defaults to null, which leaves the edge open-ended,
        /// while the start date has no default.
        /// </summary>
        public CSIPAggregator(DateTimeOffset effectiveStartDate, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId, DateTimeOffset? effectiveEndDate = null):base(id, relatedPartitionKey, sinkId, vertexId)
        {
            EffectiveEndDate = effectiveEndDate;
            EffectiveStartDate = effectiveStartDate;
        }

        /// <summary>
        /// Reads effectiveEndDate with a Try helper because it may be absent, but reads
        /// effectiveStartDate with the plain getter, since the start date is required.
        /// </summary>
        internal CSIPAggregator(JsonElement json):base(json)
        {
            EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
            EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
        }

        /// <summary>
        /// The XML path mirrors the JSON one: the end date is read with the Try helper and the
        /// start date with the plain getter, using the caller's prefix and namespace manager.
        /// </summary>
        internal CSIPAggregator(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
            EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes the base edge properties into the current JSON object first, then the end date
        /// through the Safe helper, because it is nullable, and finally the start date.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);

            writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
            writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
        }

        /// <summary>
        /// Wraps the content in a CSIPAggregator element in the 2030.5 namespace; XmlWriter accepts
        /// attributes only before any child content, so attributes must be written before elements.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "CSIPAggregator", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Writes child elements in order: first those of the base, then effectiveEndDate, then
        /// effectiveStartDate, each with a null prefix and namespace.
        /// </summary>
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);


            await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", null, null, EffectiveEndDate).ConfigureAwait(false);
            await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", null, null, EffectiveStartDate).ConfigureAwait(false);
        }

        [JsonPropertyName("effectiveEndDate")]
        [XmlElement("effectiveEndDate")]
        public DateTimeOffset? EffectiveEndDate { get; init; }

        [JsonPropertyName("effectiveStartDate")]
        [XmlElement("effectiveStartDate")]
        public DateTimeOffset EffectiveStartDate { get; init; }

        /// <summary>
        /// A fixed tag for this edge kind, serialized under the short name "r"; instances cannot
        /// change it.
        /// </summary>
        [JsonPropertyName("r")]
        [XmlElement("r")]
        public override string Relationship => "Actors/Utilities/CSIPAggregator";

        /// <summary>
        /// Produces record-style text such as "CSIPAggregator { &lt;base members&gt;,
        /// EffectiveEndDate = …, EffectiveStartDate = … }"; PrintMembers here always returns true,
        /// so a space always comes before the closing brace.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("CSIPAggregator");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// The comma is added only when the base printed something; a null end date prints as
        /// nothing after its equals sign, because Nullable&lt;T&gt;.ToString returns an empty
        /// string when there is no value.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
                builder.Append(", ");

            builder.Append("EffectiveEndDate = ");
            builder.Append(this.EffectiveEndDate.ToString());
            builder.Append(", EffectiveStartDate = ");
            builder.Append(this.EffectiveStartDate.ToString());
            return true;
        }

        /// <summary>
        /// Combines the base hash with the end-date hash and then the start-date hash, multiplying
        /// by the same constant at each step; order matters, so swapping the two dates usually
        /// gives a different hash.
        /// </summary>
        public override int GetHashCode()
            => (((base.GetHashCode() * -1521134295) + System.Collections.Generic.EqualityComparer<System.Nullable<System.DateTimeOffset>>.Default.GetHashCode(this.EffectiveEndDate)) * -1521134295) + System.Collections.Generic.EqualityComparer<System.DateTimeOffset>.Default.GetHashCode(this.EffectiveStartDate);

        /// <summary>
        /// Records compare EqualityContract, so this fixes the runtime type that equality checks
        /// against.
        /// </summary>
        protected override Type EqualityContract => typeof(CSIPAggregator);

        /// <summary>
        /// A reference match returns true at once; otherwise the base edge must be equal and both
        /// dates must match exactly, with null end dates equal only to each other.
        /// </summary>
        public bool Equals(CSIPAggregator? other)
            => (object)this == other || (base.Equals((EdgeOut?)other) && System.Collections.Generic.EqualityComparer<System.Nullable<System.DateTimeOffset>>.Default.Equals(this.EffectiveEndDate, other!.EffectiveEndDate) && System.Collections.Generic.EqualityComparer<System.DateTimeOffset>.Default.Equals(this.EffectiveStartDate, other.EffectiveStartDate));

        /// <summary>
        /// Copy constructor used by `with` expressions; the base copies its own state and this
        /// copies the two dates.
        /// </summary>
        private CSIPAggregator(CSIPAggregator original) : base(original)
        { this.EffectiveEndDate = original.EffectiveEndDate; this.EffectiveStartDate = original.EffectiveStartDate; }
    }


    /// <summary>
    /// JSON entry points; every overload routes through the JsonElement constructor, so parsing
    /// rules for the dates live in that constructor.
    /// </summary>
    public static class CSIPAggregatorJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPAggregator GetCSIPAggregator(this JsonElement element)
        {
            return new CSIPAggregator(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPAggregator GetCSIPAggregator(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetCSIPAggregator)!;
        }


        /// <summary>
        /// Returns a nullable result, unlike GetCSIPAggregator with a property name, which
        /// suppresses nullability with `!`.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPAggregator? TryGetCSIPAggregator(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetCSIPAggregator);
        }


        /// <summary>
        /// Parses each array item with the single-element reader; the list-returning overloads
        /// without "Try" also assert non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArray(this JsonElement element)
        {
            return element.GetObjectArray(GetCSIPAggregator)!;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetCSIPAggregator)!;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPAggregator>? TryGetCSIPAggregatorArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetCSIPAggregator);
        }
    }

    /// <summary>
    /// XML entry points; each overload falls back to prefix "ns" and a namespace manager built for
    /// the 2030.5 namespace when the caller passes none.
    /// </summary>
    public static class CSIPAggregatorXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPAggregator GetCSIPAggregatorFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The fallbacks apply only to null arguments, so a caller-supplied prefix and manager
            // must agree with each other, or the element lookups inside the constructor will use a
            // mismatched prefix.
            return new(xmlElement, defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Locates the named child through the generic helper and converts it with the
        /// single-element reader above, passing the resolved prefix and manager on.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPAggregator GetCSIPAggregatorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement<CSIPAggregator>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetCSIPAggregatorFromElement);
        }

        /// <summary>
        /// Same lookup as the previous overload, but the result type is nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPAggregator? TryGetCSIPAggregatorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<CSIPAggregator>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetCSIPAggregatorFromElement);
        }

        /// <summary>
        /// Reads a named list of CSIPAggregator children, converting each one with the
        /// single-element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement<CSIPAggregator>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetCSIPAggregatorFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPAggregator>? TryGetCSIPAggregatorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement<CSIPAggregator>(propertyName,
                defaultPrefix ??
                "ns", nsmgr ??
                xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetCSIPAggregatorFromElement);
        }
    }
}

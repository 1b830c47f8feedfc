/*
 * Represents an incoming graph edge of the HesApplication kind and moves it to and from JSON and
 * XML. The record adds no data of its own: its constructors, JSON output, member printing, hashing
 * and equality all defer to EdgeIn. What it adds is a fixed Relationship string, its own equality
 * contract and an XML wrapper element in the 2030.5 namespace. Two static extension classes build
 * instances from a JsonElement or XmlElement, either directly, by property name or as arrays, by
 * handing a constructor-backed method to shared helpers as the allocator.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Edges
{
    /**
            <!-- HES as a security certificate enrollment client in APS. -->
            <xs:complexType name="HesApplication" mixed="true">
                <xs:complexContent>
                    <xs:extension base="Application"/>
                </xs:complexContent>
            </xs:complexType>
         */
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplication")]
    public sealed record HesApplication: EdgeIn, IHesApplication
    {
        /// <summary>
        /// Record equality compares EqualityContract, so this identifies the runtime type as
        /// HesApplication for that check.
        /// </summary>
        protected override Type EqualityContract => typeof(HesApplication);

        /// <summary>
        /// Every instance carries this same string, because the property has no setter and no
        /// constructor here assigns it; both XML and JSON use the short name "r".
        /// </summary>
        [XmlElement("r"), JsonPropertyName("r")]
        public override string Relationship { get; } = "Actors/HesApplications/HesApplication";


        /// <summary>
        /// All four identifiers go straight to EdgeIn with no checks here, so an empty Guid or a
        /// null partition key reaches the base unchanged.
        /// </summary>
        public HesApplication(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId)
        {
        }

        internal HesApplication(JsonElement json) : base(json) { }
        /// <summary>
        /// The prefix and manager let the base resolve prefixed child names;
        /// GetHesApplicationFromElement supplies "ns" and a 2030.5 manager when the caller passes
        /// none.
        /// </summary>
        internal HesApplication(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <summary>
        /// Adds nothing to the base output, so unlike ToXmlAsync no wrapper named after this type
        /// is written.
        /// </summary>
        override public void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        override public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, nameof(HesApplication), "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);

            // Attributes must come before the child elements, because XmlWriter cannot add
            // attributes to an element once content has been written into it.
            await WriteXmlAttributesAsync(writer)
                .ConfigureAwait(false);
            await WriteXmlElementsAsync(writer)
                .ConfigureAwait(false);

            await writer.WriteEndElementAsync()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Matches the compiler's record format: base members go between the braces, and if
        /// PrintMembers writes nothing the result is "HesApplication { }".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(HesApplication));
            builder.Append(" { ");
            // PrintMembers returns true only when it appended something, and only then is a space
            // added before the closing brace.
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Hashing defers to the base so it stays consistent with Equals, which also ends in
        /// base.Equals.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// The reference check returns true early for the same instance without running the base
        /// comparison.
        /// </summary>
        public bool Equals(HesApplication? other) => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Used by with expressions; a sealed record may keep its copy constructor private, and
        /// copying of the base state is left to EdgeIn.
        /// </summary>
        private HesApplication(HesApplication original) : base(original)
        {
        }
    }

    /// <summary>
    /// The property-name and array forms pass the single-element GetHesApplication to shared
    /// helpers as the allocator that builds each object.
    /// </summary>
    public static class HesApplicationJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplication GetHesApplication(this JsonElement element) => new(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplication GetHesApplication(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetHesApplication);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplication? TryGetHesApplication(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetHesApplication);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplication> GetHesApplicationArray(this JsonElement element) => element.GetObjectArray(GetHesApplication);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplication> GetHesApplicationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetHesApplication);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplication>? TryGetHesApplicationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetHesApplication);
    }
    /// <summary>
    /// When no manager is given, each overload creates one from the element with the "ns" prefix
    /// and the 2030.5 URI, anew on every call; passing a manager avoids that.
    /// </summary>
    public static class HesApplicationXmlSerializer
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplication GetHesApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new(
                xmlElement: xmlElement,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// The defaults are resolved before the helper runs, and the overload above serves as the
        /// allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplication? GetHesApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplication? TryGetHesApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplication>? GetHesApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplication>? TryGetHesApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationFromElement);
    }
}

/*
 * Models an incoming graph edge of kind Application that adds no fields to its EdgeIn base, and
 * reads and writes it as JSON and XML. Reading starts in the extension methods of
 * ApplicationJsonSerializer and ApplicationXmlSerializer. These build instances through the
 * internal constructors, and the base parses every field. ToJson and ToXmlAsync delegate field
 * output to the base and add only the element name and namespace. Equality, hashing and printing
 * also defer to the base, while EqualityContract keeps the type distinct.
 */
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Edges
{
    /// <summary>
    /// XmlType names the same type and namespace that ToXmlAsync writes by hand, so the two must be
    /// changed together or they will disagree.
    /// </summary>
    [XmlType(TypeName = "Application", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record Application : EdgeIn, IApplication, IEquatable<Application>
    {
        /// <summary>
        /// Compiler-generated record equality compares EqualityContract. Returning
        /// typeof(Application) keeps an Application from equalling a different edge record whose
        /// base fields match.
        /// </summary>
        protected override Type EqualityContract => typeof(Application);
        public Application(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

        /// <summary>
        /// The JSON readers below call this constructor; the base reads every field because
        /// Application adds none.
        /// </summary>
        internal Application(JsonElement json) : base(json) { }

        /// <summary>
        /// The XML readers below call this constructor after filling in "ns" and a default
        /// namespace manager when the caller passes none.
        /// </summary>
        internal Application(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

        /// <summary>
        /// The output is exactly what the base writes, since Application has no properties of its
        /// own to add.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // XmlWriter accepts attributes only before any child content. The steps must therefore
            // run in this order: start element, attributes, child elements, end element. The null
            // prefix lets the writer choose the prefix for the namespace URI.
            await writer.WriteStartElementAsync(null, "Application", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The value is fixed per type, so every Application reports the same relationship path,
        /// mapped to the short name "r" in JSON and XML.
        /// </summary>
        [JsonPropertyName("r")]
        [XmlElement("r")]
        public override string Relationship => "Actors/SigningAuthorities/Application";

        /// <summary>
        /// Builds record-style text around whatever PrintMembers appends. A space before '}' is
        /// added only when PrintMembers reports that it wrote something. The result is "Application
        /// { }" when nothing was printed, and "Application { X = 1 }" when the base printed "X =
        /// 1".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Application");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

        /// <summary>
        /// Hashing uses the base alone, matching Equals, which also defers to the base, so equal
        /// instances hash alike.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// ReferenceEquals returns true at once for the same instance; any other comparison is left
        /// to the base.
        /// </summary>
        public bool Equals(Application? other) => ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// GetApplication calls the internal JSON constructor. The property and array forms pass it as
    /// the per-item factory to the shared helpers.
    /// </summary>
    public static class ApplicationJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Application GetApplication(this JsonElement element) => new(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Application GetApplication(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetApplication);

        /// <summary>
        /// The Try variants declare nullable results, while the Get variants promise a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Application? TryGetApplication(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetApplication);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Application> GetApplicationArray(this JsonElement element) => element.GetObjectArray(GetApplication);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Application> GetApplicationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetApplication);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Application>? TryGetApplicationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetApplication);
    }

    public static class ApplicationXmlSerializer
    {
        /// <summary>
        /// If defaultPrefix or nsmgr is null, this substitutes "ns" and a namespace manager built
        /// from "ns" and the urn:ieee:std:2030.5:ns URI.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Application GetApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// It uses the same defaults as above and passes GetApplicationFromElement as the
        /// per-element factory, so every XML path ends in the internal XML constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Application GetApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetApplicationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Application? TryGetApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetApplicationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Application> GetApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetApplicationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Application>? TryGetApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetApplicationFromElement);
    }
}

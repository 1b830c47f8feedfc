/*
 * Models an outgoing graph edge of kind Certificate that adds a thumbprint string to the fields of
 * its EdgeOut base, and reads and writes it as JSON and XML. Reading starts in
 * CertificateJsonSerializer or CertificateXmlSerializer, whose factories call the internal
 * constructors. Each constructor lets the base parse first and then reads the "thumbprint" value.
 * Writing keeps the same order: ToJson and WriteXmlElementsAsync emit the base content first and
 * the thumbprint last, and ToXmlAsync wraps the XML in a Certificate element. Equality, hashing
 * and printing combine the base result with the thumbprint.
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

namespace Torrinix.Actors.SigningAuthorities.Edges
{
    /// <summary>
    /// XmlType names the same type and namespace that ToXmlAsync writes explicitly; changing one
    /// without the other makes them disagree.
    /// </summary>
    [XmlType(TypeName = "Certificate", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record Certificate : EdgeOut, ICertificate, IEquatable<Certificate>
    {
        /// <summary>
        /// Record equality compares this contract, so a Certificate never equals another edge type
        /// that has matching base fields.
        /// </summary>
        protected override Type EqualityContract => typeof(Certificate);
        /// <summary>
        /// The thumbprint is stored exactly as given; this constructor checks neither its format
        /// nor null.
        /// </summary>
        public Certificate(Guid id, string relatedPartitionKey, Guid sinkId, string thumbprint, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId)
        {
            Thumbprint = thumbprint;
        }

        /// <summary>
        /// The base fields are parsed before the thumbprint. The ! operator only silences the
        /// compiler's nullability warning and adds no runtime check.
        /// </summary>
        internal Certificate(JsonElement json) : base(json) => Thumbprint = json.GetString("thumbprint")!;

        /// <summary>
        /// In XML, the thumbprint is read from a "thumbprint" child using the same prefix and
        /// namespace manager that the base received.
        /// </summary>
        internal Certificate(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) => Thumbprint = xmlElement.GetStringFromElement("thumbprint", defaultPrefix, nsmgr)!;

        /// <summary>
        /// Utf8JsonWriter.WriteString with a property name must be called while the writer is
        /// inside a JSON object. The thumbprint property therefore follows the base properties in
        /// that same object.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.WriteString("thumbprint", Thumbprint);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes are written before any child content, because XmlWriter rejects
            // attributes once content has started. Child elements come from the
            // WriteXmlElementsAsync override below.
            await writer.WriteStartElementAsync(null, "Certificate", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The base elements are written first, so the thumbprint is always the last child element.
        /// </summary>
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("thumbprint", null, null, Thumbprint).ConfigureAwait(false);
        }

        /// <summary>
        /// The value is fixed per type, so every Certificate reports the same relationship path,
        /// mapped to the short name "r".
        /// </summary>
        [JsonPropertyName("r")]
        [XmlElement("r")]
        public override string Relationship => "Actors/SigningAuthorities/Certificate";

        /// <summary>
        /// Thumbprint is init-only, so it is set only through the constructors, an object
        /// initializer or a with-expression. It takes part in both Equals and GetHashCode.
        /// </summary>
        [JsonPropertyName("thumbprint")]
        [XmlElement("thumbprint")]
        public string Thumbprint { get; init; }

        /// <summary>
        /// The result wraps PrintMembers output, giving for example "Certificate { Thumbprint =
        /// AB12 }" when the base prints nothing. When the base prints members, they come before the
        /// thumbprint, separated by ", ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Certificate");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// This always returns true, so ToString always adds the space before '}'. A null
        /// Thumbprint appends nothing after "Thumbprint = ", because StringBuilder.Append ignores a
        /// null string.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder)) builder.Append(", ");
            builder.Append("Thumbprint = ");
            builder.Append(Thumbprint);
            return true;
        }

        /// <summary>
        /// Multiply-add combines the two hashes, and overflow wraps in the default unchecked
        /// context. For a base hash of 3 and a thumbprint hash of 5, 3 * -1521134295 wraps to
        /// -268435589, and adding 5 gives -268435584. The default string comparer is ordinal, like
        /// Equals, and hashes null to 0.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Thumbprint);

        /// <summary>
        /// Thumbprints compare ordinally, so "AB12" and "ab12" make two certificates unequal even
        /// when all base fields match.
        /// </summary>
        public bool Equals(Certificate? other) => ReferenceEquals(this, other) || (base.Equals(other) && string.Equals(Thumbprint, other!.Thumbprint, StringComparison.Ordinal));
    }

    /// <summary>
    /// GetCertificate calls the internal JSON constructor, and every other method passes it to the
    /// shared helpers as the per-item factory.
    /// </summary>
    public static class CertificateJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Certificate GetCertificate(this JsonElement element) => new(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Certificate GetCertificate(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetCertificate);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Certificate? TryGetCertificate(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetCertificate);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Certificate> GetCertificateArray(this JsonElement element) => element.GetObjectArray(GetCertificate);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Certificate> GetCertificateArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetCertificate);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Certificate>? TryGetCertificateArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetCertificate);
    }

    public static class CertificateXmlSerializer
    {
        /// <summary>
        /// If defaultPrefix or nsmgr is null, this substitutes "ns" and a namespace manager built
        /// from "ns" and the urn:ieee:std:2030.5:ns URI. The thumbprint lookup then uses those
        /// defaults as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Certificate GetCertificateFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// It uses the same defaults as above and passes GetCertificateFromElement as the
        /// per-element factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Certificate GetCertificateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Certificate? TryGetCertificateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Certificate> GetCertificateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Certificate>? TryGetCertificateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);
    }
}

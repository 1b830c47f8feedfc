/*
 * Defines an outbound graph edge record of type Certificate, which adds a Thumbprint string to its
 * EdgeOut base, plus JSON and XML extension classes that build it. Every read path fills the base
 * first and then reads "thumbprint". Every write path writes the base content first and then the
 * thumbprint. Equality, hashing, printing and copying each extend the base result with Thumbprint,
 * so two certificates that differ only in thumbprint are neither equal nor, in most cases, hashed
 * alike. The extension classes only fill in defaults and dispatch to the internal constructors.
 */
using System;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Collections.Immutable;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Edges;

/// <summary>
/// The XmlType attribute gives XML serializers the type name and the 2030.5 namespace that
/// ToXmlAsync also writes.
/// </summary>
[XmlType(TypeName = "Certificate", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Certificate : EdgeOut, ICertificate
{
    /// <summary>
    /// Record equality compares EqualityContract, so a Certificate never equals another EdgeOut
    /// record type.
    /// </summary>
    protected override Type EqualityContract => typeof(Certificate);
    /// <summary>
    /// Thumbprint is the only argument not passed to the base; it is stored as given, including
    /// null.
    /// </summary>
    public Certificate(System.Guid id, string relatedPartitionKey, System.Guid sinkId, string thumbprint, System.Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId)
    {
        Thumbprint = thumbprint;
    }
    internal Certificate(System.Text.Json.JsonElement json) : base(json)
    {
        // The base reads its own properties first, and only the "thumbprint" property is read
        // here.
        Thumbprint = json.GetString("thumbprint");
    }
    internal Certificate(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr): base(xmlElement, defaultPrefix, nsmgr)
    {
        // The thumbprint element is resolved with the same prefix and manager that the base used.
        Thumbprint = xmlElement.GetStringFromElement("thumbprint", defaultPrefix, nsmgr);
    }
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // The base properties go first, so "thumbprint" comes after them in the JSON object.
        base.ToJson(writer);
        writer.WriteString("thumbprint", Thumbprint);
    }
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: default(string?), localName: "Certificate", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before the child elements, because XmlWriter throws if an attribute
        // follows element content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// ToXmlAsync calls this override, which is how the thumbprint element gets into the XML
    /// output.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Base elements are written first, so thumbprint always ends up as the last child element.
        await writer.WriteStringToElementAsync("thumbprint", default(string?), default(string?), Thumbprint).ConfigureAwait(false);
    }
    /// <summary>
    /// This is a fixed path, so every Certificate reports the same relationship under "r".
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Principals/ServicePrincipals/Certificate";
    /// <summary>
    /// Init-only: the value is set by a constructor, an object initializer or a with-expression,
    /// and is fixed after that.
    /// </summary>
    [JsonPropertyName("thumbprint")]
    [XmlElement("thumbprint")]
    public string Thumbprint { get; init; }
    /// <summary>
    /// This builds "Certificate { ", the members, " }"; because PrintMembers here always returns
    /// true, the closing space is always added.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("Certificate");
        builder.Append(" { ");
        if (this.PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma is added only when the base printed something, which avoids a leading ", "
        // before "Thumbprint = ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Thumbprint = ");
        builder.Append(Thumbprint);
        // This returns true unconditionally because Thumbprint is always printed, even when it is
        // null, which prints as an empty value.
        return true;
    }
    public override int GetHashCode()
    {
        // The base hash is multiplied by a constant before the thumbprint hash is added. For
        // example, a base hash of 2 becomes -3042268590, which in unchecked int arithmetic wraps
        // to 1252698706. A null Thumbprint hashes through the default comparer rather than
        // throwing.
        return base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Thumbprint);
    }
    public bool Equals(Certificate? other)
    {
        // The thumbprint comparison runs only when base.Equals succeeds, and it uses the default
        // string comparer, so the match is ordinal and case-sensitive.
        return (object)this == other || base.Equals((EdgeOut?)other) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Thumbprint, other!.Thumbprint);
    }
    /// <summary>
    /// The copy constructor used by with-expressions copies Thumbprint explicitly, because the base
    /// copy covers only the base's state.
    /// </summary>
    private Certificate(Certificate original) : base(original)
    {
        Thumbprint = original.Thumbprint;
    }
}

/// <summary>
/// These JSON extensions pass GetCertificate as the factory, so every path ends in the internal
/// JsonElement constructor.
/// </summary>
public static class CertificateJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this System.Text.Json.JsonElement element)
        => new Certificate(element);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetCertificate);
    /// <summary>
    /// This does the same as the named GetCertificate, but through TryGetObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Certificate TryGetCertificate(this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetCertificate);
    /// <summary>
    /// The helper's result is cast to the read-only list type; each element is built by
    /// GetCertificate.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Certificate> GetCertificateArray(this System.Text.Json.JsonElement element)
        => (System.Collections.Generic.IReadOnlyList<Certificate>)element.GetObjectArray(GetCertificate);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Certificate> GetCertificateArray(this System.Text.Json.JsonElement element, string propertyName)
        => (System.Collections.Generic.IReadOnlyList<Certificate>)element.GetObjectArray(propertyName, GetCertificate);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Certificate> TryGetCertificateArray(this System.Text.Json.JsonElement element, string propertyName)
        => (System.Collections.Generic.IReadOnlyList<Certificate>)element.TryGetObjectArray(propertyName, GetCertificate);
}

/// <summary>
/// A null prefix becomes "ns", and a null manager is built for prefix "ns" and the 2030.5
/// namespace. The "thumbprint" child is resolved with the same prefix and manager.
/// </summary>
public static class CertificateXmlSerializer
{
    /// <summary>
    /// The manager default is built with prefix "ns" whatever defaultPrefix the caller passes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificateFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => new Certificate(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// The named child is found with the resolved prefix and manager, then handed to the
    /// single-element overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificateFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Certificate TryGetCertificateFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);
    /// <summary>
    /// The elements found are copied into an immutable array, so the returned list does not follow
    /// later changes to the XML.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Certificate> GetCertificateArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetCertificateFromElement).ToImmutableArray();
    /// <summary>
    /// When the helper returns null, the null-conditional makes this method return null instead of
    /// an empty array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Certificate> TryGetCertificateArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default(string?), System.Xml.XmlNamespaceManager? nsmgr = default(System.Xml.XmlNamespaceManager?))
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetCertificateFromElement)?.ToImmutableArray();
}

/*
 * Models a graph edge record that adds a certificate thumbprint to the state inherited from
 * EdgeOut and moves it in and out of JSON and XML. Reading and writing both run base first and
 * thumbprint last. The two static extension classes are the parsing entry points, and every
 * overload ends in the JsonElement or XmlElement constructor. Equality, hashing and ToString
 * extend the base versions with the thumbprint, so two edges that differ only in thumbprint stay
 * distinct.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Graph.Edges;
using System.Linq;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

[XmlType(TypeName="Certificate",Namespace="urn:ieee:std:2030.5:ns")]
public sealed record Certificate: EdgeOut, ICertificate, IEquatable<Certificate>
{
    /// <summary>
    /// Returning this type makes record equality treat a Certificate as unequal to any other
    /// EdgeOut record, even one holding the same inherited values.
    /// </summary>
    protected override System.Type EqualityContract => typeof(Certificate);

    public Certificate(System.Guid id, System.String relatedPartitionKey, System.Guid sinkId, System.String thumbprint, System.Guid vertexId): base(id,relatedPartitionKey,sinkId,vertexId)
    {
        Thumbprint = thumbprint;
    }

    /// <summary>
    /// The base constructor reads the shared edge fields from the same object before the thumbprint
    /// property is read here.
    /// </summary>
    internal Certificate(System.Text.Json.JsonElement json) : base (json)
    {
        Thumbprint =json.GetString("thumbprint");
    }

    internal Certificate(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
     : base(xmlElement,defaultPrefix,nsmgr)
    {
        // Looks up the thumbprint child with the same prefix and namespace manager that the base
        // used for the shared fields.
        Thumbprint = xmlElement.GetStringFromElement("thumbprint",defaultPrefix,nsmgr);
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Appended after the base output, so thumbprint is the last JSON property this record
        // writes.
        writer.WriteString("thumbprint", Thumbprint);
    }

   public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
       await writer.WriteStartElementAsync(null, "Certificate", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before any child element because XmlWriter cannot add attributes once
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // Base elements come first, so the thumbprint element follows the inherited ones in
        // document order.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
       await writer.WriteStringToElementAsync("thumbprint",null, null, Thumbprint).ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed relationship name tags every Certificate edge; it is computed, not stored, so no
    /// constructor or reader sets it.
    /// </summary>
    [JsonPropertyName("r")]
    [System.Xml.Serialization.XmlElement("r")]
    public override string Relationship => "Actors/Applications/TorrinixApplications/Certificate";

    /// <summary>
    /// Backing field for Thumbprint; being readonly, it is set only in constructors or the init
    /// accessor, so a Certificate does not change after construction except through a with copy.
    /// </summary>
    private readonly string _thumbprint;

    [JsonPropertyName("thumbprint")]
    [System.Xml.Serialization.XmlElement("thumbprint")]
    public string Thumbprint
    {
        get => _thumbprint;
        init => _thumbprint = value;
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("Certificate");
        builder.Append(" { ");
        // PrintMembers here always returns true, so the space before the closing brace is always
        // added; if the base prints a, the output reads Certificate { a, Thumbprint = x }.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // The comma is added only when the base printed something, so an empty base puts
        // Thumbprint = x right after the opening brace.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Thumbprint = ");
        builder.Append(Thumbprint);
        return true;
    }
    public override int GetHashCode()
    {
        // Combines the hashes by multiplying the base hash by a constant and adding the thumbprint
        // hash; a null thumbprint hashes to zero through the default comparer.
        return base.GetHashCode()*-1521134295 + EqualityComparer<string?>.Default.GetHashCode(_thumbprint!);
    }
    public bool Equals(Certificate? other)
    {
        // Reference identity short-circuits; otherwise the base compares inherited state, and then
        // the thumbprints are compared ordinally.
        return ReferenceEquals(this, other) || base.Equals((EdgeOut?)other) && EqualityComparer<string?>.Default.Equals(_thumbprint, other._thumbprint);
    }
    /// <summary>
    /// Copy constructor used by with expressions; the base copies the inherited state, then the
    /// thumbprint field is copied.
    /// </summary>
    private Certificate(Certificate original) : base(original)
    {
        _thumbprint = original._thumbprint;
    }
}



/// <summary>
/// Extension methods that parse a Certificate from JSON; the named-property and array overloads
/// pass the first overload to shared helpers as the per-object parser.
/// </summary>
public static class CertificateJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this System.Text.Json.JsonElement element)
      =>  new Certificate(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificate(this System.Text.Json.JsonElement element, string propertyName)
      =>    element.GetObject(propertyName, GetCertificate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate TryGetCertificate(this System.Text.Json.JsonElement element, string propertyName)
      =>     element.TryGetObject(propertyName, GetCertificate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> GetCertificateArray(this System.Text.Json.JsonElement element)
      =>  element.GetObjectArray(GetCertificate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> GetCertificateArray(this System.Text.Json.JsonElement element, string propertyName)
      =>  element.GetObjectArray(propertyName, GetCertificate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> TryGetCertificateArray(this System.Text.Json.JsonElement element, string propertyName)
      =>  element.TryGetObjectArray(propertyName, GetCertificate);
}




/// <summary>
/// XML counterparts of the JSON readers; a null prefix becomes ns, and a null manager is built for
/// that same ns prefix and the element's namespace URI, so both fallbacks agree.
/// </summary>
public static class CertificateXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificateFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>  new Certificate(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The named-property and array forms hand GetCertificateFromElement to the shared helpers as
    /// the per-element parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate GetCertificateFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>    xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Certificate TryGetCertificateFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>     xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> GetCertificateArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
              => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Certificate> TryGetCertificateArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
             => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCertificateFromElement);
}

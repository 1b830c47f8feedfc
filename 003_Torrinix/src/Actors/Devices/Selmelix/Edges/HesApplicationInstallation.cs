/*
 * Models one outgoing graph edge as an immutable record that adds no data of its own.
 * Construction, JSON output, printing, equality and hashing all forward to EdgeOut; the type
 * itself fixes only its XML element name, the 2030.5 namespace and the constant Relationship
 * value. The two static classes are how instances are read. Each builds a single instance through
 * an internal constructor, and its by-property-name and array variants pass that single-instance
 * method to shared helpers as the factory for each item.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using Torrinix.Actors.HesApplications.Edges;

namespace Torrinix.Actors.Devices.Selmelix.Edges;

[XmlType(
    Namespace="urn:ieee:std:2030.5:ns",
    TypeName="HesApplicationInstallation")]
public sealed record HesApplicationInstallation:
    EdgeOut,
    IHesApplicationInstallation
{
    /// <summary>
    /// All four values are handed unchanged to the EdgeOut constructor.
    /// </summary>
    public HesApplicationInstallation(
        Guid id,
        string relatedPartitionKey,
        Guid sinkId,
        Guid vertexId)
        : base(
            id,
            relatedPartitionKey,
            sinkId,
            vertexId)
    {
    }

    /// <summary>
    /// Outside this assembly this is reachable only through
    /// HesApplicationInstallationJsonSerializer; EdgeOut reads the element.
    /// </summary>
    internal HesApplicationInstallation(
        JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Reached through HesApplicationInstallationXmlSerializer, which supplies the "ns" prefix and
    /// a namespace manager when the caller passes null.
    /// </summary>
    internal HesApplicationInstallation(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// No properties are added here, so the JSON output is exactly what EdgeOut writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves the choice of prefix for the 2030.5 namespace to the writer.
        await writer.WriteStartElementAsync(null,
            "HesApplicationInstallation", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child content, because XmlWriter rejects an
        // attribute once content has been written inside the element, so these two calls cannot
        // swap places.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Constant for this edge kind, serialized under the short key "r" in both JSON and XML.
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/Selmelix/HesApplicationInstallation";

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("HesApplicationInstallation");
        builder.Append(" { ");
        // Follows the record's "Name { members }" layout. With nothing printed the result is
        // "HesApplicationInstallation { }". When PrintMembers reports output such as "X = 1", a
        // space goes before the brace, giving "HesApplicationInstallation { X = 1 }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(
        StringBuilder builder)
    {
        // Nothing is added here, so whatever EdgeOut prints is the whole member list.
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        // Stays consistent with Equals, which also defers entirely to the base comparison.
        return base.GetHashCode();
    }

    public bool Equals(
        HesApplicationInstallation? other)
    {
        // The same instance is equal without any further comparison.
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // A null argument is never equal, and the base call below never receives null.
        if (other == null)
        {
            return false;
        }

        // With no fields of its own, this type leaves equality entirely to EdgeOut.
        if (base.Equals(
                other) == false)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Copy constructor used by `with` expressions on this record; all state is copied through
    /// EdgeOut.
    /// </summary>
    private HesApplicationInstallation(
        HesApplicationInstallation original)
        : base(original)
    {
    }
}

/// <summary>
/// Each reader replaces a null prefix with "ns" and a null manager with one that binds "ns" to the
/// 2030.5 namespace, so the fallback prefix resolves in the fallback manager.
/// </summary>
public static class HesApplicationInstallationXmlSerializer
{
    /// <summary>
    /// Reads the element it is called on; the other methods here pass this overload as the per-item
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation GetHesApplicationInstallationFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return new HesApplicationInstallation(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation GetHesApplicationInstallationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation? TryGetHesApplicationInstallationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationFromElement);
    }

    /// <summary>
    /// Each item is built by the single-element overload above and returned in a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation>? TryGetHesApplicationInstallationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationFromElement);
    }
}

/// <summary>
/// Mirrors the XML readers without prefixes or namespace managers; every path ends in the internal
/// JsonElement constructor.
/// </summary>
public static class HesApplicationInstallationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation GetHesApplicationInstallation(
        this JsonElement element)
    {
        return new HesApplicationInstallation(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation GetHesApplicationInstallation(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObject(
            propertyName,
            GetHesApplicationInstallation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallation? TryGetHesApplicationInstallation(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObject(
            propertyName,
            GetHesApplicationInstallation);
    }

    /// <summary>
    /// Treats the element itself as the array, without looking up a property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArray(
        this JsonElement element)
    {
        return element.GetObjectArray(
            GetHesApplicationInstallation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(
            propertyName,
            GetHesApplicationInstallation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallation>? TryGetHesApplicationInstallationArray(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(
            propertyName,
            GetHesApplicationInstallation);
    }
}

/*
 * Represents an incoming graph edge that carries no data beyond its EdgeIn base, together with
 * static helpers that read it from JSON and XML. The record adds only its EqualityContract, a
 * fixed Relationship value and the element name used by ToXmlAsync. Construction, ToJson, member
 * printing, hashing and equality all defer to the base. The helper classes wrap the internal
 * constructors: the single-element readers build one instance, and the named-property readers pass
 * those readers as the parser to shared Get, TryGet and array helpers.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Edges;

[XmlType("SelmelixDevice", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixDevice : EdgeIn, ISelmelixDevice
{
    /// <summary>
    /// Without this override, a SelmelixDevice could compare equal to another edge type that has
    /// the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixDevice);

    /// <summary>
    /// All four values go unchanged to the base constructor, and there is no other state to set.
    /// </summary>
    public SelmelixDevice(
        Guid id,
        string? relatedPartitionKey,
        Guid sinkId,
        Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {

    }

    /// <summary>
    /// The serializer classes below call these internal constructors. This one reads only what the
    /// base reads from the JSON object.
    /// </summary>
    internal SelmelixDevice(System.Text.Json.JsonElement json)
        : base(json)
    {

    }

    /// <summary>
    /// The prefix and the namespace manager are passed on untouched. The XML helpers supply "ns"
    /// and a default manager when callers give none.
    /// </summary>
    internal SelmelixDevice(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {

    }

    /// <summary>
    /// This is serialized under "r" and sets this edge kind apart from other records that share the
    /// same base fields.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("r")]
    [System.Xml.Serialization.XmlElement("r")]
    public override string Relationship => "Actors/HesApplications/SelmelixDevice";


    /// <summary>
    /// There is nothing to add beyond the base, so the JSON output is exactly the base fields.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// The element has no prefix, and only the namespace URI qualifies it. Attributes come before
    /// elements because an XmlWriter rejects attributes once child content exists.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixDevice", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The output is "SelmelixDevice { &lt;base members&gt; }". When the base prints nothing it
    /// becomes "SelmelixDevice { }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("SelmelixDevice");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The base result is returned unchanged, and ToString uses it to decide whether to add the
    /// space before the closing brace.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <summary>
    /// There are no members to mix in, so the hash is the base hash. The same holds for equality
    /// beyond the reference check.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(SelmelixDevice? other) => (object)this == other || base.Equals(other);
}

/// <summary>
/// Get methods return non-nullable results, and TryGet methods return nullable ones. The
/// property-name and array overloads give GetSelmelixDevice to the shared helpers as the
/// per-element parser.
/// </summary>
public static class SelmelixDeviceJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDevice(this System.Text.Json.JsonElement element)
    {
        // Parses the element itself, not a named child, by calling the internal JSON constructor.
        return new SelmelixDevice(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDevice(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixDevice);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice? TryGetSelmelixDevice(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetSelmelixDevice);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this System.Text.Json.JsonElement element)
    {
        // Treats the element itself as the array, and each item is built with GetSelmelixDevice.
        return element.GetObjectArray(GetSelmelixDevice);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixDevice);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDevice>? TryGetSelmelixDeviceArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixDevice);
    }

}

/// <summary>
/// A missing prefix becomes "ns". A missing manager is replaced by one built by
/// DefaultNamespaceManager for "ns" and the SelmelixDevice namespace URI, so every overload can be
/// called with the element alone.
/// </summary>
public static class SelmelixDeviceXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDeviceFromElement(
        this System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This overload reads xmlElement itself. It resolves both defaults before the internal
        // constructor, which needs non-null values.
        return new SelmelixDevice(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDeviceFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved before GetObjectFromElement runs, and the single-element
        // reader is passed as its parser.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSelmelixDeviceFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice? TryGetSelmelixDeviceFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This is the same lookup as GetSelmelixDeviceFromElement with a property name, but it
        // returns a nullable result.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSelmelixDeviceFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Each item of the named list is read with the single-element reader, using the resolved
        // prefix and manager.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSelmelixDeviceFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixDevice>? TryGetSelmelixDeviceArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // This is the nullable-returning list reader, with its defaults resolved like the others.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSelmelixDeviceFromElement);
    }
}

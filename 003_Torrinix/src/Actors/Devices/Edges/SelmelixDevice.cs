/*
 * Defines SelmelixDevice, a sealed EdgeIn record with no fields of its own and a fixed
 * relationship tag, plus two extension classes that build instances from JSON and XML elements.
 * Reading goes from a JsonElement or XmlElement through those extension methods to the internal
 * constructors, which leave all field parsing to EdgeIn. Writing, equality, hashing and member
 * printing also defer to the base record, so the EdgeIn fields decide all of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// The type name and namespace here match the element that ToXmlAsync writes, so rename both
/// together.
/// </summary>
[XmlType(TypeName = "SelmelixDevice", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixDevice : EdgeIn, ISelmelixDevice
{
    /// <summary>
    /// EqualityContract keeps a SelmelixDevice unequal to other EdgeIn subtypes that hold the same
    /// field values.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixDevice);

    public SelmelixDevice(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    /// <summary>
    /// This constructor is internal, so outside code reaches it through
    /// SelmelixDeviceJsonSerializer, and EdgeIn reads every field.
    /// </summary>
    internal SelmelixDevice(JsonElement json)
        : base(json)
    {
    }
  
    /// <summary>
    /// SelmelixDeviceXmlSerializer always supplies both arguments, falling back to the "ns" prefix
    /// bound to urn:ieee:std:2030.5:ns.
    /// </summary>
    internal SelmelixDevice(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }


    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <summary>
    /// Attributes must follow the start element and come before any child elements, because
    /// XmlWriter rejects attributes once element content has been written. The null prefix lets the
    /// writer pick or reuse a prefix for the namespace.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixDevice", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This is a constant tag serialized under the short name "r" in both JSON and XML.
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/SelmelixDevice";

    /// <summary>
    /// If PrintMembers appends "Id = 1" and returns true, the result is "SelmelixDevice { Id = 1
    /// }". If it returns false, the result is "SelmelixDevice { }".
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

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode() =>
        base.GetHashCode();

    /// <summary>
    /// The same reference returns true at once. Otherwise the base record compares, which is enough
    /// because this type adds no fields.
    /// </summary>
    public bool Equals(SelmelixDevice? other)
        => (object)this == other || base.Equals(other);

    /// <summary>
    /// This private copy constructor is what record cloning uses, for example in a with expression.
    /// </summary>
    private SelmelixDevice(SelmelixDevice original)
        : base(original)
    {
    }
}

/// <summary>
/// Each lookup passes GetSelmelixDevice as the per-object factory to the Torrinix.Text.Json
/// helpers. Those helpers decide how a property is located and how a missing one is handled, and
/// the Try variants return nullable results.
/// </summary>
public static class SelmelixDeviceJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDevice(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDevice(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSelmelixDevice);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice? TryGetSelmelixDevice(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixDevice);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this JsonElement element)
        => element.GetObjectArray(GetSelmelixDevice);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixDevice);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDevice>? TryGetSelmelixDeviceArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixDevice);
}

/// <summary>
/// Each overload replaces a null defaultPrefix with "ns" and a null nsmgr with a manager built from
/// the element that binds "ns" to urn:ieee:std:2030.5:ns. The element-building overload is then
/// passed to the generic helper as the factory.
/// </summary>
public static class SelmelixDeviceXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice GetSelmelixDeviceFromElement(this XmlElement xmlElement,  string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDevice? TryGetSelmelixDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDevice>? TryGetSelmelixDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);
}

namespace Torrinix.Actors.Devices;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// Generic metering device meta data description.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "MetaDataDefinition")]
public sealed record MetaDataDefinition : IMetaDataDefinition, IGraphSerializable
{
    /// <summary>
    /// Construct a <see cref="MetaDataDefinition"/> instance.
    /// </summary>
    /// <param name="isInstalled">Is it installed.</param>
    /// <param name="brand">Device brand or name.</param>
    /// <param name="model">Device model number or serial number.</param>
    public MetaDataDefinition(bool isInstalled, string? brand = null, string? model = null)
    {
        // Brand and model are optional and stay null when omitted; only the installed flag is
        // required to build an instance.
        Brand        = brand;
        IsInstalled  = isInstalled;
        Model        = model;
    }

    /// <summary>
    /// Device brand or name.
    /// </summary>
    [JsonPropertyName("brand")]
    [XmlElement("brand")]
    public string? Brand { get; init; }

    /// <summary>
    /// Is it installed.
    /// </summary>
    [JsonPropertyName("installed")]
    [XmlElement("installed")]
    public bool IsInstalled { get; init; }

    /// <summary>
    /// Device model number or serial number.
    /// </summary>
    [JsonPropertyName("model")]
    [XmlElement("model")]
    public string? Model { get; init; }

    /// <summary>
    /// Builds an instance from a JSON object. Brand and model are read with the tolerant getter, so
    /// a missing property leaves them null, while "installed" is read with the strict getter and
    /// must be present as a boolean. The property names here must stay in step with the
    /// JsonPropertyName attributes and with ToJson, or a written object will not read back.
    /// </summary>
    internal MetaDataDefinition(JsonElement json)
    {
        Brand        = json.TryGetString("brand");
        // This is the only field without a fallback, matching the constructor, where the installed
        // flag is the one required argument.
        IsInstalled  = json.GetBoolean("installed");
        Model        = json.TryGetString("model");
    }

    /// <summary>
    /// Builds an instance from XML child elements qualified by the given prefix, which must be
    /// mapped in the namespace manager to the 2030.5 namespace for the lookups to match. The public
    /// extension methods supply "ns" and a default manager when the caller passes none.
    /// </summary>
    internal MetaDataDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Brand        = xmlElement.TryGetStringFromElement("brand", defaultPrefix, nsmgr);
        // As in the JSON path, the installed element is read strictly while brand and model may be
        // absent.
        IsInstalled  = xmlElement.GetBooleanFromElement("installed", defaultPrefix, nsmgr);
        Model        = xmlElement.TryGetStringFromElement("model", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Brand is written through the null-aware writer, so a null brand and a null model yield
        // an object holding only "installed". The JSON reader accepts such an object, because it
        // treats both strings as optional.
        writer.SafeWriteString("brand", Brand);
        writer.WriteBoolean("installed", IsInstalled);
        writer.SafeWriteString("model", Model);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace are repeated from the XmlType attribute on the record. If
        // either is changed here, the attribute must be changed to match, or the two serialization
        // paths will disagree.
        await writer.WriteStartElementAsync(null, "MetaDataDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // The record has no XML attributes, so this step writes nothing. It is kept so the start,
        // attributes, elements and end sequence matches that of other graph-serializable types.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Children are written unqualified, with a null prefix and namespace, so they fall into
        // the default namespace set by the enclosing start element. Element order is brand,
        // installed, model. A null brand or model is passed to the null-aware helper while
        // installed is always emitted, which keeps the output readable by the strict installed
        // lookup.
        await writer.SafeWriteStringToElementAsync("brand", null, null, Brand).ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("installed", null, null, IsInstalled).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);
    }
}

/// <summary>
/// Defines the <see cref="System.Text.Json"/> extensions for the <see cref="MetaDataDefinition"/> objects.
/// </summary>
public static class MetaDataDefinitionJsonSerializer
{
    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a <see cref="MetaDataDefinition"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <returns>The <see cref="MetaDataDefinition"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MetaDataDefinition GetMetaDataDefinition(this JsonElement element)
      => new (element);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a <see cref="MetaDataDefinition"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="MetaDataDefinition"/>.</param>
    /// <returns>The <see cref="MetaDataDefinition"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MetaDataDefinition GetMetaDataDefinition(this JsonElement element, string propertyName)
      => element.GetObject(propertyName, GetMetaDataDefinition);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a <see cref="MetaDataDefinition"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="MetaDataDefinition"/>.</param>
    /// <returns>The <see cref="MetaDataDefinition"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MetaDataDefinition? TryGetMetaDataDefinition(this JsonElement element, string propertyName)
      => element.TryGetObject(propertyName, GetMetaDataDefinition);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a sequence of <see cref="MetaDataDefinition"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <returns>The sequence of <see cref="MetaDataDefinition"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MetaDataDefinition> GetMetaDataDefinitionArray(this JsonElement element)
      => element.GetObjectArray(GetMetaDataDefinition);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a sequence of <see cref="MetaDataDefinition"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="IReadOnlyList{T}"/>.</param>
    /// <returns>The sequence of <see cref="MetaDataDefinition"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MetaDataDefinition> GetMetaDataDefinitionArray(this JsonElement element, string propertyName)
      => element.GetObjectArray(propertyName, GetMetaDataDefinition);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a sequence of <see cref="MetaDataDefinition"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="IReadOnlyList{T}"/>.</param>
    /// <returns>The sequence of <see cref="MetaDataDefinition"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MetaDataDefinition>? TryGetMetaDataDefinitionArray(this JsonElement element, string propertyName)
      => element.TryGetObjectArray(propertyName, GetMetaDataDefinition);
}

/// <summary>
/// Defines the XML extensions for the <see cref="MetaDataDefinition"/> objects.
/// </summary>
public static class MetaDataDefinitionXmlSerializer
{
    /// <summary>
    /// Creates an instance of a <see cref="MetaDataDefinition"/> structure from a <see cref="XmlElement"/> using a default namespace 'ns', and urn:ieee:std:2030.5:ns.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to be read from.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>An instance of the <see cref="MetaDataDefinition"/> structure.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MetaDataDefinition GetMetaDataDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Creates an instance of a <see cref="MetaDataDefinition"/> structure from a <see cref="XmlElement"/> using a default namespace 'ns', and urn:ieee:std:2030.5:ns.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to be read from.</param>
    /// <param name="propertyName">The XML element name to be converted.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>An instance of the <see cref="MetaDataDefinition"/> structure.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MetaDataDefinition GetMetaDataDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMetaDataDefinitionFromElement);

    /// <summary>
    /// Creates an instance of a <see cref="MetaDataDefinition"/> structure from a <see cref="XmlElement"/> using a default namespace 'ns', and urn:ieee:std:2030.5:ns.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to be read from.</param>
    /// <param name="propertyName">The XML element name to be converted.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>An instance of the <see cref="MetaDataDefinition"/> structure.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MetaDataDefinition? TryGetMetaDataDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMetaDataDefinitionFromElement);

    /// <summary>
    /// Creates a sequence of <see cref="MetaDataDefinition"/> structures from a <see cref="XmlElement"/> using a default namespace 'ns', and urn:ieee:std:2030.5:ns.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to be read from.</param>
    /// <param name="propertyName">The XML element name to be converted.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The sequence of <see cref="MetaDataDefinition"/> structures.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MetaDataDefinition> GetMetaDataDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMetaDataDefinitionFromElement);

    /// <summary>
    /// Creates a sequence of <see cref="MetaDataDefinition"/> structures from a <see cref="XmlElement"/> using a default namespace 'ns', and urn:ieee:std:2030.5:ns.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to be read from.</param>
    /// <param name="propertyName">The XML element name to be converted.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
    /// <returns>The sequence of <see cref="MetaDataDefinition"/> structures.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MetaDataDefinition>? TryGetMetaDataDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetMetaDataDefinitionFromElement);
}

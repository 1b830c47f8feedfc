/*
 * Component holds a required name plus an optional Evse and instance, and maps that shape to and
 * from JSON and XML. It can be built directly, from a JsonElement, or from an XmlElement whose
 * prefix and namespace manager are already resolved, which the ComponentXmlSerializer extensions
 * supply. ToJson writes only the three properties into an object the caller opens. ToXmlAsync
 * writes the whole Component element, calling WriteXmlAttributesAsync and then
 * WriteXmlElementsAsync between its start and end tags.
 */
#pragma warning disable IDE0005
using System;
using System.Security;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Schema;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// The XML type name and namespace here match the element name and namespace that ToXmlAsync writes
/// by hand.
/// </summary>
[XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="Component")]
public sealed record Component
:
    IComponent,
    IGraphSerializable,
    IXmlSerialize,
    IJsonSerialize
{
    public Component(string name, IEvse? evse = null, string? instance = null)
    {
        this.Evse = evse;
        Instance = instance;
        Name = name;
    }

    internal Component(JsonElement json)
    {
        // Evse and instance are read with the Try getters and name with the plain getter, matching
        // which of the properties are nullable.
        this.Evse = json.TryGetEvse("evse");
        Instance = json.TryGetString("instance");
        Name = json.GetString("name");
    }

    internal Component(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        // Evse is looked up with defaultPrefix, so it is resolved
        // through the "ns" prefix the way instance and name are.
        this.Evse = xmlElement.TryGetEvseFromElement("evse", defaultPrefix, nsmgr);
        Instance = xmlElement.TryGetStringFromElement("instance", defaultPrefix, nsmgr);
        Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes the Component to a JSON utf8 stream.
    /// </summary>
    /// <param name="writer">A Utf8JsonWriter to write the component to.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // No start or end object is written here, so the caller must wrap these properties in its
        // own JSON object.
        writer.SafeWriteObject("evse", Evse);
        writer.SafeWriteString("instance", Instance);
        writer.WriteString("name", Name);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Component", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        // Attributes have to come straight after the start tag, before any child content, which is
        // why this call runs before WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {

        // Component has no XML attributes, so an already completed ValueTask is returned and the
        // writer is left untouched.
        return new ValueTask();
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectToElementAsync("evse", null, null, Evse)
                    .ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("instance", null, null, Instance)
                    .ConfigureAwait(false);

        await writer.WriteStringToElementAsync("name", null, null, Name)
                    .ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the Evse property.
    /// </summary>
    [JsonPropertyName("evse")]
    [XmlElement("evse")]
    public IEvse? Evse { get; init; }

    /// <summary>
    /// Gets the Instance property.
    /// </summary>
    [JsonPropertyName("instance")]
    [XmlElement("instance")]
    public string? Instance { get; init; }

    /// <summary>
    /// Gets the Name property.
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }
}

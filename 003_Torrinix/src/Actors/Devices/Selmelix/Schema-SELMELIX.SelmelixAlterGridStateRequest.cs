/*
 * Carries one isOffGrid boolean, read from a JSON object or an XML element and written back as
 * that single field. The XML form wraps it in a SelmelixAlterGridStateRequest element in the
 * 2030.5 namespace, while the JSON form writes only the bare property.
 */
#pragma warning disable CA1062

using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
///     Represents the SEP 2 datatype with the XML Schema name of SelmelixAlterGridStateRequest
/// </summary>
[XmlType("SelmelixAlterGridStateRequest", Namespace = "urn:ieee:std:2030.5:ns")]

public sealed record SelmelixAlterGridStateRequest : ISelmelixAlterGridStateRequest
{
/// <inheritdoc />
public SelmelixAlterGridStateRequest(bool isOffGrid)
    {
        this.IsOffGrid = isOffGrid;
    }

    internal SelmelixAlterGridStateRequest(JsonElement json)
    {
        // A Get helper is used here rather than a TryGet one, since the bool property has no null
        // state to fall back on.
        this.IsOffGrid = json.GetBoolean("isOffGrid");
    }

    internal SelmelixAlterGridStateRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.IsOffGrid = xmlElement.GetBooleanFromElement("isOffGrid", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // The caller must have opened the enclosing JSON object, because this writes one property
        // and nothing around it.
        writer.WriteBoolean("isOffGrid", IsOffGrid);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start tag must precede the attributes, and the attributes must precede the child
        // elements, for the XmlWriter to accept them.
        await writer.WriteStartElementAsync(null, "SelmelixAlterGridStateRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so an already completed task is returned.
        return ValueTask.CompletedTask;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteBooleanToElementAsync("isOffGrid", null, null, IsOffGrid).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("isOffGrid")]
    [XmlElement("isOffGrid")]
    public bool IsOffGrid { get; init; }
}

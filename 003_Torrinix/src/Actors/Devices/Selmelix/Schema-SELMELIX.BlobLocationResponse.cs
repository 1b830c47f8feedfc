/*
 * Holds a blob location reply: a required location URI and an optional remote path. It is built
 * from caller values, a JSON object or an XML element, and written back as JSON properties or as
 * an XML element in the 2030.5 namespace. Both writers emit location first, then remotePath, and
 * ToXmlAsync wraps the child elements in its own start and end tags.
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
///     Represents the SEP 2 datatype with the XML Schema name of BlobLocationResponse
/// </summary>
[XmlType("BlobLocationResponse", Namespace = "urn:ieee:std:2030.5:ns")]

public sealed record BlobLocationResponse : IBlobLocationResponse
{
/// <inheritdoc />
public BlobLocationResponse(Uri location, string? remotePath = null)
    {
        Location = location;
        RemotePath = remotePath;
    }

    internal BlobLocationResponse(JsonElement json)
    {
        // location goes through a Get helper and remotePath through a TryGet helper, so only
        // remotePath is read as optional and may end up null.
        Location = json.GetUri("location");
        RemotePath = json.TryGetString("remotePath");
    }

    internal BlobLocationResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Same split as the JSON constructor. The XML serializer extensions supply "ns" and the
        // element's default namespace manager when a caller passes neither.
        Location = xmlElement.GetUriFromElement("location", defaultPrefix, nsmgr);
        RemotePath = xmlElement.TryGetStringFromElement("remotePath", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the two properties are written, so the caller must open and close the enclosing
        // JSON object around this call.
        writer.WriteUri("location", Location);
        writer.SafeWriteString("remotePath", RemotePath);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes go straight after the start tag and before any child element, because an
        // XmlWriter cannot add attributes once element content has begun.
        await writer.WriteStartElementAsync(null, "BlobLocationResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteUriToElementAsync("location", null, null, Location).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("remotePath", null, null, RemotePath).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("location")]
    [XmlElement("location")]
    public Uri Location { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("remotePath")]
    [XmlElement("remotePath")]
    public string? RemotePath { get; init; }
}

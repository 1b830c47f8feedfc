/*
 * An immutable record carrying a single Guid, Id, that can be read from JSON or XML and written
 * back to either format. The JSON and XML constructors are internal, so code outside the assembly
 * reaches them through the matching serializer extension classes.
 */
#nullable enable
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;

namespace Torrinix.Actors.HesApplications;

[XmlType(TypeName = "HesApplicationInstallationResetRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationInstallationResetRequest : IHesApplicationInstallationResetRequest, IGraphSerializable
{
    public HesApplicationInstallationResetRequest(Guid id)
    {
        Id = id;
    }

    internal HesApplicationInstallationResetRequest(JsonElement json)
    {
        Id = json.GetGuid("id");
    }

    internal HesApplicationInstallationResetRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("id", Id);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // These steps must run in this order. XmlWriter accepts attributes only right after a
        // start element, so attributes are written before the child elements, and the element is
        // closed last.
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationResetRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The record has no XML attributes, so this completes at once without writing anything.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("id", default, default, Id).ConfigureAwait(false);
    }

    [XmlElement("id")]
    [JsonPropertyName("id")]
    public Guid Id { get; init; }
}

/*
 * An immutable record that holds one contact email address and can be parsed from JSON or XML and
 * written back to either format. The public constructor is for direct creation. The two internal
 * constructors are reached through the companion JSON and XML serializer extension classes, and
 * both read contactEmailAddress with the plain, non-Try getter. ToXmlAsync emits a
 * CustomerDetailsRequest element in the urn:ieee:std:2030.5:ns namespace, with no attributes and
 * one child element.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using static System.Xml.Serialization.XmlElementExtensions;

namespace Torrinix.Actors.CustomerService;
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "CustomerDetailsRequest")]
public sealed record CustomerDetailsRequest
    : ICustomerDetailsRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public CustomerDetailsRequest(string contactEmailAddress)
    {
        ContactEmailAddress = contactEmailAddress;
    }

    internal CustomerDetailsRequest(JsonElement json)
    {
        ContactEmailAddress = json.GetString("contactEmailAddress");
    }

    internal CustomerDetailsRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ContactEmailAddress = xmlElement.GetStringFromElement("contactEmailAddress", defaultPrefix, nsmgr);
    }
    
    /// <inheritdoc cref="IJsonSerialize.ToJson"/>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("contactEmailAddress", ContactEmailAddress);
    }
    
    /// <inheritdoc cref="IXmlSerialize.ToXmlAsync"/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes are written before child elements because XmlWriter accepts attributes only
        // directly after a start element.
        await writer.WriteStartElementAsync(prefix: null, "CustomerDetailsRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc cref="IGraphSerializable.WriteXmlAttributesAsync"/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }
    /// <inheritdoc cref="IGraphSerializable.WriteXmlElementsAsync"/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The (string?) casts select the overload that takes explicit null prefix and namespace
        // strings.
        await writer.WriteStringToElementAsync("contactEmailAddress", (string?)null, (string?)null, ContactEmailAddress).ConfigureAwait(false);
    }

    [JsonPropertyName("contactEmailAddress")]
    [XmlElement("contactEmailAddress")]
    public string? ContactEmailAddress {get;init;}
}

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// Represents a request to allocate a SELMELIX resource, including the certificate request and device definition.
/// </summary>
/// <param name="CertificateRequest">The certificate request.</param>
/// <param name="Device">The SELMELIX device definition.</param>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AllocateSelmelixRequest")]
public sealed record AllocateSelmelixRequest(
    [property: JsonPropertyName("csr")][property: XmlElement("csr")] string CertificateRequest,
    [property: JsonPropertyName("def")][property: XmlElement("def")] ISelmelixDeviceDefinition Device) :
        IAllocateSelmelixRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize {

    /// <summary>
    /// Builds the request from a JSON object; the "csr" and "def" property names must match those
    /// written by ToJson, or a round trip loses data.
    /// </summary>
    internal AllocateSelmelixRequest(JsonElement json) :
        this(
            CertificateRequest: json.GetString("csr"),
            Device: json.GetSelmelixDeviceDefinition("def"))
    { }

    /// <summary>
    /// The csr and def elements are both read with the caller's prefix, so the device definition
    /// element is looked up in the request's namespace.
    /// </summary>
    internal AllocateSelmelixRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        this(
            CertificateRequest: xmlElement.GetStringFromElement("csr", defaultPrefix, nsmgr),
            Device: xmlElement.GetSelmelixDeviceDefinitionFromElement("def", defaultPrefix, nsmgr))
    { }

    /// <summary>
    /// Writes the request as JSON properties.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer) {
        // Property order here is only for output; the JSON constructor reads by name, so
        // reordering does not break reading.
        writer.WriteString("csr", CertificateRequest);
        writer.WriteObject("def", Device);
    }

    /// <summary>
    /// Writes the request as an XML element.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer) {
        // The element name and namespace must match the XmlType attribute so that XML readers and
        // this writer agree on the root element.
        await writer.WriteStartElementAsync(null, "AllocateSelmelixRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter cannot add
        // attributes once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the XML attributes of the request (none).
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default;

    /// <summary>
    /// Writes the XML child elements of the request.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
        // Null prefix and namespace let the writer inherit the enclosing namespace from the start
        // element.
        await writer.WriteStringToElementAsync("csr", null, null, CertificateRequest).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("def", null, null, Device).ConfigureAwait(false);
    }
}

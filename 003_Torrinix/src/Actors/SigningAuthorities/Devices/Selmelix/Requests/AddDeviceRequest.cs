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
/// Represents a request to add a device, containing a certificate and the device definition.
/// </summary>
/// <param name="Certificate">The device's certificate.</param>
/// <param name="Device">The device definition.</param>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceRequest")]
public sealed record AddDeviceRequest(
    [property: JsonPropertyName("cer")][property: XmlElement("cer")] string Certificate,
    [property: JsonPropertyName("device")][property: XmlElement("device")] ISelmelixDeviceDefinition Device ) :
        IAddDeviceRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize {

    /// <summary>
    /// Builds the request from a JSON object; "cer" and "device" must match the names written by
    /// ToJson.
    /// </summary>
    internal AddDeviceRequest(JsonElement json):
        this(
            Certificate: json.GetString("cer"),
            Device: json.GetSelmelixDeviceDefinition("device"))
    { }

    /// <summary>
    /// The cer and device elements are both read with the caller's prefix, so the device
    /// definition is looked up in the same namespace as cer.
    /// </summary>
    internal AddDeviceRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        this(
            Certificate: xmlElement.GetStringFromElement("cer", defaultPrefix, nsmgr),
            Device: xmlElement.GetSelmelixDeviceDefinitionFromElement("device", defaultPrefix, nsmgr))
    { }

    /// <summary>
    /// Writes the request as JSON properties.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer) {
        // Order does not matter to the JSON constructor, which reads properties by name.
        writer.WriteString("cer", Certificate);
        writer.WriteObject("device", Device);
    }

    /// <summary>
    /// Writes the request as an XML element.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer) {
        // Element name and namespace mirror the XmlType attribute on the record.
        await writer.WriteStartElementAsync(null, "AddDeviceRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, since an XmlWriter rejects attributes after
        // content.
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
        // Null prefix and namespace let the children inherit the 2030.5 namespace from the start
        // element.
        await writer.WriteStringToElementAsync("cer", null, null, Certificate).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("device", null, null, Device).ConfigureAwait(false);
    }
}

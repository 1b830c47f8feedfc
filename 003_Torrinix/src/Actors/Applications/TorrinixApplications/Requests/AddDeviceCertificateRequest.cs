/*
 * Carries a certificate and an edge device as one request record and converts it to and from JSON
 * and XML. Each format reads and writes the same two child keys, cer and device, and the property
 * attributes repeat them, so a renamed key has to change in every one of those places for round
 * trips to keep working. XML output goes through ToXmlAsync, which wraps the element-writing step
 * in an element of the urn:ieee:std:2030.5:ns namespace.
 */
#nullable enable
#pragma warning disable CS1591 // disable warnings onxml documentation

using Torrinix.Authentication.Certificates;
using Torrinix.Actors.Devices;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType("AddDeviceCertificateRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceCertificateRequest : IAddDeviceCertificateRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public AddDeviceCertificateRequest(Torrinix.Authentication.Certificates.ICertificate certificate, Torrinix.Actors.Devices.IEdgeDevice device)
    {
        this.Certificate = certificate;
        this.Device = device;
    }

    /// <summary>
    /// Internal, so only code in this assembly parses raw JSON into a request; both properties are
    /// assigned from the object's cer and device members.
    /// </summary>
    internal AddDeviceCertificateRequest(System.Text.Json.JsonElement json)
    {
        this.Certificate = json.GetCertificate("cer");
        this.Device = json.GetEdgeDevice("device");
    }

    internal AddDeviceCertificateRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        this.Certificate = xmlElement.GetCertificateFromElement("cer", "", nsmgr);
        this.Device = xmlElement.GetEdgeDeviceFromElement("device", "", nsmgr);
    }

    /// <summary>
    /// Writes only the two properties and no start or end of object, so the caller has to open and
    /// close the enclosing JSON object around this call.
    /// </summary>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        writer.WriteObject<ICertificate>("cer", this.Certificate);
        writer.WriteObject<IEdgeDevice>("device", this.Device);
    }

    public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddDeviceCertificateRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go out right after the start element and before any child element, because
        // XmlWriter accepts attributes only until element content begins; this record writes none.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        return new System.Threading.Tasks.ValueTask();
    }

    public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteObjectToElementAsync<ICertificate>("cer", null, null, this.Certificate).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync<IEdgeDevice>("device", null, null, this.Device).ConfigureAwait(false);
    }

    [JsonPropertyName("cer"), XmlElement("cer")]
    public Torrinix.Authentication.Certificates.ICertificate Certificate { get; init; }

    [JsonPropertyName("device"), XmlElement("device")]
    public Torrinix.Actors.Devices.IEdgeDevice Device { get; init; }
}

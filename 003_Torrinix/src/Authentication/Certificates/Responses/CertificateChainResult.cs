/*
 * Wraps a single certificate-chain string and moves it between code, JSON and XML. The public
 * constructor stores the string as given, while the internal ones read it from a JSON property or
 * a child element. ToXmlAsync writes a CertificateChainResult element in the 2030.5 namespace
 * holding one child.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates.Responses;

/// <summary>
/// A PEM certificate chain, leaf first, written under "cer" in JSON and XML.
/// </summary>
[XmlType("CertificateChainResult", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record CertificateChainResult : ICertificateChainResult
{
    public CertificateChainResult(string certificateChain)
    {
        CertificateChain = certificateChain;
    }

    internal CertificateChainResult(JsonElement json)
    {
        CertificateChain = json.GetString("cer");
    }

    internal CertificateChainResult(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        CertificateChain = xmlElement.GetStringFromElement("cer", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("cer", CertificateChain);
    }

    /// <summary>
    /// Attributes come before child elements because XmlWriter accepts attributes only right after
    /// a start element.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "CertificateChainResult", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes no attributes and returns an already completed ValueTask.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("cer", null, null, CertificateChain).ConfigureAwait(false);
    }

    [JsonPropertyName("cer")]
    [XmlElement("cer")]
    public string CertificateChain { get; init; }
}

/*
 * Graph vertex that stores a certificate and its identifying fields, with JSON and XML conversion.
 * Each constructor and writer first hands off to the Vertex base and then handles the seven
 * certificate fields, so base members always precede them in the output. The subject and authority
 * key identifiers and the thumbprint travel as plain strings, and the validity window as two
 * DateTimeOffset values.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// A public certificate stored in the graph as PEM text ("cer"), with the names and key
/// identifiers that link it to its issuer.
/// </summary>
[XmlType("Certificate", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Certificate : Vertex, ICertificate
{
    /// <summary>
    /// Records compare EqualityContract first, so a Certificate equals only another Certificate,
    /// never a base Vertex or a different derived record with the same values.
    /// </summary>
    protected override Type EqualityContract => typeof(Certificate);

    /// <summary>
    /// Values are stored as given, and the vertex id goes to the base constructor.
    /// </summary>
    public Certificate(string cer, Guid vertexId, DateTimeOffset notAfter, DateTimeOffset notBefore, string subject, string subjectKeyIdentifier, string thumbprint, string authorityKeyIdentifier)
        : base(vertexId)
    {
        Cer = cer;
        NotAfter = notAfter;
        NotBefore = notBefore;
        Subject = subject;
        SubjectKeyIdentifier = subjectKeyIdentifier;
        Thumbprint = thumbprint;
        AuthorityKeyIdentifier = authorityKeyIdentifier;
    }

    /// <summary>
    /// The base constructor reads the vertex members from the same object first; the names read
    /// here match those ToJson writes.
    /// </summary>
    internal Certificate(JsonElement json) : base(json)
    {
        Cer = json.GetString("cer");
        NotAfter = json.GetDateTimeOffset("notAfter");
        NotBefore = json.GetDateTimeOffset("notBefore");
        Subject = json.GetString("subject");
        SubjectKeyIdentifier = json.GetString("subjectKeyIdentifier");
        Thumbprint = json.GetString("thumbprint");
        AuthorityKeyIdentifier = json.GetString("authorityKeyIdentifier");
    }

    /// <summary>
    /// Same two-stage read from XML, using the caller's prefix and namespace manager for every
    /// child.
    /// </summary>
    internal Certificate(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Cer = xmlElement.GetStringFromElement("cer", defaultPrefix, nsmgr);
        NotAfter = xmlElement.GetDateTimeOffsetFromElement("notAfter", defaultPrefix, nsmgr);
        NotBefore = xmlElement.GetDateTimeOffsetFromElement("notBefore", defaultPrefix, nsmgr);
        Subject = xmlElement.GetStringFromElement("subject", defaultPrefix, nsmgr);
        SubjectKeyIdentifier = xmlElement.GetStringFromElement("subjectKeyIdentifier", defaultPrefix, nsmgr);
        Thumbprint = xmlElement.GetStringFromElement("thumbprint", defaultPrefix, nsmgr);
        AuthorityKeyIdentifier = xmlElement.GetStringFromElement("authorityKeyIdentifier", defaultPrefix, nsmgr);
    }

    #region Json Serialization

    /// <summary>
    /// base.ToJson runs first, so the vertex members appear before the certificate fields in the
    /// same object.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteString("cer", Cer);
        writer.WriteDateTimeOffset("notAfter", NotAfter);
        writer.WriteDateTimeOffset("notBefore", NotBefore);
        writer.WriteString("subject", Subject);
        writer.WriteString("subjectKeyIdentifier", SubjectKeyIdentifier);
        writer.WriteString("thumbprint", Thumbprint);
        writer.WriteString("authorityKeyIdentifier", AuthorityKeyIdentifier);
    }

    #endregion

    #region Xml Serialization

    /// <summary>
    /// Writes its own element name rather than calling the base ToXmlAsync. Attributes come from
    /// the inherited WriteXmlAttributesAsync, which this record does not override, and they precede
    /// the child elements.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Certificate", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Base child elements are written before the certificate fields, mirroring the JSON order.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("cer", null, null, Cer).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("notAfter", null, null, NotAfter).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("notBefore", null, null, NotBefore).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("subject", null, null, Subject).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("subjectKeyIdentifier", null, null, SubjectKeyIdentifier).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("thumbprint", null, null, Thumbprint).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("authorityKeyIdentifier", null, null, AuthorityKeyIdentifier).ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Returns the same constant for every Certificate regardless of the stored data; the
    /// attributes map it to the member name "pk".
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Authentication/Certificates/Certificate";

    [JsonPropertyName("cer")]
    [XmlElement("cer")]
    public string Cer { get; init; }

    [JsonPropertyName("notAfter")]
    [XmlElement("notAfter")]
    public DateTimeOffset NotAfter { get; init; }

    [JsonPropertyName("notBefore")]
    [XmlElement("notBefore")]
    public DateTimeOffset NotBefore { get; init; }

    [JsonPropertyName("subject")]
    [XmlElement("subject")]
    public string Subject { get; init; }

    [JsonPropertyName("subjectKeyIdentifier")]
    [XmlElement("subjectKeyIdentifier")]
    public string SubjectKeyIdentifier { get; init; }

    [JsonPropertyName("thumbprint")]
    [XmlElement("thumbprint")]
    public string Thumbprint { get; init; }

    [JsonPropertyName("authorityKeyIdentifier")]
    [XmlElement("authorityKeyIdentifier")]
    public string AuthorityKeyIdentifier { get; init; }

    #endregion
}

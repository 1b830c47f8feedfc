/*
 * Carries the answer to a signing authority certificate request as a record on ResponseMessage,
 * holding either an IGetSigningAuthorityCertificateResponse result or a RequestException.
 * Successful messages come from the public constructor and failures from ForException. Received
 * messages come from the internal JSON and XML constructors, which read the "result" member and
 * also hand the element to the base. Output goes through base.ToJson, or through ToXmlAsync, which
 * wraps the base attribute and element writers in a start and end element in the IEEE 2030.5
 * namespace.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[XmlType(TypeName = "GetSigningAuthorityCertificateResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetSigningAuthorityCertificateResponseMessage
    : ResponseMessage<IGetSigningAuthorityCertificateResponse>, IGetSigningAuthorityCertificateResponseMessage
{
    /// <summary>
    /// Records compare EqualityContract when testing equality. Returning this exact type keeps this
    /// message from comparing equal to a different record type built on the same base.
    /// </summary>
    protected override Type EqualityContract
        => typeof(GetSigningAuthorityCertificateResponseMessage);

    /// <summary>
    /// Builds a successful response to <paramref name="request"/> that carries <paramref name="result"/>.
    /// </summary>
    public GetSigningAuthorityCertificateResponseMessage(IRequestMessage request, IGetSigningAuthorityCertificateResponse result) : base(request, result)
    {
    }

    /// <summary>
    /// Private, so outside this record an error message can only be made through ForException.
    /// </summary>
    private GetSigningAuthorityCertificateResponseMessage(
        IRequestMessage request,
        RequestException error)
        : base(request, error)
    {
    }

    public static GetSigningAuthorityCertificateResponseMessage ForException(
        RequestMessage request,
        RequestException e)
        => new GetSigningAuthorityCertificateResponseMessage(request, e);

    /// <summary>
    /// Reads the payload from the "result" property, while the same element also goes to the base
    /// constructor for the rest of the message.
    /// </summary>
    internal GetSigningAuthorityCertificateResponseMessage(JsonElement json)
        : base(json.TryGetGetSigningAuthorityCertificateResponse("result"), json)
    {
    }

    internal GetSigningAuthorityCertificateResponseMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetGetSigningAuthorityCertificateResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(
        Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(
        XmlWriter writer)
    {
        // The attributes must be written right after the start element, because an XmlWriter can
        // add attributes only while the start tag is still open.
        await writer.WriteStartElementAsync(null, "GetSigningAuthorityCertificateResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
        => "Actors/Applications/TorrinixApplications/Responses/GetSigningAuthorityCertificate";

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetSigningAuthorityCertificateResponseMessage");
        builder.Append(" { ");
        // PrintMembers returns true only when it wrote something. With members the text reads
        // "GetSigningAuthorityCertificateResponseMessage { members }", and with none it reads
        // "GetSigningAuthorityCertificateResponseMessage { }", since " { " already ends in a
        // space.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(
        StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    public bool Equals(
        GetSigningAuthorityCertificateResponseMessage other)
        => object.ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions; it adds no state beyond the base copy.
    /// </summary>
    private GetSigningAuthorityCertificateResponseMessage(GetSigningAuthorityCertificateResponseMessage original) : base(original)
    {
    }
}

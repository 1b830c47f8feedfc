/*
 * Builds an error response that can carry a RequestException, from a request, a connected
 * response, JSON or XML, and every constructor hands its inputs straight to ResponseMessage. JSON
 * output adds nothing to the base. XML output wraps the base attributes and elements in an
 * ErrorResponseMessage element in the 2030.5 namespace. Type reports the discriminator
 * "Messaging/Error".
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using System.Xml.Serialization;

namespace Torrinix.Messaging;

[XmlType ("ErrorResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ErrorResponseMessage : ResponseMessage, IErrorResponseMessage
{
    /// <summary>
    /// Records compare EqualityContract in Equals, so an ErrorResponseMessage never equals another
    /// ResponseMessage type with the same field values.
    /// </summary>
    protected override Type EqualityContract => typeof(ErrorResponseMessage);

    internal ErrorResponseMessage(ConnectedResponseMessage connectedResponse, RequestException error) : base(connectedResponse, error)
    {
    }

    public ErrorResponseMessage(IRequestMessage request, bool? hasMore = null) : base(request, hasMore)
    {
    }

    /// <inheritdoc />
    private ErrorResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
    {
    }

    /// <summary>
    /// Public factory that reaches the private (request, error) constructor.
    /// </summary>
    public static ErrorResponseMessage ForException(RequestMessage request, RequestException e)
        => new ErrorResponseMessage(request, e);

    internal ErrorResponseMessage(JsonElement json) : base(json)
    {
    }

    internal ErrorResponseMessage(System.Xml.XmlElement xmlElement, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Order matters here: XmlWriter accepts attributes only between the start tag and the
        // first child content, so attributes must be written before elements.
        await writer.WriteStartElementAsync(default, "ErrorResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Messaging/Error";

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ErrorResponseMessage");
        builder.Append(" { ");
        // PrintMembers reports whether it wrote anything, so the output is "ErrorResponseMessage {
        // <members> }" when members were printed and "ErrorResponseMessage { }" when none were.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(ErrorResponseMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}

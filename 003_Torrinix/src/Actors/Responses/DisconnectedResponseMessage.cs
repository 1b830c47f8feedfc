using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

#nullable enable

namespace Torrinix.Actors.Responses;


/// <summary>
/// Message returned as the result of routing <see cref="GetDisconnectedMessage"/>
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DisconnectedResponseMessage")]
public sealed record DisconnectedResponseMessage : ResponseMessage, IDisconnectedResponseMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(DisconnectedResponseMessage);

    /// <summary>Constructor</summary>
    /// <param name="request">The request context</param>
    /// <param name="hasMore">When paging, <c>true</c> will indicate there is more data expected via paging</param>
    public DisconnectedResponseMessage(IRequestMessage    request,
                              bool? hasMore = null) : base(request, hasMore)
    {
    }
    /// <summary>
    /// Constructor that indicates an alternative error response to the request.
    /// </summary>
    /// <param name="request">The request this response is in response to</param>
    /// <param name="error">The exception that is conveyed as this response.</param>
    /// <seealso cref="ResponseMessage"/>
    private DisconnectedResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
    {
    }

    /// <summary>Construct an exception message conveying result <paramref name="e" /> for the indicated <paramref name="request" /></summary>
    /// <param name="request">ResponseMessage to construct the response</param>
    /// <param name="e">the exception to convey</param>
    public static DisconnectedResponseMessage ForException(RequestMessage request, RequestException e)
    {
        // The only route to the private error constructor. This type has no result value, so the
        // base state alone tells an error from a plain disconnect notice.
        return new DisconnectedResponseMessage(request, e);
    }


    /// <summary> Constructor with <see cref="JsonElement"/></summary>
    /// <exception cref="JsonException"></exception>
    internal DisconnectedResponseMessage(JsonElement json) : base(json)
    {
        }
        

    /// <summary> Constructor with <see cref="XmlElement"/> </summary>
    /// <param name="xmlElement">instance to deserialize</param>
    /// <param name="defaultPrefix">prefix of the default namespace</param>
    /// <param name="nsmgr">namespace prefix manager</param>
    /// <exception cref="XmlException"></exception>
    internal DisconnectedResponseMessage(XmlElement          xmlElement, 
                                     string           defaultPrefix,
                                     XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary> Convert to JSON</summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // do base's properties first so that JSON stream concatentation can be done
        base.ToJson(writer);
    }


    /// <summary> Converts to Xml Output </summary>
    /// <returns>an awaitable ValueTask</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record. Child
        // elements come only from the base, since WriteXmlElementsAsync is not overridden here.
        await writer.WriteStartElementAsync(null, "DisconnectedResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            
        // Attributes must be written before any child content on an XmlWriter.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Only base elements are written because this type adds no members of its own.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
                 
        // Closes the element opened above. The start and end calls must stay paired.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
        

    /// <summary>
    /// A fixed type tag exposed as "_t". It is the only field that tells this message apart from
    /// other response types with the same base state.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Responses/Disconnected";


        

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces "DisconnectedResponseMessage { ... }" from the base members alone.
        var sb = new StringBuilder();
        sb.Append("DisconnectedResponseMessage");
        sb.Append(" { ");
        // Since this override forwards the base result, the space before '}' depends on whether
        // the base wrote anything.
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // No own members, so the base output and its return value are passed through unchanged.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Matches Equals, which compares only the base state.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(DisconnectedResponseMessage? other)
    {
        // Returns early when both references are the same object.
        if ((object)this == other)
        {
            return true;
        }

        // With no own fields, equality rests entirely on the base comparison, including the check
        // on EqualityContract that keeps this type from equalling other response types.
        return base.Equals(other);
    }
}

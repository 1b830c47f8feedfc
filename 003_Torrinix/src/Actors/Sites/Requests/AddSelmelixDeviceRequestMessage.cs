/*
 * A record for the request message that wraps an IAddSelmelixDeviceRequest payload with a
 * correlation message, an actor id and an optional source, or that is rebuilt from a JSON element
 * or an XML element. When it is rebuilt, the payload is read from the "request" member first, and
 * then the same element goes to the RequestMessage base for the envelope fields. ToNotification
 * turns an answered request into the matching AddSelmelixDeviceNotificationMessage, and Type gives
 * the fixed kind string written under _t.
 */
using System;
using System.Xml;
using System.Text;
using System.Numerics;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Text.Json.Serialization;

using Torrinix.Text;

using Torrinix.Actors.Sites.Requests;
using Torrinix.Messaging;
using Torrinix.Graph;
using System.Text.Json;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSelmelixDeviceRequestMessage")]
public sealed record AddSelmelixDeviceRequestMessage : RequestMessage<IAddSelmelixDeviceRequest>, IAddSelmelixDeviceRequestMessage, IEquatable<AddSelmelixDeviceRequestMessage>
{
    protected override Type EqualityContract => typeof(AddSelmelixDeviceRequestMessage);

    /// <summary>
    /// The source defaults to null and is passed through to the base unchanged.
    /// </summary>
    public AddSelmelixDeviceRequestMessage(IMessage correlation, Guid actorId, IAddSelmelixDeviceRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    { }

    /// <summary>
    /// The payload is extracted from the "request" property before the base constructor runs, so a
    /// missing or malformed payload fails here, ahead of any envelope parsing.
    /// </summary>
    internal AddSelmelixDeviceRequestMessage(JsonElement json)
        : base(AddSelmelixDeviceRequestJsonSerializer.GetAddSelmelixDeviceRequest(json, "request"), json)
    { }

    /// <summary>
    /// The XML form looks up the payload under the name "request", passing an empty string as the
    /// next argument and nsmgr for the prefixes, and then gives the whole element to the base.
    /// </summary>
    internal AddSelmelixDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(AddSelmelixDeviceRequestXmlSerializer.GetAddSelmelixDeviceRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    { }

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddSelmelixDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes come first, because XmlWriter rejects attributes once child content has been
        // written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed path string, serialized under the key _t in both JSON and XML.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Sites/Requests/AddSelmelixDevice";

    /// <summary>
    /// Pairs each request with its matching notification type, so answering this request yields an
    /// AddSelmelixDeviceNotificationMessage.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddSelmelixDeviceNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// For example, with no members printed the output is "AddSelmelixDeviceRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("AddSelmelixDeviceRequestMessage");
        sb.Append(" { ");

        if (PrintMembers(sb))
            sb.Append(' ');

        sb.Append('}');

        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// A call with the same reference returns true at once, and otherwise the base comparison,
    /// which sees this type's EqualityContract, decides.
    /// </summary>
    public bool Equals(AddSelmelixDeviceRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// The copy constructor used by with-expressions. No fields are declared here, so copying is
    /// left entirely to the base.
    /// </summary>
    private AddSelmelixDeviceRequestMessage(AddSelmelixDeviceRequestMessage original)
    : base(original)
    { }
}

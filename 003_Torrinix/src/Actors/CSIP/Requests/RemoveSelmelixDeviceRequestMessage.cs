/*
 * Defines the request message that carries an IRemoveSelmelixDeviceRequest between actors, built
 * on the generic RequestMessage base. When reading JSON or XML, the constructors first parse the
 * nested "request" payload and then pass it, together with the whole element, to the base, which
 * handles the shared message fields. Writing also goes through the base, and ToXmlAsync wraps that
 * output in a named element in the 2030.5 namespace. ToNotification pairs this message with a
 * response to build a RemoveSelmelixDeviceNotificationMessage for a target actor, and equality,
 * hashing and printing defer to the base.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Keeps the XML type name and namespace in line with the element that ToXmlAsync writes.
/// </summary>
[XmlType(Namespace="urn:ieee:std:2030.5:ns",TypeName="RemoveSelmelixDeviceRequestMessage")]
public sealed record RemoveSelmelixDeviceRequestMessage : RequestMessage<IRemoveSelmelixDeviceRequest>, IRemoveSelmelixDeviceRequestMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(RemoveSelmelixDeviceRequestMessage);
    
    /// <inheritdoc />
    /// <param name="correlation">The message that led to the creation of this message.</param>
    /// <param name="actorId">The identifier of the actor sending this message.</param>
    /// <param name="source">The source of the request.</param>
    public RemoveSelmelixDeviceRequestMessage(IMessage correlation, Guid actorId, IRemoveSelmelixDeviceRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }
    
    /// <summary>
    /// The payload is read from the "request" property first because it is an argument to the base
    /// constructor; the same element then goes to the base for the remaining fields.
    /// </summary>
    internal RemoveSelmelixDeviceRequestMessage(JsonElement json) : base(json.GetRemoveSelmelixDeviceRequest("request"), json)
    {
    }

    /// <summary>
    /// The payload is read with an empty prefix rather than defaultPrefix, while the base still
    /// gets defaultPrefix and nsmgr for the message's own fields.
    /// </summary>
    internal RemoveSelmelixDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetRemoveSelmelixDeviceRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix,
        nsmgr)
    {
    }
    
    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Only calls the base, so the JSON this writes is whatever the base writes.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens an element with no prefix in the 2030.5 namespace, writes attributes before child
        // elements as XmlWriter requires, and closes the element last.
        await writer.WriteStartElementAsync(null, "RemoveSelmelixDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/CSIP/Requests/RemoveSelmelixDevice";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new RemoveSelmelixDeviceNotificationMessage(this, response, targetActorId);

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces "RemoveSelmelixDeviceRequestMessage { members }", or
        // "RemoveSelmelixDeviceRequestMessage { }" when PrintMembers adds nothing.
        var builder = new StringBuilder();
        builder.Append("RemoveSelmelixDeviceRequestMessage");
        builder.Append(" { ");
        
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Adds no members of its own to the printed form.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(RemoveSelmelixDeviceRequestMessage? other)
    {
        // A reference match returns at once; otherwise the base comparison decides.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    /// <summary>
    /// Copy constructor used by with-expressions; the copying is left to the base.
    /// </summary>
    private RemoveSelmelixDeviceRequestMessage(RemoveSelmelixDeviceRequestMessage original) : base(original)
    {
    }
}

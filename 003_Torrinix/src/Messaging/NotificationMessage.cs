/*
 * Holds the header shared by notifications about a handled request: the request's actor and id,
 * the response's id, whether the response succeeded, and an abstract request-type discriminator. A
 * notification is built from a request/response pair or parsed from JSON or an XmlElement. Both
 * parsing paths reject input whose "_rt" value differs from the subclass's RequestType. ToJson and
 * WriteXmlElementsAsync let Message write its part first, then add the discriminator and the four
 * header fields; ToXmlAsync wraps the elements in a NotificationMessage element in the namespace
 * named by the XmlType attribute. Equality, hashing, printing and copying extend Message's
 * versions with the four fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
#nullable disable



namespace Torrinix.Messaging;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName="NotificationMessage")]
public abstract record NotificationMessage : Message, INotificationMessage
{
    /// <summary>
    /// Each concrete subclass supplies this discriminator. The parsing constructors read it while
    /// the base type is still being built, so an override must not rely on fields set in a derived
    /// constructor.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public abstract string RequestType { get; }
    
    protected override Type EqualityContract => typeof(NotificationMessage);

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Messaging/Notification";
    /// <summary>
    /// This is the value of RequestMessage's <see cref="IMessage.ActorId"/>.
    /// </summary>
    [JsonPropertyName("requestActorId")]
    [XmlElement("requestActorId")]
    public Guid RequestActorId { get; init; }
    /// <summary>
    /// This is the value of RequestMessage's <see cref="IMessage.Id"/>.
    /// </summary>
    [JsonPropertyName("requestId")]
    [XmlElement("requestId")]
    public Guid RequestId { get; init; }
    [JsonPropertyName("responseId")]
    [XmlElement("responseId")]
    public Guid ResponseId { get; init; }
    [JsonPropertyName("succeeded")]
    [XmlElement("succeeded")]
    public bool Succeeded { get; init; }


    protected NotificationMessage(IRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, targetActorId)
    {
        RequestActorId = request.ActorId;
        RequestId = request.Id;
        ResponseId = response.Id;
        // Captured once as a plain flag from the response; the response object itself is not
        // passed on or kept.
        Succeeded = response.Succeeded();
    }
    
    protected NotificationMessage(JsonElement json) : base(json)
    {
        // Rejects JSON whose "_rt" differs from this subclass's RequestType, so a payload cannot
        // be read as the wrong notification type.
        if (json.GetString("_rt") != RequestType)
        {
            throw new JsonException("Invalid discriminator specified.");
        }
        
        RequestActorId = json.GetGuid("requestActorId");
        RequestId = json.GetGuid("requestId");
        ResponseId = json.GetGuid("responseId");
        Succeeded = json.GetBoolean("succeeded");
    }
    
    protected NotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Applies the same discriminator check as the JSON constructor, here to the "_rt" child
        // element.
        if (xmlElement.GetStringFromElement("_rt", defaultPrefix, nsmgr) != RequestType)
        {
            throw new JsonException("Invalid discriminator specified.");
        }
        RequestActorId = xmlElement.GetGuidFromElement("requestActorId", defaultPrefix, nsmgr);
        RequestId = xmlElement.GetGuidFromElement("requestId", defaultPrefix, nsmgr);
        ResponseId = xmlElement.GetGuidFromElement("responseId", defaultPrefix, nsmgr);
        Succeeded = xmlElement.GetBooleanFromElement("succeeded", defaultPrefix, nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // These property names must match the ones the JSON constructor reads, or a written
        // message will not parse back.
        writer.WriteString("_rt", RequestType);
        writer.WriteGuid("requestActorId", RequestActorId);
        writer.WriteGuid("requestId", RequestId);
        writer.WriteGuid("responseId", ResponseId);
        writer.WriteBoolean("succeeded", Succeeded);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "NotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements because XmlWriter only accepts attributes
        // while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("_rt", null, null, RequestType).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("requestActorId", null, null, RequestActorId).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("requestId", null, null, RequestId).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("responseId", null, null, ResponseId).ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("succeeded", null, null, Succeeded).ConfigureAwait(false);
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("NotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Appends the header fields after the base's members and adds the comma separator only if the
    /// base printed anything. It always returns true, so ToString adds a trailing space.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("RequestType = ");
        builder.Append(RequestType);
        builder.Append(", RequestActorId = ");
        builder.Append(RequestActorId.ToString());
        builder.Append(", RequestId = ");
        builder.Append(RequestId.ToString());
        builder.Append(", ResponseId = ");
        builder.Append(ResponseId.ToString());
        builder.Append(", Succeeded = ");
        builder.Append(Succeeded.ToString());
        return true;
    }

    public override int GetHashCode()
    {
        // Each step multiplies the running hash by -1521134295 and adds the next field's hash, in
        // the order base, RequestActorId, RequestId, ResponseId, Succeeded; RequestType is left
        // out.
        return (((base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(RequestActorId)) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(RequestId)) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(ResponseId)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(Succeeded);
    }

    public virtual bool Equals(NotificationMessage other)
    {
        // Equal references short-circuit. Otherwise Message's equality and all four header fields
        // must match; RequestType is not compared.
        return (object) this == other || base.Equals((Message) other) && EqualityComparer<Guid>.Default.Equals(RequestActorId, other.RequestActorId) && EqualityComparer<Guid>.Default.Equals(RequestId, other.RequestId) && EqualityComparer<Guid>.Default.Equals(ResponseId, other.ResponseId) && EqualityComparer<bool>.Default.Equals(Succeeded, other.Succeeded);
    }

    /// <summary>
    /// Derived copy constructors chain to this one; it copies the four header fields after Message
    /// has copied its own.
    /// </summary>
    protected NotificationMessage(NotificationMessage original) : base((Message) original)
    {
        RequestActorId = original.RequestActorId;
        RequestId = original.RequestId;
        ResponseId = original.ResponseId;
        Succeeded = original.Succeeded;
    }

}

/*
 * A request record that wraps an ISupportCompanyDevicesUpdatedRequest payload in the generic
 * RequestMessage base. It is built from a correlation message and an actor id, or parsed back from
 * JSON or XML. When parsing, the payload is read from the child named "request" first and then
 * handed to the base along with the whole element. ToNotification turns the request into its
 * matching notification type, and printing, hashing and equality add nothing to the base.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SupportCompanyDevicesUpdatedRequestMessage")]
public sealed record SupportCompanyDevicesUpdatedRequestMessage : RequestMessage<ISupportCompanyDevicesUpdatedRequest>, ISupportCompanyDevicesUpdatedRequestMessage, IEquatable<SupportCompanyDevicesUpdatedRequestMessage>
{
    protected override Type EqualityContract => typeof(SupportCompanyDevicesUpdatedRequestMessage);

    public SupportCompanyDevicesUpdatedRequestMessage(IMessage correlation, Guid actorId, ISupportCompanyDevicesUpdatedRequest request, RequestSource? source = default) : base(correlation, actorId, request, source)
    {

    }

    /// <summary>
    /// The payload is parsed from the "request" property before the base constructor runs, because
    /// it is a base constructor argument. The base then reads its own fields from the same JSON
    /// object.
    /// </summary>
    internal SupportCompanyDevicesUpdatedRequestMessage(JsonElement json)
        : base(SupportCompanyDevicesUpdatedRequestJsonSerializer.GetSupportCompanyDevicesUpdatedRequest(json, "request"), json)
    {

    }

    /// <summary>
    /// The nested "request" element is read with an empty prefix rather than defaultPrefix, and the
    /// shared namespace manager is passed through. The message's own fields are read with
    /// defaultPrefix in the base.
    /// </summary>
    internal SupportCompanyDevicesUpdatedRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(SupportCompanyDevicesUpdatedRequestXmlSerializer.GetSupportCompanyDevicesUpdatedRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {

    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SupportCompanyDevicesUpdatedRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated";

    /// <summary>
    /// Builds the notification type that matches this request, passing this instance, the response
    /// and the target actor id unchanged.
    /// </summary>
    internal protected override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new SupportCompanyDevicesUpdatedNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("SupportCompanyDevicesUpdatedRequestMessage");
        builder.Append(" { ");

        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(SupportCompanyDevicesUpdatedRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}

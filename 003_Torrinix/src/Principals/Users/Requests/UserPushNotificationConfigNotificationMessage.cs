/*
 * Wraps a user push-notification-config request and its response into a notification for a target
 * actor, and converts it to and from JSON and XML. The record adds no fields of its own, so every
 * constructor and writer defers to NotificationMessage. The XML form is an element named after the
 * record in the IEEE 2030.5 namespace.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users.Requests;

[XmlType(TypeName = nameof(UserPushNotificationConfigNotificationMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UserPushNotificationConfigNotificationMessage : NotificationMessage
{
    /// <summary>
    /// The request message's ToNotification calls this with itself as the request.
    /// </summary>
    public UserPushNotificationConfigNotificationMessage(IUserPushNotificationConfigRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }
    
    /// <summary>
    /// Rebuilds a notification from parsed JSON; the base constructor reads every field.
    /// </summary>
    internal UserPushNotificationConfigNotificationMessage(JsonElement json) : base(json)
	{
	}

	internal UserPushNotificationConfigNotificationMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
	{
	}
    
    /// <summary>
    /// With no extra fields, the JSON body is exactly what the base writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves prefix choice for the namespace to the writer.
        await writer.WriteStartElementAsync( null, nameof(UserPushNotificationConfigNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, because an XmlWriter cannot add attributes
        // once element content has begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Same string as UserPushNotificationConfigRequestMessage.Type, so the notification records
    /// which kind of request it reports on.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/Users/Requests/UserPushNotificationConfig";
}

/*
 * Carries a user push-notification-config request to a grain actor and converts it to and from
 * JSON and XML. Both parsing constructors read the inner request from a child named "request"
 * before handing the raw input to the base for the shared fields. Once a response exists,
 * ToNotification pairs this request with it in a UserPushNotificationConfigNotificationMessage.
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

[XmlType(TypeName = nameof(UserPushNotificationConfigRequestMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UserPushNotificationConfigRequestMessage : GrainRequestMessage<IUserPushNotificationConfigRequest>, IUserPushNotificationConfigRequestMessage
{
	/// <summary>
	/// The "request" property is parsed into the inner request first, then the whole JSON goes to
	/// the base for the common fields.
	/// </summary>
	internal UserPushNotificationConfigRequestMessage(JsonElement json)
		:base(json.GetUserPushNotificationConfigRequest("request"), json)
	{}

	/// <summary>
	/// The "request" child is looked up with an empty prefix, while defaultPrefix is passed only to
	/// the base.
	/// </summary>
	internal UserPushNotificationConfigRequestMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
        : base(xmlElement.GetUserPushNotificationConfigRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}
    
    /// <summary>
    /// source is optional and stays null when omitted.
    /// </summary>
    public UserPushNotificationConfigRequestMessage(IMessage correlation, Guid actorId, IUserPushNotificationConfigRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Uses the same layout as the notification's XML: an element named after the record in the
        // 2030.5 namespace, with attributes before child elements.
        await writer.WriteStartElementAsync( null, nameof(UserPushNotificationConfigRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This type string is written as "_t", and the notification repeats it as "_rt".
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Principals/Users/Requests/UserPushNotificationConfig";

    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
	    // Passes this request itself, so the notification holds the request, the given response
	    // and the target actor.
	    return new UserPushNotificationConfigNotificationMessage(this, response, targetActorId);
    }
}

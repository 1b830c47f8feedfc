/*
 * Wraps a user push-notification request for delivery to an actor, carrying the correlated
 * message, the actor id, the request and an optional source. Reading from JSON or XML first
 * extracts the "request" member, then hands it with the whole element to GrainRequestMessage for
 * the shared fields. When answered, ToNotification turns this message, the response and a target
 * actor id into a UserPushNotificationNotificationMessage, whose "_rt" tag echoes this record's
 * "_t" tag.
 */
using System;
using System.Xml;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Threading.Tasks;

using Torrinix.Messaging;
using Torrinix.Actors.Requests;
using Torrinix.Principals.Users.Requests;
using Torrinix.Text.Json;
using System.Text;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Uses the same IEEE 2030.5 namespace as the element written by ToXmlAsync.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="UserPushNotificationRequestMessage")]
public sealed record UserPushNotificationRequestMessage : GrainRequestMessage<IUserPushNotificationRequest>, IUserPushNotificationRequestMessage
{
    /// <summary>
    /// Because record equality requires matching contracts, a different request-message type with
    /// equal base values never equals this one.
    /// </summary>
    protected override Type EqualityContract => typeof(UserPushNotificationRequestMessage);

    /// <summary>
    /// The source parameter stays null when the caller gives none; the correlation message and
    /// actor id pass straight to the base.
    /// </summary>
    public UserPushNotificationRequestMessage(IMessage correlation, Guid actorId, IUserPushNotificationRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source) { }

    // ------------------------------------------------------------------
    // Deserialize from JSON
    // ------------------------------------------------------------------

    internal UserPushNotificationRequestMessage(JsonElement json)
        : base(json.GetUserPushNotificationRequest("request"), json)
    { }


    // -------------------------------------------------------------
    // De-serialize from xml
    // -------------------------------------------------------------
    
    internal UserPushNotificationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetUserPushNotificationRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    { }
    // JSON

    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base writes the whole payload, including the request, so this override adds nothing.
        base.ToJson(writer);
    }

    // XML

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Writes the start element, then attributes, then child elements, then the end. XmlWriter
        // accepts attributes only before any child content.
        await writer.WriteStartElementAsync(null, "UserPushNotificationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type tag is written as "_t" in JSON and XML. Changing it also breaks the match with the
    /// notification's "_rt" value.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Principals/Users/Requests/UserPushNotification";

    /// <summary>
    /// Passes this record as the request, which works because it implements
    /// IUserPushNotificationRequestMessage, the type the notification constructor requires.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new UserPushNotificationNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Uses the same record-style format as the notification, yielding
    /// "UserPushNotificationRequestMessage { }" when PrintMembers returns false.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("UserPushNotificationRequestMessage");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    
    /// <summary>
    /// No members are added, so printing defers entirely to the base.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    /// <summary>
    /// Hashing defers to the base, which holds all the state.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    /// <summary>
    /// Returns true at once for the same instance and otherwise relies on the base comparison.
    /// </summary>
    public bool Equals(UserPushNotificationRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    // Copy constructor support

    private UserPushNotificationRequestMessage(UserPushNotificationRequestMessage original) : base(original)
    {
    }
}

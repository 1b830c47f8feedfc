/*
 * Carries the notification produced when a user push-notification request is answered, pairing the
 * request, its response and the target actor's id. All state and its JSON and XML field handling
 * live in NotificationMessage. This record adds only its XML element name, the "_rt" request-type
 * tag, a type-specific equality contract and a record-style ToString.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Text;

using Torrinix.Messaging;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Principals.Users.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Maps the record to the IEEE 2030.5 namespace for XmlSerializer-based tooling; ToXmlAsync writes
/// the same element name and namespace by hand.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="UserPushNotificationNotificationMessage")]
public sealed record UserPushNotificationNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Record equality requires matching contracts, so returning the exact type keeps this message
    /// unequal to another NotificationMessage subtype holding the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(UserPushNotificationNotificationMessage);

    /// <summary>
    /// The request parameter is typed to the push-notification request interface, so only such
    /// requests can build this notification.
    /// </summary>
    public UserPushNotificationNotificationMessage(IUserPushNotificationRequestMessage request, Messaging.IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId) { }

    // ----- Deserialize from JSON -----

    internal UserPushNotificationNotificationMessage(JsonElement json)
        : base(json) { }
       
    // -----  De-serialize from XML -----
    
    internal UserPushNotificationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }

        
    // -----  Serialize to JSON -----
    public override void ToJson(Utf8JsonWriter writer) 
    {
        // The record has no fields of its own, so the JSON output is exactly what the base writes.
        base.ToJson(writer);
    }

    // -----  Serialize to XML -----
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must follow the start element and come before any child element, because
        // XmlWriter refuses attributes once content has been written.
        await writer.WriteStartElementAsync(null, "UserPushNotificationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized as "_rt" in both JSON and XML. The value equals the "_t" tag of
    /// UserPushNotificationRequestMessage, which ties the notification to its request kind.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/Users/Requests/UserPushNotification";

    /// <summary>
    /// Mirrors the compiler's record format. If PrintMembers writes nothing and returns false, the
    /// result is "UserPushNotificationNotificationMessage { }"; otherwise a space is added after
    /// the members before the closing brace.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("UserPushNotificationNotificationMessage");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// There are no extra members to print, so the base output is used unchanged.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    /// <summary>
    /// Hashing defers to the base because the record adds no state.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    /// <summary>
    /// Returns true at once for the same instance; otherwise the base comparison, which includes
    /// the equality contract, decides.
    /// </summary>
    public bool Equals(UserPushNotificationNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    // Copy constructor support

    private UserPushNotificationNotificationMessage(UserPushNotificationNotificationMessage original) : base(original)
    {   
    }
}

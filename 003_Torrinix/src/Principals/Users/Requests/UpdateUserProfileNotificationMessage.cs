/*
 * Represents the notification that pairs an update-user-profile request with its response and a
 * target actor id. It is built directly or rebuilt from JSON or XML through the base
 * NotificationMessage constructors. It declares no state of its own, so JSON output, printing and
 * hashing defer to the base; only the request-type string and the XML element name belong to this
 * type.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using Torrinix.Graph;
using Torrinix.Messaging;

#pragma warning disable CS8618  // Allow setting non-nullable field from a method call
#pragma warning disable CS8629  // Allow setting a value from a Nullable object
#pragma warning disable CS8619  // Allow assigning a nullable value to a non-nullable field

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Update User Profile
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(UpdateUserProfileNotificationMessage))]
public sealed record UpdateUserProfileNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Discriminator written as "_rt" in both JSON and XML; it holds the same path string as the
    /// Type of UpdateUserProfileRequestMessage.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/Users/Requests/UpdateUserProfile";

    /// <summary>
    /// Records compare EqualityContract in Equals, so an instance can only equal another instance
    /// of exactly this type.
    /// </summary>
    protected override Type EqualityContract => typeof(UpdateUserProfileNotificationMessage);

    /// <summary>
    /// Only requests implementing IUpdateUserProfileRequestMessage are accepted;
    /// UpdateUserProfileRequestMessage.ToNotification passes itself here.
    /// </summary>
    public UpdateUserProfileNotificationMessage
    (
        IUpdateUserProfileRequestMessage request,
        IResponseMessage response,
        Guid targetActorId
    ) : base(request: request, response: response, targetActorId: targetActorId)
    {
    }


    // Graph Json Deserialization Constructor
    internal UpdateUserProfileNotificationMessage(JsonElement json)
        : base(json: json)
    {
    }

    // Graph Xml Deserialization Constructor
    internal UpdateUserProfileNotificationMessage(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement: xmlElement, defaultPrefix: defaultPrefix, nsmgr: nsmgr)
    {
    }


    /// <summary>
    /// Adds no properties, so the JSON object is exactly what the base writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }


    /// <summary>
    /// Attributes are written before child elements because an XmlWriter accepts attributes only
    /// directly after a start element; the end element closes the wrapper named after this type.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: null, localName: nameof(UpdateUserProfileNotificationMessage),
            ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("UpdateUserProfileNotificationMessage");
        builder.Append(" { ");
        // PrintMembers returns true only when it wrote something, so with no members the result is
        // "UpdateUserProfileNotificationMessage { }" rather than one with a doubled space.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// No fields are added here, so the hash comes from the base.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    #region Internal Creator
    // Internal Clone Copy Constructor
    private UpdateUserProfileNotificationMessage(UpdateUserProfileNotificationMessage original) : base(original)
    {
    }
    #endregion
}

/*
 * Represents the request to update a user profile, carrying an IUserProfile payload on top of
 * RequestMessage. The JSON and XML constructors read that payload from a "request" property or
 * child element before handing it to the base constructor. ToNotification links it to
 * UpdateUserProfileNotificationMessage, which wraps this request with a response and a target
 * actor id. JSON output, printing and hashing otherwise defer to the base.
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
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(UpdateUserProfileRequestMessage))]
public sealed record UpdateUserProfileRequestMessage : RequestMessage<IUserProfile>,
    IUpdateUserProfileRequestMessage
{
    /// <summary>
    /// Discriminator written as "_t" in both JSON and XML; the same path string is the
    /// notification's RequestType.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Principals/Users/Requests/UpdateUserProfile";

    /// <summary>
    /// Restricts record equality to instances of exactly this type.
    /// </summary>
    protected override Type EqualityContract => typeof(UpdateUserProfileRequestMessage);

    /// <summary>
    /// source is optional and reaches the base as null when omitted.
    /// </summary>
    public UpdateUserProfileRequestMessage(IMessage correlation, Guid actorId, IUserProfile request,
        RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }


    // Graph Json Deserialization Constructor
    internal UpdateUserProfileRequestMessage(JsonElement json)
        : base(json: json, request: json.GetUserProfile("request"))
    {
    }

    // Graph Xml Deserialization Constructor
    internal UpdateUserProfileRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetUserProfileFromElement("request", nsmgr: nsmgr), xmlElement,
            defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Adds no properties, so the JSON object is exactly what the base writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The wrapper element uses this type's name and namespace; attributes must precede child
        // elements, as an XmlWriter allows attributes only right after a start element.
        await writer.WriteStartElementAsync(prefix: null, localName: nameof(UpdateUserProfileRequestMessage),
            ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Produces the notification for this request: this instance becomes the notification's
    /// request, alongside the given response and target actor id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new UpdateUserProfileNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("UpdateUserProfileRequestMessage");
        builder.Append(" { ");
        // With nothing printed the result is "UpdateUserProfileRequestMessage { }"; otherwise a
        // space is added before the closing brace.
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
    private UpdateUserProfileRequestMessage(UpdateUserProfileRequestMessage original) : base(original)
    {
    }
    #endregion
}

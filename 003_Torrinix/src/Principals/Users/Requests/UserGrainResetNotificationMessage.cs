using Torrinix.Messaging;
using System.Xml.Serialization;
using System.Text.Json;
using System.Xml;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using System.Text;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Represents a notification for the reset of a User grain.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(UserGrainResetNotificationMessage))]
public sealed record UserGrainResetNotificationMessage 
: NotificationMessage,
    IEquatable<UserGrainResetNotificationMessage>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UserGrainResetNotificationMessage);
    
    /// <summary>
    /// Constructs a new <see cref="UserGrainResetNotificationMessage"/> instance.
    /// </summary>
    /// <param name="request">Reference to the corresponding request message</param>
    /// <param name="response">A response message containing the result of processing the associated <paramref name="request"/></param>
    /// <param name="targetActorId">The id of the target actor</param>
    public UserGrainResetNotificationMessage(IUserGrainResetRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Constructor 
    /// </summary>
    /// <param name="json">JsonElement containing the serialized representation</param>
    internal UserGrainResetNotificationMessage(JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// All fields are read by the base. This type adds only its RequestType constant.
    /// </summary>
    internal UserGrainResetNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No extra fields, so the JSON is just the base output.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and 2030.5 namespace must match the XmlType attribute for the XML round
        // trip to work.
        await writer.WriteStartElementAsync(null!, "UserGrainResetNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes have to come before the child elements written next.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [XmlElement("_rt")]
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    public override string RequestType => "Principals/Users/Requests/UserGrainReset";

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UserGrainResetNotificationMessage");
        sb.Append(" { ");
        // The trailing space appears only when members were printed. With none, the output is
        // "UserGrainResetNotificationMessage { }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(UserGrainResetNotificationMessage? other)
    {
        // Same instance short-circuits. Otherwise equality is entirely the base's.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor for `with` expressions. Everything is copied by the base.
    /// </summary>
    private UserGrainResetNotificationMessage(UserGrainResetNotificationMessage original) : base(original)
    {
    }
}

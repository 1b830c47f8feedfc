/*
 * Carries a request to reset a User grain and writes it as JSON or XML. Reading enters through the
 * internal constructors, which pull the nested "request" payload out first and pass it to the base
 * along with the whole element. Writing wraps the base's attributes and child elements in a
 * UserGrainResetRequestMessage element. ToNotification turns the request plus a response into a
 * UserGrainResetNotificationMessage. Equality, hashing and printing defer to the base, because the
 * record declares no fields of its own.
 */
using System.Text.Json;
using System.Xml;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Text;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Represents a request to reset a User grain.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(UserGrainResetRequestMessage))]
public sealed record UserGrainResetRequestMessage 
: GrainRequestMessage<IUserGrainResetRequest>, 
    IUserGrainResetRequestMessage,
    IEquatable<UserGrainResetRequestMessage>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UserGrainResetRequestMessage);

    /// <summary>
    /// Creates a new <see cref="UserGrainResetRequestMessage"/>.
    /// </summary>
    /// <param name="correlation">A <see cref="IMessage"/> that provides correlation context.</param>
    /// <param name="actorId">Unique identifier of the target actor</param>
    /// <param name="request">A <see cref="IUserGrainResetRequest"/>.</param>
    /// <param name="source">A <see cref="RequestSource"/>.</param>
    public UserGrainResetRequestMessage(IMessage correlation, Guid actorId, IUserGrainResetRequest request, RequestSource? source = null)
    : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The "request" property is read before the base constructor runs, because the base takes the
    /// payload as an argument alongside the element.
    /// </summary>
    internal UserGrainResetRequestMessage(JsonElement json)
    : base(json.GetUserGrainResetRequest("request"), json)
    {
    }

    /// <summary>
    /// The nested "request" element is read with the defaultPrefix passed in. The base fields
    /// use the same defaultPrefix.
    /// </summary>
    internal UserGrainResetRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement.GetUserGrainResetRequestFromElement("request", defaultPrefix: defaultPrefix, nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves the writer to choose how the namespace is written, and the name and
        // namespace match the XmlType attribute on this record.
        await writer.WriteStartElementAsync(null!, "UserGrainResetRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes go first because XmlWriter accepts them only straight after a start element,
        // before any child content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [XmlElement("_t")]
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    public override string Type => "Principals/Users/Requests/UserGrainReset";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Passes this request, the response and the target actor id to the notification. The
        // notification's RequestType string equals this Type value, so the two must change
        // together.
        return new UserGrainResetNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UserGrainResetRequestMessage");
        sb.Append(" { ");
        // The space is added only when PrintMembers reports true, giving
        // "UserGrainResetRequestMessage { }" with no members and "UserGrainResetRequestMessage { A
        // = 1 }" with some.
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
    public bool Equals(UserGrainResetRequestMessage? other)
    {
        // The reference check is a shortcut; otherwise the base compares state. Because record
        // equality also compares EqualityContract, a message of a different type with equal fields
        // is unequal, and a null other gives false.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Used by with expressions; the copying is done by the base's copy constructor, since this
    /// record declares no fields.
    /// </summary>
    private UserGrainResetRequestMessage(UserGrainResetRequestMessage original) : base(original)
    {
    }
}

/// <summary>
/// JSON readers for the request message, each of which ends in its internal JsonElement
/// constructor.
/// </summary>
public static class UserGrainResetRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserGrainResetRequestMessage GetUserGrainResetRequestMessage(this JsonElement element)
    {
        return new UserGrainResetRequestMessage(element);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserGrainResetRequestMessage GetUserGrainResetRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static _e => _e.GetUserGrainResetRequestMessage());
    }

    /// <summary>
    /// Declared nullable, unlike the GetObject form, so callers must check the result for null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserGrainResetRequestMessage? TryGetUserGrainResetRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static _e => _e.GetUserGrainResetRequestMessage());
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserGrainResetRequestMessage> GetUserGrainResetRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(static _e => _e.GetUserGrainResetRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserGrainResetRequestMessage> GetUserGrainResetRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static _e => _e.GetUserGrainResetRequestMessage());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserGrainResetRequestMessage>? TryGetUserGrainResetRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static _e => _e.GetUserGrainResetRequestMessage());
    }
}

/*
 * Carries a request to update a B2C user's profile, holding an IUserProfile payload together with
 * the correlation, actor id and optional source that RequestMessage keeps. It can be built
 * directly, or parsed from JSON or XML. When parsing, the profile is read from the "request" child
 * first and then passed to the base constructor together with the rest of the element.
 * ToNotification combines this request with a response and a target actor id into the matching
 * UpdateB2CUserProfileNotificationMessage. The static extension class exposes JsonElement readers
 * for single objects and arrays, all routed through the internal JSON constructor.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Principals.Users;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Must stay in step with the element name and namespace written by ToXmlAsync below.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateB2CUserProfileRequestMessage")]
public sealed record UpdateB2CUserProfileRequestMessage : RequestMessage<IUserProfile>, IUpdateB2CUserProfileRequestMessage
{
    /// <summary>
    /// Source defaults to null, so callers may omit it; every argument is handed as is to
    /// RequestMessage.
    /// </summary>
    public UpdateB2CUserProfileRequestMessage(IMessage correlation, Guid actorId, IUserProfile request, RequestSource? source = null) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// Because arguments are evaluated before the base constructor runs, the profile is read from
    /// the "request" property first, and then the base parses the remaining fields of the same
    /// element.
    /// </summary>
    internal UpdateB2CUserProfileRequestMessage(JsonElement json) : base(json.GetUserProfile("request"), json) { }

    /// <summary>
    /// The profile is looked up with defaultPrefix, so the "request"
    /// child is matched with the caller's prefix.
    /// </summary>
    internal UpdateB2CUserProfileRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetUserProfileFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Adds nothing beyond what RequestMessage writes, since this record declares no extra
        // fields.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The null prefix lets the writer pick one for the namespace.
        await writer.WriteStartElementAsync(null, "UpdateB2CUserProfileRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go first because nothing can be added to the start tag once child elements
        // are written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Generally this property holds the value that distinguishes the Json class type.
    /// Sometimes meaning the original class type class type, sometimes meaning the return
    /// class type, and sometimes meaning a sub class of interest.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile";

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new UpdateB2CUserProfileNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("UpdateB2CUserProfileRequestMessage");
        builder.Append(" { ");
        // Yields "UpdateB2CUserProfileRequestMessage { A = 1 }" when members were printed and
        // "UpdateB2CUserProfileRequestMessage { }" when none were.
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(UpdateB2CUserProfileRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Each reader ends in the internal JSON constructor, so the profile is always looked up under
/// "request" inside the element being converted.
/// </summary>
public static class UpdateB2CUserProfileRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileRequestMessage GetUpdateB2CUserProfileRequestMessage(this JsonElement element) => new UpdateB2CUserProfileRequestMessage(element);

    /// <summary>
    /// Looks up propertyName and converts it with the single-element reader; the ! only silences
    /// nullable warnings and adds no runtime check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileRequestMessage GetUpdateB2CUserProfileRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetUpdateB2CUserProfileRequestMessage)!;

    /// <summary>
    /// Nullable result for properties that may be absent; use this instead of the Get form when the
    /// value is optional.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileRequestMessage? TryGetUpdateB2CUserProfileRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUpdateB2CUserProfileRequestMessage);

    /// <summary>
    /// Treats the element itself as the array and converts each item with the single-object reader
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileRequestMessage> GetUpdateB2CUserProfileRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetUpdateB2CUserProfileRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileRequestMessage> GetUpdateB2CUserProfileRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUpdateB2CUserProfileRequestMessage)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileRequestMessage>? TryGetUpdateB2CUserProfileRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUpdateB2CUserProfileRequestMessage);
}

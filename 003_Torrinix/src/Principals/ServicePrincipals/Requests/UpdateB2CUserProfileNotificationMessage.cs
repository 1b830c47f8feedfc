/*
 * Represents the notification sent to a target actor once a B2C user profile update request has a
 * response, and reads or writes it as JSON and XML. Instances are built from a request, a response
 * and a target actor id, or parsed back from a JsonElement or an XmlElement. This record declares
 * no fields of its own, so all payload handling is passed to NotificationMessage. The RequestType
 * value "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile" ties it to the matching
 * request type. The static extension class gives JsonElement readers that all funnel into the
 * internal JSON constructor.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Maps the type to the same XML name and namespace that ToXmlAsync writes by hand, so both
/// serialization paths agree on the element name.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateB2CUserProfileNotificationMessage")]
public sealed record UpdateB2CUserProfileNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Takes the typed update request interface rather than any request, so this notification can
    /// only wrap that kind of request; all three values go straight to the base record.
    /// </summary>
    public UpdateB2CUserProfileNotificationMessage(IUpdateB2CUserProfileRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// Internal, so JSON parsing from outside goes through the extension methods below, which call
    /// this constructor.
    /// </summary>
    internal UpdateB2CUserProfileNotificationMessage(JsonElement json) : base(json) { }

    internal UpdateB2CUserProfileNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Writes only what the base record writes, since this type adds no fields.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or reuse a prefix for the namespace instead of
        // forcing one.
        await writer.WriteStartElementAsync(null, "UpdateB2CUserProfileNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written right after the start element and before any child
        // content, which is why this call precedes the element writer.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Generally this property holds the value that distinguishes the Json class type.
    /// Sometimes meaning the original class type class type, sometimes meaning the return
    /// class type, and sometimes meaning a sub class of interest.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/ServicePrincipals/Requests/UpdateB2CUserProfile";

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("UpdateB2CUserProfileNotificationMessage");
        builder.Append(" { ");
        // When PrintMembers reports that it wrote members, a space goes before the closing brace,
        // giving "UpdateB2CUserProfileNotificationMessage { A = 1 }"; otherwise the result is
        // "UpdateB2CUserProfileNotificationMessage { }".
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(UpdateB2CUserProfileNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// In the Get forms, the result of the shared helper is marked with the null-forgiving operator,
/// which only silences nullable warnings and adds no runtime check. The TryGet forms pass a
/// possible null on to the caller.
/// </summary>
public static class UpdateB2CUserProfileNotificationMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileNotificationMessage GetUpdateB2CUserProfileNotificationMessage(this JsonElement element) => new UpdateB2CUserProfileNotificationMessage(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileNotificationMessage GetUpdateB2CUserProfileNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetUpdateB2CUserProfileNotificationMessage)!;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileNotificationMessage? TryGetUpdateB2CUserProfileNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUpdateB2CUserProfileNotificationMessage);

    /// <summary>
    /// Treats the element itself as the array and converts each item with the single-object reader
    /// above; unlike the property-based Get overload, its result is declared nullable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileNotificationMessage>? GetUpdateB2CUserProfileNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetUpdateB2CUserProfileNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileNotificationMessage> GetUpdateB2CUserProfileNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUpdateB2CUserProfileNotificationMessage)!;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileNotificationMessage>? TryGetUpdateB2CUserProfileNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUpdateB2CUserProfileNotificationMessage);
}

/*
 * Models the reply to an event notification as an immutable record that carries no result payload,
 * built on the non-generic ResponseMessage base. It comes with JsonElement extension methods that
 * construct it. A caller can create a normal reply from the request with an optional hasMore flag,
 * an error reply through ForException, or a parsed reply through the internal JSON and XML
 * constructors. All of these hand their inputs straight to the base. Equality, hashing, printing
 * and JSON output also belong to the base; this type adds its XML element name, the "_t" tag and
 * its own record identity.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

/// <summary>
/// The name and namespace must stay identical to the literals in ToXmlAsync, which writes the
/// element by hand.
/// </summary>
[XmlType(TypeName = "NotifyEventResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record NotifyEventResponseMessage
    : ResponseMessage, INotifyEventResponseMessage
{
    /// <summary>
    /// Restricts equality to this exact type, so another ResponseMessage record with the same field
    /// values never equals it.
    /// </summary>
    protected override Type EqualityContract => typeof(NotifyEventResponseMessage);

    /// <summary>
    /// hasMore defaults to null, so leaving it out passes an unset flag rather than false through
    /// to the base.
    /// </summary>
    public NotifyEventResponseMessage(
        IRequestMessage request,
        bool? hasMore = default)
        : base(request, hasMore)
    { }

    /// <summary>
    /// Error-path constructor, reachable only through ForException, which widens its concrete
    /// RequestMessage to the interface.
    /// </summary>
    private NotifyEventResponseMessage(
        IRequestMessage request,
        RequestException error)
        : base(request, error)
    { }

    public static NotifyEventResponseMessage ForException(
        RequestMessage request,
        RequestException e)
        => new NotifyEventResponseMessage(request, e);

    /// <summary>
    /// There is no result payload to extract, so the whole element goes to the base, unlike replies
    /// that read a "result" object first.
    /// </summary>
    internal NotifyEventResponseMessage(JsonElement json)
        : base(json)
    { }

    /// <summary>
    /// The XML path likewise passes the element, prefix and namespace manager to the base
    /// untouched.
    /// </summary>
    internal NotifyEventResponseMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    /// <summary>
    /// Adds no extra properties, so the JSON written is exactly the base's.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            default,
            "NotifyEventResponseMessage",
            "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes come first because XmlWriter rejects attributes once child content has
        // started; the end element then closes the element opened above.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Constant type tag written as "_t" in both JSON and XML.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/NotifyEvent";

    /// <summary>
    /// Matches the record default layout: "NotifyEventResponseMessage { }" when PrintMembers writes
    /// nothing, otherwise the members followed by one space before the closing brace.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(NotifyEventResponseMessage));

        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Kept on the base so that equal values hash alike, since Equals below only adds a reference
    /// shortcut.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Returns true at once for the same instance; everything else, null included, is left to the
    /// base comparison.
    /// </summary>
    public bool Equals(NotifyEventResponseMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor behind with-expressions; it adds nothing to what the base copies.
    /// </summary>
    private NotifyEventResponseMessage(
        NotifyEventResponseMessage original)
        : base(original)
    { }
}

/// <summary>
/// JsonElement extension methods that build NotifyEventResponseMessage instances, singly or as
/// read-only lists.
/// </summary>
public static class NotifyEventResponseMessageJsonSerializer
{
    /// <summary>
    /// Single-element converter that every other method here passes along, so all parsing goes
    /// through the internal JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage GetNotifyEventResponseMessage(
        this global::System.Text.Json.JsonElement element)
        => new global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage(element);

    /// <summary>
    /// Looks up the named property through GetObject; the Try variant below uses TryGetObject, and
    /// what each does when the property is missing is defined by those helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage GetNotifyEventResponseMessage(
        this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetNotifyEventResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage TryGetNotifyEventResponseMessage(
        this global::System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetNotifyEventResponseMessage);

    /// <summary>
    /// Treats the element itself as the array and converts each item with the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage> 
        GetNotifyEventResponseMessageArray(this global::System.Text.Json.JsonElement element)
            => element.GetObjectArray(GetNotifyEventResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage> 
        GetNotifyEventResponseMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetNotifyEventResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage> 
        TryGetNotifyEventResponseMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetNotifyEventResponseMessage);
}

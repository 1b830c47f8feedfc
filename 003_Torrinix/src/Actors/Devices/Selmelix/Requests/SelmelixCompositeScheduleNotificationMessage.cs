/*
 * Defines the notification that answers a Selmelix composite schedule request, along with JSON
 * readers for it. The record holds no data of its own. It adds its XML element name and namespace,
 * its RequestType string, its EqualityContract and a ToString wrapper, and every constructor,
 * ToJson, PrintMembers, GetHashCode and Equals forwards to NotificationMessage. Incoming JSON
 * reaches the internal JsonElement constructor through the static helpers at the bottom. Outgoing
 * XML comes from ToXmlAsync, which wraps whatever the base writes in a
 * SelmelixCompositeScheduleNotificationMessage element.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The namespace and TypeName here are the same strings that ToXmlAsync writes, so the declared and
/// written names agree; change them together.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixCompositeScheduleNotificationMessage")]
public sealed record SelmelixCompositeScheduleNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Record equality compares EqualityContract, so returning this exact type keeps other record
    /// types that share the base values from comparing equal to this one.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixCompositeScheduleNotificationMessage);

    /// <summary>
    /// Only an ISelmelixCompositeScheduleRequestMessage is accepted as the request, which ties this
    /// notification to that request kind.
    /// </summary>
    public SelmelixCompositeScheduleNotificationMessage
    (
        ISelmelixCompositeScheduleRequestMessage request,
        IResponseMessage response,
        Guid targetActorId
    )
        : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// This constructor is internal, so JSON enters only through the serializer helpers below. The
    /// base reads every field, because this type declares none.
    /// </summary>
    internal SelmelixCompositeScheduleNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Prefix and namespace manager may be null here and are forwarded unchanged; no defaults are
    /// filled in at this level.
    /// </summary>
    internal SelmelixCompositeScheduleNotificationMessage
    (
        XmlElement xmlElement,
        string? defaultPrefix,
        XmlNamespaceManager? nsmgr
    )
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer pick or reuse a prefix for the namespace instead of
        // forcing one.
        await writer.WriteStartElementAsync(null, "SelmelixCompositeScheduleNotificationMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes must come before child elements, because XmlWriter accepts attributes only
        // while the start tag is still open. Swapping these two awaits fails as soon as the base
        // writes an element.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Closes the element opened at the start, after the base has written its content inside
        // it.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Holds the same string as the request message's Type, but under the key "_rt" rather than
    /// "_t".
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule";

    /// <summary>
    /// Follows the record format of type name then members in braces. If PrintMembers writes "A =
    /// 1" and returns true, the result is "SelmelixCompositeScheduleNotificationMessage { A = 1 }";
    /// if it returns false, the result is "SelmelixCompositeScheduleNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("SelmelixCompositeScheduleNotificationMessage");
        builder.Append(" { ");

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
    /// Hashes base state only, which matches Equals, so equal instances hash alike.
    /// </summary>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// The reference check settles the identical case at once; every other case, including a null
    /// other, is decided by base.Equals.
    /// </summary>
    public bool Equals(SelmelixCompositeScheduleNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions; it can be private because the record is sealed.
    /// </summary>
    private SelmelixCompositeScheduleNotificationMessage(SelmelixCompositeScheduleNotificationMessage original)
        : base(original)
    {
    }
}

/// <summary>
/// Every helper ends in the element overload below, which calls the internal JSON constructor. The
/// other helpers pass that overload as a delegate to GetObject, TryGetObject, GetObjectArray or
/// TryGetObjectArray.
/// </summary>
public static class SelmelixCompositeScheduleNotificationMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleNotificationMessage GetSelmelixCompositeScheduleNotificationMessage
    (
        this JsonElement element
    )
        => new(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleNotificationMessage GetSelmelixCompositeScheduleNotificationMessage
    (
        this JsonElement element,
        string propertyName
    )
        => element.GetObject(propertyName, GetSelmelixCompositeScheduleNotificationMessage);

    /// <summary>
    /// Same as the overload above but routed through TryGetObject, so any handling of an absent
    /// property comes from that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleNotificationMessage TryGetSelmelixCompositeScheduleNotificationMessage
    (
        this JsonElement element,
        string propertyName
    )
        => element.TryGetObject(propertyName, GetSelmelixCompositeScheduleNotificationMessage);

    /// <summary>
    /// Treats the element itself as the array, with no property lookup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleNotificationMessage> GetSelmelixCompositeScheduleNotificationMessageArray
    (
        this JsonElement element
    )
        => element.GetObjectArray(GetSelmelixCompositeScheduleNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleNotificationMessage> GetSelmelixCompositeScheduleNotificationMessageArray
    (
        this JsonElement element,
        string propertyName
    )
        => element.GetObjectArray(propertyName, GetSelmelixCompositeScheduleNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleNotificationMessage> TryGetSelmelixCompositeScheduleNotificationMessageArray
    (
        this JsonElement element,
        string propertyName
    )
        => element.TryGetObjectArray(propertyName, GetSelmelixCompositeScheduleNotificationMessage);
}

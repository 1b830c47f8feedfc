/*
 * Defines the request record for a Selmelix composite schedule and the static helpers that read it
 * from JSON and XML. The record carries an ISelmelixCompositeScheduleRequest payload inside the
 * DeviceRequestMessage base. When reading, each internal constructor first pulls that payload from
 * the "request" property or child element, then lets the base read the remaining fields from the
 * same input. The serializer classes fill in defaults before reaching those constructors. On
 * output, ToJson forwards unchanged, and ToXmlAsync wraps the base output in its own element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Asks a device for its composite schedule. Once answered, ToNotification turns it into a
/// SelmelixCompositeScheduleNotificationMessage. The XmlType namespace must stay identical to the one
/// ToXmlAsync writes, or written and declared names diverge.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixCompositeScheduleRequestMessage")]
public sealed record SelmelixCompositeScheduleRequestMessage : DeviceRequestMessage<ISelmelixCompositeScheduleRequest>, ISelmelixCompositeScheduleRequestMessage
{
    /// <summary>
    /// Ties equality to this exact runtime type, as in the notification record.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixCompositeScheduleRequestMessage);

    /// <summary>
    /// Source is optional and reaches the base as null when omitted.
    /// </summary>
    public SelmelixCompositeScheduleRequestMessage
    (
        Torrinix.Messaging.IMessage correlation,
        Guid actorId,
        ISelmelixCompositeScheduleRequest request,
        Torrinix.Messaging.RequestSource? source = null
    )
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The payload is read from the "request" property before the base constructor runs, because it
    /// is an argument to that constructor. The base then reads its own fields from the same JSON
    /// element.
    /// </summary>
    internal SelmelixCompositeScheduleRequestMessage(JsonElement json)
        : base(json.GetSelmelixCompositeScheduleRequest("request"), json)
    {
    }

    /// <summary>
    /// The payload child is looked up with a fixed empty prefix rather than defaultPrefix, while
    /// the base receives defaultPrefix. nsmgr goes to both reads unchanged, so a direct caller's
    /// null reaches both.
    /// </summary>
    internal SelmelixCompositeScheduleRequestMessage
    (
        XmlElement xmlElement,
        string? defaultPrefix,
        XmlNamespaceManager? nsmgr
    )
        : base(xmlElement.GetSelmelixCompositeScheduleRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Forwards unchanged, because this record has no JSON output of its own.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixCompositeScheduleRequestMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Follows the notification's order: open the element, write attributes while the start tag
        // is open, then child elements, then close.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This is the type discriminator under "_t"; the notification's RequestType holds the
    /// identical string under "_rt".
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/SelmelixCompositeSchedule";

    /// <summary>
    /// This compiles only because this record implements ISelmelixCompositeScheduleRequestMessage,
    /// the request type the notification constructor requires. The notification receives this
    /// instance as its request, along with the response and the target actor id.
    /// </summary>
    protected internal override Torrinix.Messaging.NotificationMessage ToNotification
    (
        Torrinix.Messaging.IResponseMessage response,
        Guid targetActorId
    )
        => new SelmelixCompositeScheduleNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Uses the same record-style format as the notification; when PrintMembers returns false, the
    /// result is "SelmelixCompositeScheduleRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("SelmelixCompositeScheduleRequestMessage");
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
    /// Hashes base state only, consistent with Equals below.
    /// </summary>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// Checks reference identity first; otherwise, null included, base.Equals decides.
    /// </summary>
    public bool Equals(SelmelixCompositeScheduleRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor for with-expressions, private because the record is sealed.
    /// </summary>
    private SelmelixCompositeScheduleRequestMessage(SelmelixCompositeScheduleRequestMessage original)
        : base(original)
    {
    }
}

/// <summary>
/// JSON read helpers. Each one hands the element overload to the generic Torrinix.Text.Json helpers.
/// </summary>
public static class SelmelixCompositeScheduleRequestMessageJsonSerializer
{
    /// <summary>
    /// Entry point for every JSON helper in this class; it calls the internal constructor, which
    /// reads the "request" property first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleRequestMessage GetSelmelixCompositeScheduleRequestMessage
    (
        this JsonElement element
    )
        => new(element);

    /// <summary>
    /// Passes the element overload to GetObject for the named property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleRequestMessage GetSelmelixCompositeScheduleRequestMessage
    (
        this JsonElement element,
        string propertyName
    )
        => element.GetObject(propertyName, GetSelmelixCompositeScheduleRequestMessage);

    /// <summary>
    /// Same as above but through TryGetObject; any different handling of an absent property comes
    /// from that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleRequestMessage TryGetSelmelixCompositeScheduleRequestMessage
    (
        this JsonElement element,
        string propertyName
    )
        => element.TryGetObject(propertyName, GetSelmelixCompositeScheduleRequestMessage);

    /// <summary>
    /// Reads the element itself as the array, with no property lookup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleRequestMessage> GetSelmelixCompositeScheduleRequestMessageArray
    (
        this JsonElement element
    )
        => element.GetObjectArray(GetSelmelixCompositeScheduleRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleRequestMessage> GetSelmelixCompositeScheduleRequestMessageArray
    (
        this JsonElement element,
        string propertyName
    )
        => element.GetObjectArray(propertyName, GetSelmelixCompositeScheduleRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleRequestMessage> TryGetSelmelixCompositeScheduleRequestMessageArray
    (
        this JsonElement element,
        string propertyName
    )
        => element.TryGetObjectArray(propertyName, GetSelmelixCompositeScheduleRequestMessage);
}

/// <summary>
/// These XML read helpers replace a null prefix with "ns" and a null manager with one built from
/// the element, so the internal XML constructor never sees null for either when reached through
/// them. The right side of ?? runs only for a null argument, so DefaultNamespaceManager is skipped
/// whenever a manager is supplied.
/// </summary>
public static class SelmelixCompositeScheduleRequestMessageXmlSerializer
{
    /// <summary>
    /// Every other helper in this class uses this overload as its reader. It works on the element
    /// it is given, not on a child.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleRequestMessage GetSelmelixCompositeScheduleRequestMessageFromElement
    (
        this System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    )
        => new(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager()
        );

    /// <summary>
    /// Resolves defaults before calling GetObjectFromElement, so the helper and the element reader
    /// receive the same prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleRequestMessage GetSelmelixCompositeScheduleRequestMessageFromElement
    (
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetSelmelixCompositeScheduleRequestMessageFromElement
        );

    /// <summary>
    /// Identical to the Get overload except that it calls TryGetObjectFromElement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleRequestMessage TryGetSelmelixCompositeScheduleRequestMessageFromElement
    (
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetSelmelixCompositeScheduleRequestMessageFromElement
        );

    /// <summary>
    /// Yields one message per element matched for propertyName, each read with the prefix and
    /// manager already resolved.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleRequestMessage> GetSelmelixCompositeScheduleRequestMessageArrayFromElement
    (
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetSelmelixCompositeScheduleRequestMessageFromElement
        );

    /// <summary>
    /// Array form of the Try lookup, with the same default resolution.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleRequestMessage> TryGetSelmelixCompositeScheduleRequestMessageArrayFromElement
    (
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    )
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetSelmelixCompositeScheduleRequestMessageFromElement
        );
}

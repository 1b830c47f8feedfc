/*
 * Builds the notification for a get-users request, which pairs that request with its response and
 * a target actor id, and reads and writes it as JSON and XML. The record declares no fields of its
 * own, so construction, JSON writing, member printing, hashing and equality all go through
 * NotificationMessage. This type adds only its XML element name, a fixed request-type string and
 * an equality check bound to its exact type. Two static extension classes turn JsonElement and
 * XmlElement values back into single instances or lists by calling the internal constructors.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Xml;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text;
using System.Runtime.CompilerServices;
using Torrinix.Messaging;
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// The XML type name comes from nameof, so renaming the record also renames its XML type, and
/// ToXmlAsync writes a start element with that same name.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(GetUsersNotificationMessage))]
public sealed record GetUsersNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Record equality in the base compares EqualityContract, so this notification never equals a
    /// notification of another type that holds the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(GetUsersNotificationMessage);

    /// <summary>
    /// The request parameter is typed as IGetUsersRequestMessage, so only get-users requests can be
    /// wrapped here; GetUsersRequestMessage.ToNotification uses this constructor.
    /// </summary>
    public GetUsersNotificationMessage(IGetUsersRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal GetUsersNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal GetUsersNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Nothing is written beyond the base members, so the JSON output carries the base fields and
    /// the RequestType value "_rt".
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Wraps the base attributes and elements in an element named after this record, in the same
    /// namespace as the XmlType attribute.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(GetUsersNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because XmlWriter rejects an attribute once element
        // content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This path string is identical to GetUsersRequestMessage.Type, so the notification can be
    /// matched back to the request kind it reports on.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/GetUsers";

    /// <summary>
    /// Builds the usual record text. If PrintMembers appends "X = 1" and returns true, the result
    /// is "GetUsersNotificationMessage { X = 1 }"; if it returns false, the result is
    /// "GetUsersNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetUsersNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// With no fields added, the base hash covers every value that Equals compares, so equal
    /// instances still hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The reference check skips the base comparison when both sides are the same object.
    /// </summary>
    public bool Equals(GetUsersNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// A `with` expression uses this copy constructor to clone the base state.
    /// </summary>
    private GetUsersNotificationMessage(GetUsersNotificationMessage original) : base(original)
    {
    }
}

/// <summary>
/// The methods taking a property name pass GetGetUsersNotificationMessage to the shared GetObject
/// helpers as the factory for each element they find.
/// </summary>
public static class GetUsersNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersNotificationMessage GetGetUsersNotificationMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersNotificationMessage GetGetUsersNotificationMessage(this JsonElement element, string propertyName) => element.GetObject<GetUsersNotificationMessage>(propertyName, GetGetUsersNotificationMessage);

    /// <summary>
    /// The Try variants declare nullable results, while the Get variants declare non-nullable ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersNotificationMessage? TryGetGetUsersNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetGetUsersNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersNotificationMessage> GetGetUsersNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetGetUsersNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersNotificationMessage> GetGetUsersNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetUsersNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersNotificationMessage>? TryGetGetUsersNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGetUsersNotificationMessage);


}

/// <summary>
/// Each method falls back to the prefix "ns" and, only when no manager is passed, builds one from
/// the element that maps "ns" to the urn namespace.
/// </summary>
public static class GetUsersNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersNotificationMessage GetGetUsersNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The prefix and the manager get their defaults separately, so a caller who passes a prefix
    /// but no manager gets a manager that still registers only "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersNotificationMessage GetGetUsersNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersNotificationMessage? TryGetGetUsersNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersNotificationMessage> GetGetUsersNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersNotificationMessage>? TryGetGetUsersNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersNotificationMessageFromElement);
}

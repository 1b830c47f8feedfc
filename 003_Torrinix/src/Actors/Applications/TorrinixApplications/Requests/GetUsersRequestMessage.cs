/*
 * Defines the request message that asks the actor identified by actorId for its users, with the
 * request's own JSON and XML readers and writers. Like the notification, the record declares no
 * fields: serialization, printing, hashing and equality go through RequestMessage. ToNotification
 * is the link between the two types. It wraps this request and a response in a
 * GetUsersNotificationMessage addressed to a target actor. The static extension classes recreate
 * requests from JsonElement or XmlElement input, either singly or as lists.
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
/// The nameof type name keeps the XML type in step with the element that ToXmlAsync writes.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(GetUsersRequestMessage))]
public sealed record GetUsersRequestMessage : RequestMessage, IGetUsersRequestMessage
{
    /// <summary>
    /// Binding equality to this exact type keeps a get-users request from equaling some other
    /// request that has matching base values.
    /// </summary>
    protected override Type EqualityContract => typeof(GetUsersRequestMessage);

    /// <summary>
    /// The correlation message and actor id go straight to RequestMessage; source is optional and
    /// is null when omitted.
    /// </summary>
    public GetUsersRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = default) : base(correlation, actorId, source)
    {
    }

    internal GetUsersRequestMessage(JsonElement json) : base(json)
    {
    }

    internal GetUsersRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Writes the base attributes before the base child elements inside a GetUsersRequestMessage
    /// element, because XmlWriter accepts no attributes after content.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(GetUsersRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The "_t" value is the same path as the notification's "_rt" value, which ties the request
    /// and its notification together by one string.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Applications/TorrinixApplications/Requests/GetUsers";


    /// <summary>
    /// The base class calls this to turn a request into its notification; the result keeps a
    /// reference to this request together with the given response and target id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new GetUsersNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Appends a space after the members only when PrintMembers returns true, which gives
    /// "GetUsersRequestMessage { }" when there is nothing to print.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetUsersRequestMessage");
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
    /// No fields are added, so the base hash stays consistent with the base equality that Equals
    /// relies on.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(GetUsersRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Used when a `with` expression copies a request; only the base state needs copying.
    /// </summary>
    private GetUsersRequestMessage(GetUsersRequestMessage original) : base(original)
    {
    }
}

/// <summary>
/// Every method ends in the internal JSON constructor, either directly or as the factory passed to
/// the GetObject and GetObjectArray helpers.
/// </summary>
public static class GetUsersRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersRequestMessage GetGetUsersRequestMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersRequestMessage GetGetUsersRequestMessage(this JsonElement element, string propertyName) => element.GetObject<GetUsersRequestMessage>(propertyName, GetGetUsersRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersRequestMessage? TryGetGetUsersRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetGetUsersRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersRequestMessage> GetGetUsersRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetGetUsersRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersRequestMessage> GetGetUsersRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetUsersRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersRequestMessage>? TryGetGetUsersRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGetUsersRequestMessage);


}

public static class GetUsersRequestMessageXmlSerializer
{
    /// <summary>
    /// When both optional arguments are omitted, the call becomes new(xmlElement, "ns", manager),
    /// with the manager built from the element for prefix "ns" and the urn namespace.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersRequestMessage GetGetUsersRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersRequestMessage GetGetUsersRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetUsersRequestMessage? TryGetGetUsersRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersRequestMessageFromElement);

    /// <summary>
    /// The single-element reader is passed as the factory, so each array item is read with the same
    /// prefix and manager that were resolved once for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersRequestMessage> GetGetUsersRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetUsersRequestMessage>? TryGetGetUsersRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUsersRequestMessageFromElement);
}

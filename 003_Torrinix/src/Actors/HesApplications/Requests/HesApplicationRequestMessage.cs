/*
 * Defines the request message that addresses a HesApplication request to an actor by id, with a
 * correlation message and an optional source, and converts it to and from XML and JSON. Its
 * ToNotification override turns the request plus a response into a
 * HesApplicationNotificationMessage that carries the same type string. Two static extension
 * classes wrap the constructors. Their single-element factories do the construction, and the
 * property, Try and array overloads pass those factories to shared helpers. When the caller
 * supplies none, the XML helpers fill in the "ns" prefix and a namespace manager for the 2030.5
 * namespace.
 */
using System;
using System.Text.Json;
using System.Xml;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonGenerateSerializer]
[XmlTypeInfo(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(HesApplicationRequestMessage))]
[JsonTypeValue(nameof(Type), "Actors/HesApplications/Requests/HesApplication")]
public sealed partial record HesApplicationRequestMessage : GrainRequestMessage<IHesApplicationRequest>, IHesApplicationRequestMessage
{
    /// <summary>
    /// The source defaults to null when omitted; correlation, actor id and request go to the base
    /// unchanged.
    /// </summary>
    public HesApplicationRequestMessage(IMessage correlation, Guid actorId, IHesApplicationRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Reads the nested request from the "request" property, and the base also receives the same
    /// element.
    /// </summary>
    internal HesApplicationRequestMessage(JsonElement json)
        : base(json.GetHesApplicationRequest("request"), json)
    {
    }

    /// <summary>
    /// As in the notification, the "request" child is looked up with an empty prefix, independent
    /// of the defaultPrefix passed on to the base.
    /// </summary>
    internal HesApplicationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetHesApplicationRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose the prefix for the 2030.5 namespace from what is in
        // scope.
        await writer.WriteStartElementAsync(null, nameof(HesApplicationRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes precede child elements because XmlWriter rejects attributes once element
        // content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
    {
        // Matches this record's JsonTypeValue attribute and the notification's RequestType, so a
        // request and the notification built from it share one type string.
        get => "Actors/HesApplications/Requests/HesApplication";
    }

    /// <summary>
    /// The new notification takes this message, its inner Request, the given response and the
    /// target actor id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new HesApplicationNotificationMessage(this, response, targetActorId);
}

[XmlGenerateSerializer]
public static partial class HesApplicationRequestMessageXmlSerializer
{
    /// <summary>
    /// Example: calling with only an element uses prefix "ns" and a new namespace manager mapping
    /// "ns" to urn:ieee:std:2030.5:ns. Passing your own nsmgr skips building one, because the ??
    /// operand is evaluated only on null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestMessage GetHesApplicationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new HesApplicationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the child named propertyName and builds it with the single-element overload as
    /// callback, applying the same prefix and namespace defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestMessage GetHesApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<HesApplicationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestMessageFromElement);

    /// <summary>
    /// Try form, returning a nullable result from TryGetObjectFromElement instead of the
    /// non-nullable one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestMessage? TryGetHesApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<HesApplicationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestMessageFromElement);

    /// <summary>
    /// Builds one message per item under propertyName with the single-element callback and the same
    /// defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestMessage> GetHesApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<HesApplicationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestMessage>? TryGetHesApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<HesApplicationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestMessageFromElement);
}

[JsonGenerateSerializer]
public static partial class HesApplicationRequestMessageJsonSerializer
{
    /// <summary>
    /// Direct constructor call; the property and array overloads below reuse it as their factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestMessage GetHesApplicationRequestMessage(this JsonElement element)
        => new HesApplicationRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestMessage GetHesApplicationRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetHesApplicationRequestMessage);

    /// <summary>
    /// Nullable counterpart of the named-property overload, delegating to TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestMessage? TryGetHesApplicationRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHesApplicationRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestMessage> GetHesApplicationRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(GetHesApplicationRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestMessage> GetHesApplicationRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHesApplicationRequestMessage);

    /// <summary>
    /// Nullable array form, delegating to TryGetObjectArray with the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestMessage>? TryGetHesApplicationRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHesApplicationRequestMessage);
}

/*
 * Represents a notification that carries a HesApplication request together with its response and a
 * target actor id, and converts it to and from JSON and XML. An instance is built from a request
 * message through the public constructor, or rebuilt from a JSON or XML element. Both rebuilding
 * constructors first read the nested "request" and then hand the element to the base. The static
 * JSON class exposes extension methods that wrap the JSON constructor for a bare element, a named
 * property and arrays.
 */
using System.Text.Json;
using System.Xml;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonGenerateSerializer]
[XmlTypeInfo(Namespace = "urn:ieee:std:2030.5:ns", TypeName =  nameof(HesApplicationNotificationMessage))]
[JsonTypeValue(nameof(RequestType), "Actors/HesApplications/Requests/HesApplication")]
public sealed partial record HesApplicationNotificationMessage : NotificationMessage<IHesApplicationRequest>
{
    /// <summary>
    /// Passes both the request message and its inner Request to the base, so the notification holds
    /// the message as well as the bare request it wraps.
    /// </summary>
    public HesApplicationNotificationMessage(IHesApplicationRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, request.Request, response, targetActorId)
    {
    }

    /// <summary>
    /// The nested request is read from the "request" property first, and the base receives the
    /// whole element as well.
    /// </summary>
    internal HesApplicationNotificationMessage(JsonElement json)
        : base(json.GetHesApplicationRequest("request"), json)
    {
    }

    /// <summary>
    /// The "request" child is looked up with an empty prefix through the given namespace manager,
    /// while the base receives the caller's default prefix.
    /// </summary>
    internal HesApplicationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetHesApplicationRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(HesApplicationNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written right after the start element and before the child elements,
        // because XmlWriter accepts attributes only before any element content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType {
        // Same string as the value in this record's JsonTypeValue attribute and as Type on
        // HesApplicationRequestMessage, so the three should change together.
        get => "Actors/HesApplications/Requests/HesApplication";
    }
}

[XmlGenerateSerializer]
public static partial class HesApplicationNotificationMessageXmlSerializer;

[JsonGenerateSerializer]
public static partial class HesApplicationNotificationMessageJsonSerializer
{
    /// <summary>
    /// Single-element factory; the property and array overloads below pass it as the callback that
    /// builds each object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationNotificationMessage GetHesApplicationNotificationMessage(this JsonElement element)
        => new HesApplicationNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationNotificationMessage GetHesApplicationNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetHesApplicationNotificationMessage);

    /// <summary>
    /// Try form, returning a nullable result from TryGetObject rather than the non-nullable
    /// GetObject result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationNotificationMessage? TryGetHesApplicationNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHesApplicationNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationNotificationMessage> GetHesApplicationNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetHesApplicationNotificationMessage);

    /// <summary>
    /// Builds one notification per array item under propertyName, using the single-element factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationNotificationMessage> GetHesApplicationNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHesApplicationNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationNotificationMessage>? TryGetHesApplicationNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHesApplicationNotificationMessage);
}

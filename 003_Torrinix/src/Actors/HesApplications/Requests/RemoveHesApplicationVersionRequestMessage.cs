/*
 * Wraps an IRemoveHesApplicationVersionRequest as a request message addressed to an actor, and
 * reads and writes it as JSON or XML. The public constructor takes a correlation message, an actor
 * id, the request and an optional source. The internal constructors first read the nested request
 * from a "request" property or element, then let RequestMessage read the remaining fields.
 * ToNotification turns the message plus a response into a
 * RemoveHesApplicationVersionNotificationMessage, whose RequestType matches this Type string. The
 * static classes at the end are the entry points that reach the internal constructors.
 */
namespace Torrinix.Actors.HesApplications.Requests;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveHesApplicationVersionRequestMessage")]
public sealed record RemoveHesApplicationVersionRequestMessage : RequestMessage<IRemoveHesApplicationVersionRequest>, IRemoveHesApplicationVersionRequestMessage, IEquatable<RemoveHesApplicationVersionRequestMessage>
{
    /// <summary>
    /// Gives record equality this exact type as its contract, the value records use to tell derived
    /// types apart.
    /// </summary>
    protected override Type EqualityContract => typeof(RemoveHesApplicationVersionRequestMessage);
    
    /// <summary>
    /// source defaults to null when omitted; all arguments go to the base unchanged.
    /// </summary>
    public RemoveHesApplicationVersionRequestMessage(IMessage correlation, Guid actorId, IRemoveHesApplicationVersionRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The nested request is read from the "request" property inside the base call, so it exists
    /// before the base constructor body runs; the cast gives it the interface type the generic base
    /// expects.
    /// </summary>
    internal RemoveHesApplicationVersionRequestMessage(JsonElement json)
    : base((IRemoveHesApplicationVersionRequest)json.GetRemoveHesApplicationVersionRequest("request"), json)
    {

    }

    /// <summary>
    /// Same order for XML: the "request" child is read with the caller's prefix and namespace
    /// manager, and the same pair is then handed to the base for its own fields.
    /// </summary>
    internal RemoveHesApplicationVersionRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base((IRemoveHesApplicationVersionRequest)xmlElement.GetRemoveHesApplicationVersionRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {

    }
    /// <summary>
    /// Adds nothing to the base JSON output; this type declares no properties of its own.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element with the type name in the 2030.5 namespace URI, and a null prefix lets
        // the writer choose one.
        await writer.WriteStartElementAsync(null, "RemoveHesApplicationVersionRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go out before child elements because XmlWriter rejects attributes after
        // element content starts.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Serialized as _t; the notification reports this same string as its RequestType under _rt.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
    {
        get => "Actors/HesApplications/Requests/RemoveHesApplicationVersion";
    }
    /// <summary>
    /// Passes this message as the request argument, which satisfies the notification constructor's
    /// IRemoveHesApplicationVersionRequestMessage parameter, together with the given response and
    /// target actor id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new RemoveHesApplicationVersionNotificationMessage(this, response, targetActorId);
    }
    #region Runtime Type

    /// <summary>
    /// For printed members "A = 1" the result is "RemoveHesApplicationVersionRequestMessage { A = 1
    /// }"; when nothing prints it is "RemoveHesApplicationVersionRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("RemoveHesApplicationVersionRequestMessage");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    /// <summary>
    /// No fields are added here, so the hash is the base hash and stays consistent with Equals.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    /// <summary>
    /// Same instance returns true at once; otherwise the outcome is whatever the base comparison
    /// gives.
    /// </summary>
    public bool Equals(RemoveHesApplicationVersionRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by with-expressions; it copies nothing itself because every value
    /// lives in the base.
    /// </summary>
    private RemoveHesApplicationVersionRequestMessage(RemoveHesApplicationVersionRequestMessage original) : base(original)
    {

    }
    #endregion
}
/// <summary>
/// JSON readers. The single-element overload calls the internal constructor, and every property or
/// array overload passes it to the shared helpers as the per-item factory.
/// </summary>
public static class RemoveHesApplicationVersionRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionRequestMessage GetRemoveHesApplicationVersionRequestMessage(this JsonElement element)
    => new RemoveHesApplicationVersionRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionRequestMessage GetRemoveHesApplicationVersionRequestMessage(this JsonElement element, string propertyName)
    => element.GetObject(propertyName, GetRemoveHesApplicationVersionRequestMessage);

    /// <summary>
    /// Differs from the Get form only by its nullable result; when null is returned is decided by
    /// TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionRequestMessage? TryGetRemoveHesApplicationVersionRequestMessage(this JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, GetRemoveHesApplicationVersionRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionRequestMessage> GetRemoveHesApplicationVersionRequestMessageArray(this JsonElement element)
    => element.GetObjectArray(GetRemoveHesApplicationVersionRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionRequestMessage> GetRemoveHesApplicationVersionRequestMessageArray(this JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, GetRemoveHesApplicationVersionRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionRequestMessage>? TryGetRemoveHesApplicationVersionRequestMessageArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, GetRemoveHesApplicationVersionRequestMessage);
    
}
/// <summary>
/// XML readers. Each one replaces a null defaultPrefix with "ns" and a null nsmgr with
/// DefaultNamespaceManager("ns", the 2030.5 namespace) before reading.
/// </summary>
public static class RemoveHesApplicationVersionRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionRequestMessage GetRemoveHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new RemoveHesApplicationVersionRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The child named by propertyName is located by GetObjectFromElement and parsed by the
    /// single-element reader above, with the resolved prefix and manager passed through.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionRequestMessage GetRemoveHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionRequestMessage? TryGetRemoveHesApplicationVersionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionRequestMessageFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionRequestMessage> GetRemoveHesApplicationVersionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionRequestMessage>? TryGetRemoveHesApplicationVersionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionRequestMessageFromElement);
    
}

/*
 * Defines the disconnect request record and its JSON and XML decoding helpers. The record carries
 * only what RequestMessage holds (a correlation message, an actor id and an optional source). Its
 * Type string identifies the request kind in serialized form. ToNotification pairs the request
 * with a response and a target actor id to build a DisconnectNotificationMessage, whose
 * RequestType repeats the same string. Equality, hashing, printing and serialization defer to the
 * base record. This type supplies only its XML element name and its EqualityContract.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Messaging;
using Torrinix.Text.Json;




namespace Torrinix.Graph.Requests;




//断开请求消息
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DisconnectRequestMessage")]
public sealed record DisconnectRequestMessage: RequestMessage, IDisconnectRequestMessage
{
    /// <summary>
    /// Keeps this record unequal to other RequestMessage-derived records that hold the same base
    /// values.
    /// </summary>
    protected override Type EqualityContract
        => typeof(DisconnectRequestMessage);
    
    /// <summary>
    /// When source is omitted, null is passed on to RequestMessage.
    /// </summary>
    public DisconnectRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = null)
        : base(correlation, actorId, source) { }
    internal DisconnectRequestMessage(JsonElement json) 
        : base(json) { }
    internal DisconnectRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(xmlElement, defaultPrefix, nsmgr) { }

    
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    
    /// <summary>
    /// The element name and namespace match the XmlType attribute. Attributes go out before child
    /// elements because XmlWriter rejects attributes after content has begun.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) 
    {
        await writer.WriteStartElementAsync(null, "DisconnectRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    

    /// <summary>
    /// Serialized under "_t". The notification built by ToNotification reports this same string as
    /// its RequestType.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Graph/Requests/Disconnect";

    

    /// <summary>
    /// The cast always succeeds because this record implements IDisconnectRequestMessage. The
    /// notification receives this request, the response and the target actor id unchanged.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new DisconnectNotificationMessage((IDisconnectRequestMessage)this, response, targetActorId);



    /// <summary>
    /// Uses the same "Name { members }" layout as the notification, so an empty member list yields
    /// "DisconnectRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("DisconnectRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);



    public override int GetHashCode()
        => base.GetHashCode();
    /// <summary>
    /// Identical references return true at once, and anything else is compared by the base record's
    /// Equals.
    /// </summary>
    public bool Equals(DisconnectRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);



    /// <summary>
    /// Copy constructor for with-expressions. It forwards to the base because this record adds no
    /// fields.
    /// </summary>
    private DisconnectRequestMessage(DisconnectRequestMessage original) 
        : base(original)
    { }
}


#region Json
public static class DisconnectRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectRequestMessage GetDisconnectRequestMessage(this JsonElement element)
        => new DisconnectRequestMessage(element);
    

    /// <summary>
    /// Looks up propertyName and decodes its value with the single-element overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectRequestMessage GetDisconnectRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetDisconnectRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectRequestMessage? TryGetDisconnectRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetDisconnectRequestMessage);

    

    /// <summary>
    /// Decodes each array item with GetDisconnectRequestMessage. The two array overloads differ
    /// only in whether the array is the element itself or one of its properties.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectRequestMessage> GetDisconnectRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(GetDisconnectRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectRequestMessage> GetDisconnectRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetDisconnectRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectRequestMessage>? TryGetDisconnectRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetDisconnectRequestMessage);
}
#endregion


#region Xml
public static class DisconnectRequestMessageXmlSerializer
{
    /// <summary>
    /// Null arguments are replaced by the prefix "ns" and by xmlElement.DefaultNamespaceManager()
    /// before the internal constructor runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectRequestMessage GetDisconnectRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new DisconnectRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectRequestMessage GetDisconnectRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectRequestMessage? TryGetDisconnectRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectRequestMessageFromElement);

    

    /// <summary>
    /// Each array helper forwards the defaulted prefix and manager together with the single-element
    /// decoder, so every item is parsed the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectRequestMessage> GetDisconnectRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectRequestMessage>? TryGetDisconnectRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectRequestMessageFromElement);
}
#endregion

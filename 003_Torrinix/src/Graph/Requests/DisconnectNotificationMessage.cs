/*
 * Defines the notification record created for an answered disconnect request, plus extension
 * methods that decode it from JSON and XML. DisconnectRequestMessage.ToNotification creates one,
 * passing the request, the response and a target actor id to the public constructor, which
 * forwards them to NotificationMessage. The record declares no fields of its own, so
 * serialization, member printing, hashing and equality all defer to the base. This type supplies
 * only its XML element name, its EqualityContract and the request type string. The serializer
 * classes decode an instance through the internal constructors, either directly, by property name
 * or as arrays.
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




//断开通知消息
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DisconnectNotificationMessage")]
public sealed record DisconnectNotificationMessage: NotificationMessage
{
    /// <summary>
    /// Returning this exact type lets record equality tell this message apart from other
    /// NotificationMessage-derived records that hold the same base values.
    /// </summary>
    protected override Type EqualityContract
        => typeof(DisconnectNotificationMessage);
    

    public DisconnectNotificationMessage(IDisconnectRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId) { }
    /// <summary>
    /// Internal, so code outside this assembly decodes through the extension methods below, which
    /// also supply the XML prefix and namespace manager defaults.
    /// </summary>
    internal DisconnectNotificationMessage(JsonElement json)
        : base(json) { }
    internal DisconnectNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }
    

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    
    /// <summary>
    /// Attributes are written before child elements because XmlWriter cannot add attributes once
    /// element content has started. The null prefix lets the writer use an in-scope prefix for the
    /// namespace or declare it as the default namespace.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) 
    {
        await writer.WriteStartElementAsync(null, "DisconnectNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    

    /// <summary>
    /// This is the same string as DisconnectRequestMessage.Type, so the notification names the
    /// request kind it answers, serialized under "_rt".
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Graph/Requests/Disconnect";


    
    /// <summary>
    /// Follows the record print layout. With printed members "X = 1" the result is
    /// "DisconnectNotificationMessage { X = 1 }", and with none it is
    /// "DisconnectNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("DisconnectNotificationMessage");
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
    /// The reference check short-circuits identical instances, and otherwise the base record
    /// decides.
    /// </summary>
    public bool Equals(DisconnectNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);



    /// <summary>
    /// Copy constructor used by with-expressions. It only forwards to the base, since this record
    /// declares no state.
    /// </summary>
    private DisconnectNotificationMessage(DisconnectNotificationMessage original)
        : base(original)
    { }
}


#region Json
public static class DisconnectNotificationMessageJsonSerializer
{
    /// <summary>
    /// The by-name and array helpers below pass this overload as the factory for each element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectNotificationMessage GetDisconnectNotificationMessage(this JsonElement element)
        => new DisconnectNotificationMessage(element);
    

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectNotificationMessage GetDisconnectNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetDisconnectNotificationMessage);

    /// <summary>
    /// Unlike the GetDisconnectNotificationMessage overload, this returns a nullable result.
    /// TryGetObject decides how a missing property is handled.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectNotificationMessage? TryGetDisconnectNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetDisconnectNotificationMessage);

    

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectNotificationMessage> GetDisconnectNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetDisconnectNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectNotificationMessage> GetDisconnectNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetDisconnectNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectNotificationMessage>? TryGetDisconnectNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetDisconnectNotificationMessage);
}
#endregion


#region Xml
public static class DisconnectNotificationMessageXmlSerializer
{
    /// <summary>
    /// Omitted arguments default to the prefix "ns" and the element's default namespace manager, so
    /// element.GetDisconnectNotificationMessageFromElement() decodes with prefix "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectNotificationMessage GetDisconnectNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new DisconnectNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());


    /// <summary>
    /// Applies the same defaults and then passes the single-element decoder as the factory, so
    /// nested lookups and direct decoding use identical settings.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectNotificationMessage GetDisconnectNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DisconnectNotificationMessage? TryGetDisconnectNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectNotificationMessageFromElement);

    

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectNotificationMessage> GetDisconnectNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DisconnectNotificationMessage>? TryGetDisconnectNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDisconnectNotificationMessageFromElement);
}
#endregion

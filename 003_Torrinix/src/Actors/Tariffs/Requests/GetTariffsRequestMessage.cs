using System;
using System.Collections.Generic;
using Torrinix.Graph;

using Torrinix.Messaging;

using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace Torrinix.Actors.Tariffs.Requests;
/// <summary>
/// Request for tariffs, carrying an IGetTariffsRequest. It serializes as GetTariffsRequestMessage
/// in the IEEE 2030.5 namespace, both from the attribute and from ToXmlAsync, so the two names must
/// be kept in step.
/// </summary>
[XmlType(TypeName="GetTariffsRequestMessage",Namespace="urn:ieee:std:2030.5:ns")]
public sealed record GetTariffsRequestMessage : 
    RequestMessage<IGetTariffsRequest>, 
    IGetTariffsRequestMessage
{
    /// <summary>
    /// Ties record equality to this exact type, so a message compares unequal to one of any other
    /// record type that carries the same fields.
    /// </summary>
    protected override Type EqualityContract { get; } = typeof(GetTariffsRequestMessage);
    public GetTariffsRequestMessage(Torrinix.Messaging.IMessage correlation, Guid actorId, IGetTariffsRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {

    }
    /// <summary>
    /// Parses the inner request from the "request" property first and passes it to the base, which
    /// reads the remaining message fields from the same JSON.
    /// </summary>
    internal GetTariffsRequestMessage(JsonElement json)
        : base(json.GetGetTariffsRequest("request"), json)
    {
    }
    /// <summary>
    /// The inner "request" element is read with defaultPrefix, and the base reads its own fields
    /// with defaultPrefix too. Changing either prefix changes which
    /// elements are matched.
    /// </summary>
    internal GetTariffsRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(
              xmlElement.GetGetTariffsRequestFromElement("request", defaultPrefix, nsmgr),
              xmlElement,
              defaultPrefix,
              nsmgr
              )
    {
    }
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    /// <summary>
    /// The start element must be written first, then the attributes, then the child elements, and
    /// finally the end element. Attributes written after any child content would be rejected by the
    /// XmlWriter.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        
        await writer.WriteStartElementAsync(null, "GetTariffsRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
        
    }
    /// <summary>
    /// The "_t" value names this message type on the wire, for both JSON and XML. Renaming it
    /// breaks interchange with any peer that expects the current string.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type { get; } = "Actors/Tariffs/Requests/GetTariffs";
    /// <summary>
    /// Once answered, the request is turned into a GetTariffsNotificationMessage that pairs this
    /// request with the response for targetActorId.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new GetTariffsNotificationMessage((IGetTariffsRequestMessage)this, response, targetActorId);
    }

    /// <summary>
    /// Prints the request.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof( GetTariffsRequestMessage )).Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    /// <summary>
    /// Internals of a primary constructor record
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    /// <summary>
    /// Overridden alongside Equals so that equal messages keep giving equal hash codes. Both defer
    /// to the base.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    /// <summary>
    /// A reference check first gives a fast path when the two are the same object. Otherwise the
    /// base equality decides, and it includes EqualityContract.
    /// </summary>
    public bool Equals (GetTariffsRequestMessage? other)
    {
        return (object)this == other || base.Equals(other);
    }
    /// <summary>
    /// Copy constructor used by record "with" expressions. It delegates entirely to the base copy.
    /// </summary>
    private GetTariffsRequestMessage(GetTariffsRequestMessage original)
        : base(original)
    {
    }
}
/// <summary>
/// JSON entry points for GetTariffsRequestMessage. All of them build each message through the
/// single-element overload.
/// </summary>
public static class GetTariffsRequestMessageJsonSerializer
{
    /// <summary>
    /// This is the canonical method called to convert a <see cref="JsonElement"/> into a
    /// <see cref="GetTariffsRequestMessage"/>.  Please do not duplicate
    /// this method.
    /// 
    /// This method is marked with <see cref="MethodImplOptions.AggressiveInlining"/> to ensure
    /// that it is inlined into the caller.  Please do
    /// not remove the <see cref="MethodImplOptions.AggressiveInlining"/> attribute. We want
    /// all of these methods to be inlined to keep boundary objects as light weight as possible.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsRequestMessage GetGetTariffsRequestMessage(this JsonElement element)
    {
        return new GetTariffsRequestMessage(element);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsRequestMessage GetGetTariffsRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetGetTariffsRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsRequestMessage TryGetGetTariffsRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetGetTariffsRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsRequestMessage> GetGetTariffsRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetGetTariffsRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsRequestMessage> GetGetTariffsRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetGetTariffsRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsRequestMessage> TryGetGetTariffsRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetGetTariffsRequestMessage);
    }
}
/// <summary>
/// XML entry points for GetTariffsRequestMessage. A null prefix becomes "ns", and a null manager
/// becomes the element's default manager.
/// </summary>
public static class GetTariffsRequestMessageXmlSerializer
{
    /// <summary>
    /// This is the canonical method called to convert an XML element into a
    /// <see cref="GetTariffsRequestMessage"/>.
    /// 
    /// If <paramref name="defaultPrefix"/> is null then 'ns' is used. If <paramref name="nsmgr"/> is null then <see cref="XmlSerializationExtensions.DefaultNamespaceManager(System.Xml.XmlNode, string, string)"/> is used.
    /// 
    /// This method is marked with <see cref="MethodImplOptions.AggressiveInlining"/> to ensure
    /// that it is inlined into the caller.  Please do
    /// not remove the <see cref="MethodImplOptions.AggressiveInlining"/> attribute. We want
    /// all of these methods to be inlined to keep boundary objects as light weight as possible.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsRequestMessage GetGetTariffsRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return new GetTariffsRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsRequestMessage GetGetTariffsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTariffsRequestMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsRequestMessage TryGetGetTariffsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTariffsRequestMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsRequestMessage> GetGetTariffsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTariffsRequestMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsRequestMessage> TryGetGetTariffsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTariffsRequestMessageFromElement);
    }
}

/*
 * Defines the notification record built from an IGetStreamRequestMessage, along with JSON
 * extension helpers that read it. An instance is built either from the originating request, its
 * response and a target actor id, or from a JSON or XML element, and every constructor hands its
 * input straight to NotificationMessage. Serialization, printing and equality defer to the base
 * type. This file adds only the XML element name and namespace and the fixed "_rt" tag.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(GetStreamNotificationMessage))]
public sealed record GetStreamNotificationMessage: NotificationMessage
{
    /// <summary>
    /// Returning its own type keeps record equality from matching another NotificationMessage
    /// subtype whose inherited members happen to hold the same values.
    /// </summary>
    protected override Type EqualityContract => typeof(GetStreamNotificationMessage);

    public GetStreamNotificationMessage(IGetStreamRequestMessage request,
                          IResponseMessage response,
                          Guid targetActorId) : base(request, response, targetActorId) { }

    internal GetStreamNotificationMessage(JsonElement json) : base(json) { }

    internal GetStreamNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element gets a null prefix and the urn:ieee:std:2030.5:ns namespace. Attributes must
        // be written before child elements, because an XmlWriter cannot add attributes once
        // element content has started. The end tag then closes whatever the two helpers wrote.
        await writer.WriteStartElementAsync(null, nameof(GetStreamNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This is a fixed tag naming the request kind, serialized as "_rt". It holds the same string
    /// that GetStreamRequestMessage exposes as "_t".
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Graph/Requests/GetStream";

    public override string ToString()
    {
        // Trace: if PrintMembers writes "A = 1" and returns true, the result is
        // "GetStreamNotificationMessage { A = 1 }". If it returns false, the extra space is
        // skipped and the result is "GetStreamNotificationMessage { }".
        var builder = new StringBuilder();

        builder.Append(nameof(GetStreamNotificationMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// A reference match returns true at once. Otherwise base.Equals decides, and under record
    /// rules that includes comparing EqualityContract.
    /// </summary>
    public bool Equals(GetStreamNotificationMessage? other) => ((object)this == other) || base.Equals(other);

    /// <summary>
    /// `with` expressions call this copy constructor to clone the record, and base(original) copies
    /// all inherited state.
    /// </summary>
    private GetStreamNotificationMessage(GetStreamNotificationMessage original) : base(original) { }
}

public static class GetStreamNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamNotificationMessage GetGetStreamNotificationMessage(this JsonElement element) => new GetStreamNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamNotificationMessage GetGetStreamNotificationMessage(this JsonElement element, string propertyName) => element.GetObject<GetStreamNotificationMessage>(propertyName, GetGetStreamNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamNotificationMessage? TryGetGetStreamNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetGetStreamNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamNotificationMessage> GetGetStreamNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetGetStreamNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamNotificationMessage> GetGetStreamNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetStreamNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamNotificationMessage>? TryGetGetStreamNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGetStreamNotificationMessage);
}

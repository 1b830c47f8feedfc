/*
 * Defines the request record that carries an IGetStreamRequest payload, and the interface that
 * narrows the generic request message to that payload. It also provides JSON and XML extension
 * helpers that parse the record. A request is either built in code from a correlation message, an
 * actor id, a payload and an optional source, or parsed from JSON or XML; when parsing, the
 * payload is read from the "request" member first and the whole element then goes to
 * RequestMessage. ToNotification pairs a request with its response to produce a
 * GetStreamNotificationMessage. The "_t" tag identifies the kind in both serialized forms.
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

/// <summary>
/// GetStreamNotificationMessage accepts this interface rather than the concrete record. Any request
/// message whose payload is an IGetStreamRequest can therefore seed a notification.
/// </summary>
public interface IGetStreamRequestMessage: IRequestMessage<IGetStreamRequest>;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(GetStreamRequestMessage))]
public sealed record GetStreamRequestMessage: RequestMessage<IGetStreamRequest>, IGetStreamRequestMessage
{
    /// <summary>
    /// Reporting the concrete type stops record equality from matching a different
    /// RequestMessage&lt;IGetStreamRequest&gt; subtype that has equal inherited members.
    /// </summary>
    protected override Type EqualityContract => typeof(GetStreamRequestMessage);

    /// <summary>
    /// When source is omitted, it is passed to RequestMessage as null.
    /// </summary>
    public GetStreamRequestMessage(IMessage correlation,
                                   Guid actorId,
                                   IGetStreamRequest request,
                                   RequestSource? source = null) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// The payload is parsed from the "request" property and passed ahead of the full element. The
    /// base therefore receives an already typed IGetStreamRequest alongside the raw JSON for its
    /// own members.
    /// </summary>
    internal GetStreamRequestMessage(JsonElement json) : base(json.GetGetStreamRequest("request"),
                                                              json) { }

    /// <summary>
    /// The payload is read from the "request" child using the caller's namespace manager and a
    /// fixed prefix argument. defaultPrefix goes only to the base constructor, so it plays no part
    /// in finding the payload element.
    /// </summary>
    internal GetStreamRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetGetStreamRequestFromElement("request",
                                                                                                                                            "",
                                                                                                                                            nsmgr),
                                                                                                                 xmlElement,
                                                                                                                 defaultPrefix,
                                                                                                                 nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the urn:ieee:std:2030.5:ns namespace. Attributes come before
        // child elements because XmlWriter rejects attributes once content has begun.
        await writer.WriteStartElementAsync(null, nameof(GetStreamRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This fixed kind tag is serialized as "_t" in JSON and as an "_t" element in XML. The
    /// notification record carries the same string as its "_rt" value.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Graph/Requests/GetStream";

    /// <summary>
    /// The caller supplies the response to this request and the target actor id. All three are kept
    /// together in a new GetStreamNotificationMessage, so each concrete request type chooses its
    /// own notification record.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new GetStreamNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        // Trace: with PrintMembers writing "A = 1" and returning true, the result is
        // "GetStreamRequestMessage { A = 1 }". With false, the result is "GetStreamRequestMessage
        // { }".
        var builder = new StringBuilder();

        builder.Append(nameof(GetStreamRequestMessage));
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
    /// Identical references return true without further work. Otherwise record equality in the base
    /// compares EqualityContract and the inherited members.
    /// </summary>
    public bool Equals(GetStreamRequestMessage? other) => ((object)this == other) || base.Equals(other);

    /// <summary>
    /// `with` expressions clone the record through this constructor, and all state is copied by the
    /// base.
    /// </summary>
    private GetStreamRequestMessage(GetStreamRequestMessage original) : base(original) { }
}

public static class GetStreamRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamRequestMessage GetGetStreamRequestMessage(this JsonElement element) => new GetStreamRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamRequestMessage GetGetStreamRequestMessage(this JsonElement element, string propertyName) => element.GetObject<GetStreamRequestMessage>(propertyName, GetGetStreamRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamRequestMessage? TryGetGetStreamRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetGetStreamRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamRequestMessage> GetGetStreamRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetGetStreamRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamRequestMessage> GetGetStreamRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGetStreamRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamRequestMessage>? TryGetGetStreamRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGetStreamRequestMessage);
}

/// <summary>
/// Every helper resolves its defaults before parsing. A null defaultPrefix becomes "ns", and a null
/// nsmgr becomes a manager from DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns,
/// the namespace ToXmlAsync writes.
/// </summary>
public static class GetStreamRequestMessageXmlSerializer
{
    /// <summary>
    /// This parses xmlElement itself as the message. The other overloads in this class pass this
    /// method on as the parser for the named child or for each array item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamRequestMessage GetGetStreamRequestMessageFromElement(this XmlElement xmlElement,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null) => new GetStreamRequestMessage(xmlElement,
                                                                                                                                                                         defaultPrefix ?? "ns",
                                                                                                                                                                         nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                                                             "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// This finds the child named propertyName and parses it. When nsmgr is null, the fallback
    /// manager is built from this parent element using the prefix "ns", whatever defaultPrefix was
    /// passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamRequestMessage GetGetStreamRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
                                                                                                                                                              defaultPrefix ?? "ns",
                                                                                                                                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                                                  "urn:ieee:std:2030.5:ns"),
                                                                                                                                                              GetGetStreamRequestMessageFromElement);

    /// <summary>
    /// This performs the same lookup and defaulting as the Get overload above, but its result is
    /// declared nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetStreamRequestMessage? TryGetGetStreamRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                 string? defaultPrefix = null,
                                                                                                 XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName,
                                                                                                                                                 defaultPrefix ?? "ns",
                                                                                                                                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                     "urn:ieee:std:2030.5:ns"),
                                                                                                                                                 GetGetStreamRequestMessageFromElement);

    /// <summary>
    /// The named child is read as a list, with each item parsed by
    /// GetGetStreamRequestMessageFromElement under the same resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamRequestMessage> GetGetStreamRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
                                                                                                                                                                    defaultPrefix ?? "ns",
                                                                                                                                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                                                        "urn:ieee:std:2030.5:ns"),
                                                                                                                                                                    GetGetStreamRequestMessageFromElement);

    /// <summary>
    /// This is the nullable-result counterpart of the array reader above, with identical default
    /// resolution.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetStreamRequestMessage>? TryGetGetStreamRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                 string? defaultPrefix = null,
                                                                                                 XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                                                                                                                 defaultPrefix ?? "ns",
                                                                                                                                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                     "urn:ieee:std:2030.5:ns"),
                                                                                                                                                 GetGetStreamRequestMessageFromElement);
}

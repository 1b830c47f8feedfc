/*
 * Defines the response to a client application heartbeat, whose optional payload is an
 * IClientApplicationHeartbeatResponse, plus JSON and XML extension readers that build it. A
 * response is created in one of two ways: from an exception through ForException, or by reading a
 * serialized message. When reading, the constructors pull the "result" child with the payload's
 * Try reader and pass the whole element to ResponseMessage for the rest. The reader classes route
 * every overload into one direct reader per format, which calls those internal constructors.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Configuration;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.ClientApplications.Responses;

/// <summary>
/// The XmlType name and namespace match the element that ToXmlAsync writes, so the two must change
/// together.
/// </summary>
[XmlType(TypeName = "HeartbeatResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HeartbeatResponseMessage : ResponseMessage<IClientApplicationHeartbeatResponse>, IHeartbeatResponseMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(HeartbeatResponseMessage);

    /// <summary>
    ///     Intentionally private to this class.
    /// </summary>
    private HeartbeatResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error) { }

    /// <summary>
    ///     Allocation function for creating a <see cref="HeartbeatResponseMessage"/> from the <paramref name="request"/>.
    /// </summary>
    public static HeartbeatResponseMessage ForException(RequestMessage request, RequestException e)
        => new HeartbeatResponseMessage(request, e);

    /// <inheritdoc />
    internal HeartbeatResponseMessage(JsonElement json)
        : base(ClientApplicationHeartbeatResponseJsonSerializer.TryGetClientApplicationHeartbeatResponse(json, "result"),
            json)
    { }

    /// <inheritdoc />
    internal HeartbeatResponseMessage(XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(ClientApplicationHeartbeatResponseXmlSerializer.TryGetClientApplicationHeartbeatResponseFromElement(xmlElement, "result", string.Empty, nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr)
    { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Adds nothing to the base JSON; this response has no members of its own.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element with no prefix given, so the writer picks one for the namespace. This
        // must come before the attribute and child writes that follow.
        await writer
            .WriteStartElementAsync(default, "HeartbeatResponseMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes go before children because XmlWriter cannot add attributes once element
        // content has started.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);
        // Closes the element opened above, keeping the output balanced for any enclosing writer.
        await writer
            .WriteEndElementAsync()
            .ConfigureAwait(false);
    }
    
    /// <summary>
    /// Constant tag emitted as _t in JSON and XML, the same for every instance.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Applications/ClientApplications/Responses/Heartbeat";

    /// <inheritdoc />
    public override string ToString()
    {
        // Builds "HeartbeatResponseMessage { " followed by the base members. The space before the
        // closing brace is added only when PrintMembers reports it wrote something, so an empty
        // result is "HeartbeatResponseMessage { }".
        var builder = new StringBuilder();
        builder.Append(nameof(HeartbeatResponseMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(HeartbeatResponseMessage? other)
        => (object)this == other || base.Equals(other);

    /// <inheritdoc />
    private HeartbeatResponseMessage(HeartbeatResponseMessage original) : base(original) { }
}

/// <summary>
/// JSON readers for HeartbeatResponseMessage. Each overload ends at GetHeartbeatResponseMessage,
/// which the shared helpers receive as their allocator.
/// </summary>
public static class HeartbeatResponseMessageJsonSerializer
{
    /// <summary>
    /// Direct reader over the message object itself, and the only path here to the internal JSON
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessage(this JsonElement element)
        => new HeartbeatResponseMessage(element);

    /// <summary>
    /// Reads the message stored under propertyName, with a non-nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject<HeartbeatResponseMessage>(propertyName, GetHeartbeatResponseMessage);

    /// <summary>
    /// Nullable variant; the shared TryGetObject helper decides when null is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage? TryGetHeartbeatResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject<HeartbeatResponseMessage>(propertyName, GetHeartbeatResponseMessage);

    /// <summary>
    /// Reads this element as an array of messages, each built by the direct reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> GetHeartbeatResponseMessageArray(this JsonElement element)
        => element.GetObjectArray<HeartbeatResponseMessage>(GetHeartbeatResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> GetHeartbeatResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<HeartbeatResponseMessage>(propertyName, GetHeartbeatResponseMessage);

    /// <summary>
    /// Optional array reader whose signature still returns a list rather than null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> TryGetHeartbeatResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<HeartbeatResponseMessage>(propertyName, GetHeartbeatResponseMessage);
}

/// <summary>
/// XML readers for HeartbeatResponseMessage. Each fills a missing prefix with "ns" and a missing
/// manager with the element's default one before any element is read.
/// </summary>
public static class HeartbeatResponseMessageXmlSerializer
{
    /// <summary>
    /// Direct reader and allocator for the other overloads. Called with no optional arguments, it
    /// reads with prefix "ns" and xmlElement.DefaultNamespaceManager().
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new HeartbeatResponseMessage(xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Reads the child named propertyName and returns a non-nullable message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement<HeartbeatResponseMessage>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetHeartbeatResponseMessageFromElement);

    /// <summary>
    /// Nullable form of the named reader; TryGetObjectFromElement chooses when to return null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage? TryGetHeartbeatResponseMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement<HeartbeatResponseMessage>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetHeartbeatResponseMessageFromElement);

    /// <summary>
    /// Collects the children under propertyName into a list of messages, each built by the direct
    /// reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> GetHeartbeatResponseMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement<HeartbeatResponseMessage>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetHeartbeatResponseMessageFromElement);

    /// <summary>
    /// Optional list reader that still declares a non-nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> TryGetHeartbeatResponseMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement<HeartbeatResponseMessage>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetHeartbeatResponseMessageFromElement);
}

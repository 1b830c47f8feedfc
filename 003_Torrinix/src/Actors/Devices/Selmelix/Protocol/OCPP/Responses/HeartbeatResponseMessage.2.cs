/*
 * Holds the reply to a heartbeat request as a sealed record over
 * ResponseMessage<IHeartbeatResponse>, with static classes that read it from JSON and XML.
 * ForException wraps a request and its RequestException, while the internal JSON and XML
 * constructors read a "result" member and pass the whole element to the base record. The ! on the
 * JSON lookup is only a nullable-analysis hint, so a null from that lookup still reaches the base.
 * ToXmlAsync puts the base attributes and elements inside a HeartbeatResponseMessage element in
 * urn:ieee:std:2030.5:ns, and ToJson writes only what the base writes.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

/// <summary>
/// Represents a <c>HeartbeatResponseMessage</c> element in the <c>urn:ieee:std:2030.5:ns</c> namespace.
/// </summary>
[XmlType(TypeName = "HeartbeatResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HeartbeatResponseMessage : ResponseMessage<IHeartbeatResponse>, IHeartbeatResponseMessage
{
    /// <summary>
    /// Constructor for failed requests, called within the type only by ForException. No result
    /// object is given, so only the request and the error reach the base.
    /// </summary>
    private HeartbeatResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
    {
    }

    /// <summary>
    /// Create a HeartbeatResponseMessage instance representing the specified exception.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <param name="e">The exception.</param>
    /// <returns>The response.</returns>
    public static HeartbeatResponseMessage ForException(RequestMessage request, RequestException e) => new(request, e);

    /// <inheritdoc />
    [XmlIgnore]
    protected override Type EqualityContract => typeof(HeartbeatResponseMessage);

    /// <inheritdoc />
    internal HeartbeatResponseMessage(JsonElement json)
        : base(json.TryGetHeartbeatResponse("result")!, json)
    {
    }

    /// <inheritdoc />
    internal HeartbeatResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetHeartbeatResponseFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }


    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Write the opening element tag.
        await writer.WriteStartElementAsync(null, "HeartbeatResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Write the XML attributes.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        // Write the XML elements.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Write the closing element tag.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [XmlElement("_t"), JsonPropertyName("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/Heartbeat";

    /// <inheritdoc />
    public override string ToString()
    {
        // Puts the type name before the members that the base PrintMembers prints, in the usual
        // record text shape.
        var builder = new StringBuilder();
        builder.Append("HeartbeatResponseMessage");
        builder.Append(" { ");
        // When PrintMembers returns true, a space goes before the closing brace. This yields
        // "HeartbeatResponseMessage { A = 1 }" when members were written, and
        // "HeartbeatResponseMessage { }" when it returns false.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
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
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc />
    private HeartbeatResponseMessage(HeartbeatResponseMessage original)
            : base(original)
    {
    }
}

/// <summary>
/// JSON entry points for this record. Each path ends in the internal JsonElement constructor, which
/// reads "result" and gives the rest of the element to the base.
/// </summary>
public static class HeartbeatResponseMessageJsonSerializer
{
    /// <summary>
    /// Parses the given element itself as the message, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessage(this JsonElement element)
        => new(element);

    /// <summary>
    /// Reads the named property through the shared GetObject helper, using the single-element
    /// reader as its parser. The return is non-nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject<HeartbeatResponseMessage>(propertyName, GetHeartbeatResponseMessage);

    /// <summary>
    /// Nullable counterpart of the property reader, using TryGetObject with the same parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage? TryGetHeartbeatResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHeartbeatResponseMessage);

    /// <summary>
    /// Reads the element itself as an array, parsing each item with the single-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> GetHeartbeatResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(GetHeartbeatResponseMessage);

    /// <summary>
    /// Array reader that starts from the named property instead of the element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> GetHeartbeatResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHeartbeatResponseMessage);

    /// <summary>
    /// Nullable form of the property array reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage>? TryGetHeartbeatResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHeartbeatResponseMessage);
}

/// <summary>
/// XML entry points for this record. Every overload fills in "ns" for a null prefix and the
/// element's DefaultNamespaceManager for a null manager before calling anything else, so the
/// constructor and the shared helpers never see null for either.
/// </summary>
public static class HeartbeatResponseMessageXmlSerializer
{
    /// <summary>
    /// The "result" child is looked up with the defaultPrefix the caller passes, and the base
    /// record receives the same prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Locates the named child through GetObjectFromElement and parses it with the single-element
    /// reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage GetHeartbeatResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseMessageFromElement);

    /// <summary>
    /// Nullable version of the child reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponseMessage? TryGetHeartbeatResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseMessageFromElement);

    /// <summary>
    /// Collects repeated named children into a list, parsing each with the single-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage> GetHeartbeatResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseMessageFromElement);

    /// <summary>
    /// Nullable version of the list reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponseMessage>? TryGetHeartbeatResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseMessageFromElement);
}

/*
 * Wraps a TariffsResponse as a reply to a request, carrying either a result or a RequestException,
 * with the shared message state held by ResponseMessage. Callers construct it through the public
 * result constructor or the ForException factory. Parsing goes through the internal JSON and XML
 * constructors, which read the "result" child and also hand the whole element to the base.
 * Serialization places the message under a TariffsResponseMessage element with the "_t" type tag,
 * and equality, hashing and printing all defer to the base. Two static classes offer extension
 * readers for single messages and lists from JSON and XML.
 */
using System;
using System.Xml;
using System.Text;
using System.Text.Json;
using Torrinix.Graph;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Responses;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffsResponseMessage")]
public sealed record TariffsResponseMessage : ResponseMessage<ITariffsResponse>, ITariffsResponseMessage, IEquatable<TariffsResponseMessage>
{
    /// <summary>
    /// Reports this record type as the equality contract used by record equality.
    /// </summary>
    protected override Type? EqualityContract => typeof(TariffsResponseMessage);

    public TariffsResponseMessage(IRequestMessage request, ITariffsResponse result) : base(request, result) { }

    /// <summary>
    /// Private, so the error path is reached only through ForException, which accepts a
    /// RequestMessage rather than any IRequestMessage.
    /// </summary>
    private TariffsResponseMessage(IRequestMessage request, RequestException error) : base(request, error) { }

    public static TariffsResponseMessage ForException(RequestMessage request, RequestException e)
        => new(request, e);

    /// <summary>
    /// Parses "result" as an optional TariffsResponse and also passes the whole JSON object on to
    /// the base constructor.
    /// </summary>
    internal TariffsResponseMessage(JsonElement json) : base(json.TryGetTariffsResponse("result"), json) { }

    /// <summary>
    /// XML counterpart of the JSON constructor: "result" is read from the same element that the
    /// base constructor receives.
    /// </summary>
    internal TariffsResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetTariffsResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <summary>
    /// Delegates entirely to the base writer.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // WriteXmlAttributesAsync and WriteXmlElementsAsync are not declared in this record, so
        // the inherited versions write the content inside this wrapper element. Attributes have to
        // come first, while the start tag is still open.
        await writer.WriteStartElementAsync(null, "TariffsResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Constant discriminator, mapped to "_t" by its JSON and XML attributes.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Tariffs/Responses/Tariffs";

    /// <summary>
    /// Prints "TariffsResponseMessage { ... }" with whatever members the base PrintMembers emits,
    /// and adds the space whenever that call returns true.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("TariffsResponseMessage");
        builder.Append(" { ");
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// The reference check settles the same-instance case before the base comparison runs.
    /// </summary>
    public bool Equals(TariffsResponseMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions. This record declares no state of its own, so it
    /// only forwards to the base copy constructor.
    /// </summary>
    private TariffsResponseMessage(TariffsResponseMessage original)
        : base(original)
    { }
}

/// <summary>
/// The element overload calls the internal JSON constructor. The other overloads pass it to
/// GetObject, TryGetObject or GetObjectArray as the per-element reader.
/// </summary>
public static class TariffsResponseMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponseMessage GetTariffsResponseMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponseMessage GetTariffsResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetTariffsResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponseMessage? TryGetTariffsResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetTariffsResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponseMessage> GetTariffsResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(GetTariffsResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponseMessage> GetTariffsResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetTariffsResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponseMessage>? TryGetTariffsResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetTariffsResponseMessage);
}

/// <summary>
/// XML readers that default the prefix to "ns". Without a manager, they build one from the element
/// for "ns" and the 2030.5 namespace, then construct each message through the element overload.
/// </summary>
public static class TariffsResponseMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponseMessage GetTariffsResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponseMessage GetTariffsResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponseMessage? TryGetTariffsResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponseMessage> GetTariffsResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponseMessage>? TryGetTariffsResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseMessageFromElement);
}

/*
 * Maps one message record between JSON, XML and a .NET object, with three optional text fields
 * (error, request, result) and three required ones (timestamp, type, uid). Reading goes through
 * two internal constructors, one taking a JsonElement and one taking an XmlElement. The two static
 * serializer classes expose these constructors as extension methods, including property-name and
 * array variants. Writing goes the other way through ToJson and ToXmlAsync. Both directions use
 * the same lowercase names, so JSON keys and XML child element names match the property
 * attributes.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Providers.HistoricalData.Models;

/// <summary>
/// The type name and namespace here are the same ones ToXmlAsync writes in its start element, so
/// the attribute mapping and the hand-written output agree on the element's qualified name.
/// </summary>
[XmlType("MessageModel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record MessageModel: IMessageModel
{
    /// <summary>
    /// Error, Request and Result are the optional members: the constructors read them with the Try
    /// readers and the writers use the Safe writers, while Timestamp, Type and Uid go through the
    /// plain readers and writers.
    /// </summary>
    [JsonPropertyName("error")]
    [XmlElement("error")]
    public string? Error { get; init; }

    [JsonPropertyName("request")]
    [XmlElement("request")]
    public string? Request { get; init; }

    [JsonPropertyName("result")]
    [XmlElement("result")]
    public string? Result { get; init; }

    /// <summary>
    /// DateTimeOffset is a struct, so unlike the string members Timestamp can never be null.
    /// </summary>
    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public DateTimeOffset Timestamp { get; init; }

    [JsonPropertyName("type")]
    [XmlElement("type")]
    public string Type { get; init; }

    [JsonPropertyName("uid")]
    [XmlElement("uid")]
    public string Uid { get; init; }

    /// <summary>
    /// Optional members default to null, so a caller must supply only timestamp, type and uid.
    /// </summary>
    public MessageModel(DateTimeOffset timestamp, string type, string uid, string? error = null, string? request = null, string? result = null)
    {
        Error = error;
        Request = request;
        Result = result;
        Timestamp = timestamp;
        Type = type;
        Uid = uid;
    }

    /// <summary>
    /// Looks up each property by the same key that ToJson writes for it.
    /// </summary>
    internal MessageModel(JsonElement json)
    {
        Error = json.TryGetString("error");
        Request = json.TryGetString("request");
        Result = json.TryGetString("result");
        Timestamp = json.GetDateTimeOffset("timestamp");
        Type = json.GetString("type");
        Uid = json.GetString("uid");
    }

    /// <summary>
    /// Child elements are located through defaultPrefix and nsmgr; when callers pass null, the
    /// MessageModelXmlSerializer helpers fill these in with "ns" and a manager that maps it to the
    /// type's namespace.
    /// </summary>
    internal MessageModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Error = xmlElement.TryGetStringFromElement("error", defaultPrefix, nsmgr);
        Request = xmlElement.TryGetStringFromElement("request", defaultPrefix, nsmgr);
        Result = xmlElement.TryGetStringFromElement("result", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetDateTimeOffsetFromElement("timestamp", defaultPrefix, nsmgr);
        Type = xmlElement.GetStringFromElement("type", defaultPrefix, nsmgr);
        Uid = xmlElement.GetStringFromElement("uid", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the six named properties, not the enclosing braces, so the caller must start a
    /// JSON object before this call and end it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("error", Error);
        writer.SafeWriteString("request", Request);
        writer.SafeWriteString("result", Result);
        writer.WriteDateTimeOffset("timestamp", Timestamp);
        writer.WriteString("type", Type);
        writer.WriteString("uid", Uid);
    }

    /// <summary>
    /// Attributes are written before elements because an XmlWriter accepts attributes only directly
    /// after a start tag, before any child content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MessageModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns an already completed ValueTask, so awaiting it in ToXmlAsync finishes synchronously
    /// without writing anything.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // no attributes in this type.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the children in the same order as ToJson but no wrapping element, so a caller can
    /// also place them inside an element of its own.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("error", null, null, Error).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("request", null, null, Request).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("result", null, null, Result).ConfigureAwait(false);

        await writer.WriteDateTimeOffsetToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);

        await writer.WriteStringToElementAsync("type", null, null, Type).ConfigureAwait(false);

        await writer.WriteStringToElementAsync("uid", null, null, Uid).ConfigureAwait(false);
    }
}

/// <summary>
/// The parameterless GetMessageModel builds the model directly from the element. Every other
/// overload passes it to a generic helper as a static lambda, which captures nothing and so needs
/// no closure per call.
/// </summary>
public static class MessageModelJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageModel GetMessageModel(this JsonElement element)
        => new MessageModel(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageModel GetMessageModel(this JsonElement element, string propertyName)
        => element.GetObject<MessageModel>(propertyName, static _ => _.GetMessageModel());

    /// <summary>
    /// Unlike the property-name GetMessageModel, this returns a nullable model.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageModel? TryGetMessageModel(this JsonElement element, string propertyName)
        => element.TryGetObject<MessageModel>(propertyName, static _ => _.GetMessageModel());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageModel> GetMessageModelArray(this JsonElement element)
        => element.GetObjectArray<MessageModel>(static _ => _.GetMessageModel());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageModel> GetMessageModelArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<MessageModel>(propertyName, static _ => _.GetMessageModel());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageModel>? TryGetMessageModelArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<MessageModel>(propertyName, static _ => _.GetMessageModel());
}

/// <summary>
/// Each method turns a null defaultPrefix into "ns" and a null nsmgr into
/// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"). For example, calling
/// GetMessageModelFromElement(element) with no other arguments reads the children under the prefix
/// "ns" bound to that namespace.
/// </summary>
public static class MessageModelXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageModel GetMessageModelFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new MessageModel(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Prefix and manager are resolved once here and passed on through the lambda. When the helper
    /// hands these values back, the ?? fallbacks in the element overload see non-null values and
    /// build no further manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageModel GetMessageModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<MessageModel>(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetMessageModelFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageModel? TryGetMessageModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<MessageModel>(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetMessageModelFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageModel> GetMessageModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<MessageModel>(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetMessageModelFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageModel>? TryGetMessageModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<MessageModel>(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetMessageModelFromElement(defaultPrefix, nsmgr));
}

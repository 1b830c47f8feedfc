/*
 * Maps a request to stop a transaction, made of a required transaction id and an optional trigger
 * source, to and from JSON and XML in the 2030.5 namespace. The internal constructors parse input
 * and are reached only through the two extension classes below, which cover a single object, a
 * named property and arrays. ToJson and ToXmlAsync write transactionId first and triggerSource
 * second. The trigger source is held through the ITriggerSource interface, so it is written as a
 * nested object and not as a plain value. For example, new SelmelixStopTransactionRequest("tx-1")
 * holds "tx-1" with a null trigger source.
 */
#nullable enable
#pragma warning disable CA1720, CS1591
namespace Torrinix.Actors.Devices.Selmelix.Protocol;

using System;
using System.Buffers;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using CodeGeneration;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// The namespace URI and type name match the literals in ToXmlAsync; keep both in step.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStopTransactionRequest")]
public sealed record SelmelixStopTransactionRequest : ISelmelixStopTransactionRequest, IGraphSerializable
{
    /// <summary>
    /// The transaction id is assigned as given, with no check, and the trigger source defaults to
    /// null.
    /// </summary>
    public SelmelixStopTransactionRequest(string transactionId, ITriggerSource? triggerSource = null)
    {
        TransactionId = transactionId;
        TriggerSource = triggerSource;
    }

    /// <summary>
    /// Used by SelmelixStopTransactionRequestJsonSerializer; transactionId is read with the non-Try
    /// string getter, and triggerSource with a Try getter whose result fits the nullable property.
    /// </summary>
    internal SelmelixStopTransactionRequest(JsonElement json)
    {
        TransactionId = json.GetString("transactionId");
        TriggerSource = json.TryGetTriggerSource("triggerSource");
    }

    /// <summary>
    /// The prefix and namespace manager come from SelmelixStopTransactionRequestXmlSerializer,
    /// which fills in "ns" and a 2030.5 manager when the caller passes null.
    /// </summary>
    internal SelmelixStopTransactionRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // transactionId is looked up with defaultPrefix; triggerSource on the next line is looked
        // up with an empty prefix and the same manager.
        TransactionId = xmlElement.GetStringFromElement("transactionId", defaultPrefix, nsmgr);
        TriggerSource = xmlElement.TryGetTriggerSourceFromElement("triggerSource", "", nsmgr);
    }

    /// <summary>
    /// Write the json properties of this instance into the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        // The id goes through the plain WriteString, as the property is non-nullable, while the
        // nullable trigger source goes through SafeWriteObject, which writes it as a nested
        // object.
        writer.WriteString("transactionId", TransactionId);
        writer.SafeWriteObject("triggerSource", TriggerSource);
    }

    /// <summary>
    /// Serialize this instance to the xml writer.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The prefix is passed as null, so the writer resolves it from the namespace URI.
        await writer.WriteStartElementAsync(null, "SelmelixStopTransactionRequest", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        // XmlWriter accepts attributes only before child content, so attributes are written before
        // elements; this type adds no attributes.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Write the xml attributes of this instance into the xml writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        => ValueTask.CompletedTask;

    /// <summary>
    /// Write the xml elements of this instance into the xml writer.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The id is written first and the trigger source after it, the same order as the JSON
        // output.
        await writer.WriteStringToElementAsync("transactionId", null, null, TransactionId)
                    .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("triggerSource", null, null, TriggerSource)
                    .ConfigureAwait(false);
    }

    /// <summary>
    /// These names must match the literals in the constructors and writers above, or the data will
    /// not round-trip.
    /// </summary>
    [JsonPropertyName("transactionId")]
    [XmlElement("transactionId")]
    public string TransactionId { get; init; }

    /// <summary>
    /// Typed as the interface, so any ITriggerSource can be stored; only SafeWriteObject and
    /// TryGetTriggerSource decide how it is written and read.
    /// </summary>
    [JsonPropertyName("triggerSource")]
    [XmlElement("triggerSource")]
    public ITriggerSource? TriggerSource { get; init; }
}

/// <summary>
/// JsonElement extension methods that pass GetSelmelixStopTransactionRequest as the factory to
/// generic helpers for a single object, a named property or an array.
/// </summary>
public static class SelmelixStopTransactionRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopTransactionRequest GetSelmelixStopTransactionRequest(this JsonElement element)
        => new SelmelixStopTransactionRequest(element);

    /// <summary>
    /// GetObject finds the named property and hands it to the single-element overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopTransactionRequest GetSelmelixStopTransactionRequest(this JsonElement element,
                                                                             string propertyName)
        => element.GetObject(propertyName, GetSelmelixStopTransactionRequest);

    /// <summary>
    /// The nullable return type lets the Try helper give null as its result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopTransactionRequest? TryGetSelmelixStopTransactionRequest(
        this JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixStopTransactionRequest);

    /// <summary>
    /// Each array element is read with the same factory, one request for each item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStopTransactionRequest> GetSelmelixStopTransactionRequestArray(
        this JsonElement element)
        => element.GetObjectArray(GetSelmelixStopTransactionRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStopTransactionRequest> GetSelmelixStopTransactionRequestArray(
        this JsonElement element,
        string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixStopTransactionRequest);

    /// <summary>
    /// A Try version of the named-property array overload, with a nullable list as its result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStopTransactionRequest>? TryGetSelmelixStopTransactionRequestArray(
        this JsonElement element,
        string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixStopTransactionRequest);
}

/// <summary>
/// XmlElement extension methods that fill in prefix "ns" and a manager binding it to the 2030.5 URI
/// when the caller gives neither.
/// </summary>
public static class SelmelixStopTransactionRequestXmlSerializer
{
    /// <summary>
    /// With no optional arguments the constructor gets "ns" and DefaultNamespaceManager("ns", URI);
    /// a caller-given manager must bind the prefix that is passed with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopTransactionRequest GetSelmelixStopTransactionRequestFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new SelmelixStopTransactionRequest(xmlElement,
                                           defaultPrefix ?? "ns",
                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                       "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The defaults are worked out here and handed to GetObjectFromElement with the element-level
    /// factory, which builds the request from the matched child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopTransactionRequest GetSelmelixStopTransactionRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName,
                                           defaultPrefix ?? "ns",
                                           nsmgr ??
                                           xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                           GetSelmelixStopTransactionRequestFromElement);

    /// <summary>
    /// A Try version of the named-property overload whose nullable return type lets the helper give
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopTransactionRequest? TryGetSelmelixStopTransactionRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName,
                                              defaultPrefix ?? "ns",
                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                              GetSelmelixStopTransactionRequestFromElement);

    /// <summary>
    /// Builds one request for each matched element, using the same default prefix and manager each
    /// time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStopTransactionRequest>
        GetSelmelixStopTransactionRequestArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ??
                                                xmlElement.DefaultNamespaceManager("ns",
                                                                                "urn:ieee:std:2030.5:ns"),
                                                GetSelmelixStopTransactionRequestFromElement);

    /// <summary>
    /// A Try version of the array overload; the result is a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStopTransactionRequest>?
        TryGetSelmelixStopTransactionRequestArrayFromElement(this XmlElement xmlElement,
                                                          string propertyName,
                                                          string? defaultPrefix = null,
                                                          XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                               "urn:ieee:std:2030.5:ns"),
                                                   GetSelmelixStopTransactionRequestFromElement);
}

/*
 * Holds a trigger-message request and converts it to and from JSON and XML. The request has one
 * required MessageTrigger and four optional fields. Reading goes through the internal
 * constructors, which the two static extension classes call for a bare element, a named property
 * or an array. Writing goes through ToJson or through ToXmlAsync, which writes the attributes and
 * then the child elements. Both formats use the same five lowercase-camel names in the same order.
 * For XML, the extension methods supply the prefix "ns" and a namespace manager bound to
 * urn:ieee:std:2030.5:ns whenever the caller passes null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// The XmlType name and namespace match the element name and namespace that ToXmlAsync writes by
/// hand, so the attribute metadata and the written XML agree.
/// </summary>
[XmlType(TypeName = "SelmelixTriggerMessageRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixTriggerMessageRequest : ISelmelixTriggerMessageRequest
{
    /// <summary>
    /// Duration (in seconds) of the relay activation when this SELMELIX 
    /// has not received a new ShortRelayContactTime – reset as soon 
    /// as the relay is changed by a command or the timer powers off 
    /// the relay to it`s default state.
    /// Revert to default value after time expired.
    /// </summary>
    [JsonPropertyName("durationSec")]
    [XmlElement("durationSec")]
    public long? DurationSec { get; init; }

    /// <summary>
    /// The EVSE object to target the command to.
    /// Only needed when targeting a specific Connector.
    /// </summary>
    [JsonPropertyName("evse")]
    [XmlElement("evse")]
    public IEvse? Evse { get; init; }

    /// <summary>
    /// Frequency (in seconds) of activation of the DER after a failed activation.
    /// Used in case remote control is not working. Set the relay automatically every X hour on fallow
    /// </summary>
    [JsonPropertyName("frequencySec")]
    [XmlElement("frequencySec")]
    public long? FrequencySec { get; init; }

    /// <summary>
    /// Optional identifier with no further meaning given here; the public constructor leaves it
    /// null unless a value is passed.
    /// </summary>
    [JsonPropertyName("hesAppInstallationId")]
    [XmlElement("hesAppInstallationId")]
    public Guid? HesAppInstallationId { get; init; }

    /// <summary>
    /// Enum: BootNotification  DiagnosticsStatusNotification  FirmwareStatusNotification  Heartbeat  MeterValues  StatusNotification
    /// </summary>
    [JsonPropertyName("requestedMessage")]
    [XmlElement("requestedMessage")]
    public MessageTrigger RequestedMessage { get; init; }

    /// <summary>
    /// Only requestedMessage is required and the other four default to null. For example, new
    /// SelmelixTriggerMessageRequest(trigger) yields a request with just RequestedMessage set.
    /// </summary>
    public SelmelixTriggerMessageRequest(
        MessageTrigger requestedMessage,
        long? durationSec = null,
        IEvse? evse = null,
        long? frequencySec = null,
        Guid? hesAppInstallationId = null)
    {
        DurationSec = durationSec;
        Evse = evse;
        FrequencySec = frequencySec;
        HesAppInstallationId = hesAppInstallationId;
        RequestedMessage = requestedMessage;
    }
    /// <summary>
    /// The four optional fields use the Try readers, matching their nullable types.
    /// RequestedMessage uses the non-Try GetMessageTrigger because its property type is not
    /// nullable.
    /// </summary>
    internal SelmelixTriggerMessageRequest(JsonElement json)
    {
        DurationSec = json.TryGetInt64("durationSec");
        Evse = json.TryGetEvse("evse");
        FrequencySec = json.TryGetInt64("frequencySec");
        HesAppInstallationId = json.TryGetGuid("hesAppInstallationId");
        RequestedMessage = json.GetMessageTrigger("requestedMessage");
    }

    /// <summary>
    /// Writes only named properties, without starting or ending an object, so the caller must open
    /// and close the enclosing JSON object around this call. The names match those the JSON
    /// constructor reads.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteInt64("durationSec", DurationSec);
        writer.SafeWriteObject("evse", Evse);
        writer.SafeWriteInt64("frequencySec", FrequencySec);
        writer.SafeWriteGuid("hesAppInstallationId", HesAppInstallationId);
        writer.WriteStringEnum("requestedMessage", RequestedMessage);
    }

    /// <summary>
    /// Both defaultPrefix and nsmgr are passed on to every field reader. The FromElement extension
    /// methods below ensure neither is null by substituting "ns" and a default manager.
    /// </summary>
    internal SelmelixTriggerMessageRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        DurationSec = xmlElement.TryGetInt64FromElement("durationSec", defaultPrefix, nsmgr);
        // The evse element is looked up with defaultPrefix, so its lookup carries the same
        // prefix that the other optional fields use.
        Evse = xmlElement.TryGetEvseFromElement("evse", defaultPrefix, nsmgr);
        FrequencySec = xmlElement.TryGetInt64FromElement("frequencySec", defaultPrefix, nsmgr);
        HesAppInstallationId = xmlElement.TryGetGuidFromElement("hesAppInstallationId", defaultPrefix, nsmgr);
        // RequestedMessage is read with defaultPrefix as well; it is the one field here read
        // with a non-Try getter, which the other fields avoid.
        RequestedMessage = xmlElement.GetMessageTriggerFromElement("requestedMessage", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes the start tag in the 2030.5 namespace, then the attributes, then the child elements,
    /// then the end tag. This order matters because XmlWriter does not accept attributes once
    /// element content has been written.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixTriggerMessageRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This type has no XML attributes, so the method returns an already completed ValueTask
    /// without touching the writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// The child elements go out in the same order the XML constructor reads them. Prefix and
    /// namespace are passed as null for each element.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteInt64ToElementAsync("durationSec", null, null, DurationSec).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("evse", null, null, Evse).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("frequencySec", null, null, FrequencySec).ConfigureAwait(false);
        await writer.SafeWriteGuidToElementAsync("hesAppInstallationId", null, null, HesAppInstallationId).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("requestedMessage", null, null, RequestedMessage).ConfigureAwait(false);
    }
}

/// <summary>
/// Each JSON entry point ends in the internal JSON constructor. It gets there either directly or
/// through GetSelmelixTriggerMessageRequest, which is passed as the converter to the shared object
/// and array helpers.
/// </summary>
public static class SelmelixTriggerMessageRequestJsonSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageRequest GetSelmelixTriggerMessageRequest(this JsonElement element)
    {
        return new SelmelixTriggerMessageRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageRequest GetSelmelixTriggerMessageRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixTriggerMessageRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageRequest? TryGetSelmelixTriggerMessageRequest(this JsonElement element, string propertyName)
    {
        // The Try variant returns a nullable result, while the Get variant above it has a
        // non-nullable return type.
        return element.TryGetObject(propertyName, GetSelmelixTriggerMessageRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageRequest> GetSelmelixTriggerMessageRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(GetSelmelixTriggerMessageRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageRequest> GetSelmelixTriggerMessageRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixTriggerMessageRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageRequest>? TryGetSelmelixTriggerMessageRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixTriggerMessageRequest);
    }
}
/// <summary>
/// Every method resolves a null prefix to "ns" and a null manager to one mapping "ns" to the 2030.5
/// namespace. For example, calling GetSelmelixTriggerMessageRequestFromElement(element) with no
/// further arguments gives the constructor "ns" and that manager.
/// </summary>
public static class SelmelixTriggerMessageRequestXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageRequest GetSelmelixTriggerMessageRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // DefaultNamespaceManager runs only when nsmgr is null, because ?? evaluates its right
        // side only when the left side is null. A manager passed in by the caller is used
        // unchanged.
        return new SelmelixTriggerMessageRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageRequest GetSelmelixTriggerMessageRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The property-named, Try and array variants all reuse the single-element method above as
        // their converter, so each element is built by the same constructor.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageRequest? TryGetSelmelixTriggerMessageRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageRequest> GetSelmelixTriggerMessageRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageRequest>? TryGetSelmelixTriggerMessageRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestFromElement);
    }
}

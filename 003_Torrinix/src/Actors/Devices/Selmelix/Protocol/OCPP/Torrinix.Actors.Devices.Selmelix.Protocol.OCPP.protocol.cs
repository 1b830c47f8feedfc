using Torrinix.Actors;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// A charging session. This can be stopped and started by either the EV, the EVSE, or both. When used with an EV that requires MAC address-based authorisation this can only be stopped by the EV (see MacAddressIdToken ). Required if an EVSE supports simultaneous (dis)charging. Not used in ISO 15118-2 or DIN-SPEC-70121 messages.
[XmlType("Transaction", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Transaction
    : ITransaction, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// Creates a Transaction.
    public Transaction(string id, EvChargingState? chargingState = null, long? remoteStartId = null, StoppedReason? stoppedReason = null, long? timeSpentCharging = null)
    {
        // No check is made on any argument. The remark on ChargingState, that it must be
        // EvseDeAuthorized when StoppedReason is set, is not enforced here or in either
        // deserializing constructor, so callers must keep that pairing themselves.
        ChargingState = chargingState;
        Id = id;
        RemoteStartId = remoteStartId;
        StoppedReason = stoppedReason;
        TimeSpentCharging = timeSpentCharging;
    }

    /// Deserialize from a Transaction JSON representation.
    internal Transaction(JsonElement json)
    {
        // Every member except Id is read with a TryGet helper, so a missing property leaves that
        // member null. ChargingState and StoppedReason are read as string enums, the same form the
        // ToJson writer produces.
        ChargingState = json.TryGetEvChargingState("chargingState");
        // Id is the one member read with a Get rather than a TryGet helper, so it is the only
        // member the JSON form must carry; the other four stay null when their property is absent.
        Id = json.GetString("id");
        RemoteStartId = json.TryGetInt64("remoteStartId");
        StoppedReason = json.TryGetStoppedReason("stoppedReason");
        TimeSpentCharging = json.TryGetInt64("timeSpentCharging");
    }

    /// Deserialize from a Transaction XML representation.
    internal Transaction(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ChargingState = xmlElement.TryGetEvChargingStateFromElement("chargingState", defaultPrefix, nsmgr);
        // Id is read with a Get helper, as in the JSON constructor, so a Transaction element is
        // expected to carry an id child; the other members use TryGet and may be missing.
        Id = xmlElement.GetStringFromElement("id", defaultPrefix, nsmgr);
        RemoteStartId = xmlElement.TryGetInt64FromElement("remoteStartId", defaultPrefix, nsmgr);
        StoppedReason = xmlElement.TryGetStoppedReasonFromElement("stoppedReason", defaultPrefix, nsmgr);
        TimeSpentCharging = xmlElement.TryGetInt64FromElement("timeSpentCharging", defaultPrefix, nsmgr);
    }

    /// Writes the members of this Transaction as JSON properties.
    public void ToJson(Utf8JsonWriter writer)
    {
        // The enum members are written as strings, which is the form the JSON constructor reads
        // back. Writing them as numbers would break round-tripping.
        writer.SafeWriteStringEnum<EvChargingState>("chargingState", ChargingState);
        // Id is always written, even when empty. The nullable members beside it go through the
        // Safe writers instead.
        writer.WriteString("id", Id);
        writer.SafeWriteInt64("remoteStartId", RemoteStartId);
        writer.SafeWriteStringEnum<StoppedReason>("stoppedReason", StoppedReason);
        writer.SafeWriteInt64("timeSpentCharging", TimeSpentCharging);
    }

    /// Writes this Transaction as an XML element.
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written right after the start element and before any child element,
        // because XmlWriter cannot add an attribute once content has started. Keep
        // WriteXmlAttributesAsync ahead of WriteXmlElementsAsync.
        await writer.WriteStartElementAsync(null, "Transaction", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // WriteXmlAttributesAsync currently returns a completed ValueTask and writes nothing. It
        // is still called here, so any attribute added later lands in the right place.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// Writes the XML attributes of this Transaction.
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default;

    /// Writes the XML child elements of this Transaction.
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Child elements are written in the same order as the JSON properties and the
        // constructors: chargingState, id, remoteStartId, stoppedReason, timeSpentCharging.
        // Reading looks each element up by name, so order does not matter when parsing, but keep
        // the two writers in step so both outputs list members alike.
        await writer.SafeWriteStringEnumToElementAsync<EvChargingState>("chargingState", null, null, ChargingState).ConfigureAwait(false);
        // Id is written through the plain writer rather than a Safe variant, so an id element is
        // always emitted, unlike the nullable members around it.
        await writer.WriteStringToElementAsync("id", null, null, Id).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("remoteStartId", null, null, RemoteStartId).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync<StoppedReason>("stoppedReason", null, null, StoppedReason).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("timeSpentCharging", null, null, TimeSpentCharging).ConfigureAwait(false);
    }

    /// Current status of the charging process. When StoppedReason is specified this must be EvseDeAuthorized .
    [JsonPropertyName("chargingState")]
    [XmlElement("chargingState")]
    public EvChargingState? ChargingState { get; init; }

    /// EVSE generated identification for the transaction/session.
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public string Id { get; init; }

    /// Identifier of the remote start request that started the transaction, if any.
    [JsonPropertyName("remoteStartId")]
    [XmlElement("remoteStartId")]
    public long? RemoteStartId { get; init; }

    /// Reason why Transaction was stopped.
    [JsonPropertyName("stoppedReason")]
    [XmlElement("stoppedReason")]
    public StoppedReason? StoppedReason { get; init; }

    /// Total charging time since beginning of the transaction, or since the last start of charging, in seconds.
    [JsonPropertyName("timeSpentCharging")]
    [XmlElement("timeSpentCharging")]
    public long? TimeSpentCharging { get; init; }
}

/// Helper methods for serializing and deserializing Transaction
public static class TransactionJsonSerializer
{
    /// Deserialize from a Transaction JSON representation.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Transaction GetTransaction(this JsonElement element) =>
        new (element);

    /// Deserialize from a Transaction JSON representation.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Transaction GetTransaction(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetTransaction);

    /// Deserialize from a Transaction JSON representation.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Transaction TryGetTransaction(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetTransaction);

    /// Deserialize from an array of Transaction JSON representations.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Transaction> GetTransactionArray(this JsonElement element) =>
        element.GetObjectArray(GetTransaction);

    /// Deserialize from an array of Transaction JSON representations.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Transaction> GetTransactionArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetTransaction);

    /// Deserialize from an array of Transaction JSON representations.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Transaction> TryGetTransactionArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetTransaction);
}

/// Helper methods for serializing and deserializing Transaction
public static class TransactionXmlSerializer
{
    /// Returns a Transaction deserialized from an XML element.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Transaction GetTransactionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// Returns a Transaction deserialized from an XML element that is a child of this element.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Transaction GetTransactionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);

    /// Returns a Transaction deserialized from an XML element that is a child of this element.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Transaction? TryGetTransactionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);

    /// Returns an array of Transaction deserialized from child elements that match the specified name and namespace.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Transaction> GetTransactionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);

    /// Returns an array of Transaction deserialized from child elements that match the specified name and namespace.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Transaction>? TryGetTransactionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTransactionFromElement);
}

/// <summary>
/// An EventTrigger is carried in JSON as a string naming the enum member, not as a number. Every
/// helper here passes through to the string-enum readers. The Try forms take a property name and
/// return null, or a possibly null list, when the property is absent.
/// </summary>
public static class EventTriggerJsonSerializer
{
    /// Deserialize from a EventTrigger JSON representation.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger GetEventTrigger(this JsonElement element) =>
        element.GetStringEnum<EventTrigger>();

    /// Deserialize from a EventTrigger JSON representation.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger GetEventTrigger(this JsonElement element, string propertyName) =>
        element.GetStringEnum<EventTrigger>(propertyName);

    /// Deserialize from a EventTrigger JSON representation.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger? TryGetEventTrigger(this JsonElement element, string propertyName) =>
        element.TryGetStringEnum<EventTrigger>(propertyName);

    /// Deserialize from an array of EventTrigger JSON representations.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventTrigger> GetEventTriggerArray(this JsonElement element) =>
        element.GetStringEnumArray<EventTrigger>();

    /// Deserialize from an array of EventTrigger JSON representations.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventTrigger> GetEventTriggerArray(this JsonElement element, string propertyName) =>
        element.GetStringEnumArray<EventTrigger>(propertyName);

    /// Deserialize from an array of EventTrigger JSON representations.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventTrigger> TryGetEventTriggerArray(this JsonElement element, string propertyName) =>
        element.TryGetStringEnumArray<EventTrigger>(propertyName)!;
}

/// <summary>
/// In these XML helpers a null defaultPrefix falls back to "ns", the same default as the
/// Transaction helpers. Unlike those, nsmgr has no default and must be supplied, because no
/// namespace manager is built from the element. Element and attribute forms exist because a trigger
/// value may be stored in either.
/// </summary>
public static class EventTriggerXmlSerializer
{
    /// Returns the deserialize of the EventTrigger string value from the specified element.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger GetEventTriggerFromElement(this XmlElement element) =>
        element.GetStringEnumFromElement<EventTrigger>();

    /// <summary>
    /// This overload reads the trigger from a named child element rather than from the element's
    /// own text. A null defaultPrefix becomes "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger GetEventTriggerFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromElement<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// Returns the deserialize of the EventTrigger from the specified element.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger? TryGetEventTriggerFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromElement<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// Returns an array of EventTrigger from the specified element.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventTrigger> GetEventTriggerArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromElement<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// Returns an array of EventTrigger from the specified element.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventTrigger>? TryGetEventTriggerArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromElement<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// Returns the deserialize of the EventTrigger from the specified attribute.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger GetEventTriggerFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromAttribute<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// Returns the deserialize of the EventTrigger from the specified attribute.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventTrigger? TryGetEventTriggerFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromAttribute<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// Returns an array of EventTrigger from the specified attribute.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventTrigger> GetEventTriggerArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromAttribute<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// Returns an array of EventTrigger from the specified attribute.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventTrigger>? TryGetEventTriggerArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromAttribute<EventTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
/// <summary>
/// A heartbeat request shares the urn:ieee:std:2030.5:ns namespace with Transaction, and its only
/// data is the optional Name.
/// </summary>
[XmlType("HeartbeatRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HeartbeatRequest
    : IHeartbeatRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// Creates a HeartbeatRequest.
    public HeartbeatRequest(string? name = null)
    {
        // Null is the default and a valid value. The name is free text and is not checked.
        Name = name;
    }

    /// Deserialize from a HeartbeatRequest JSON representation.
    internal HeartbeatRequest(JsonElement json)
    {
        // Name is read with TryGetString, so a missing name property yields null rather than
        // failing. An empty JSON object is therefore a valid HeartbeatRequest.
        Name = json.TryGetString("name");
    }

    /// Deserialize from a HeartbeatRequest XML representation.
    internal HeartbeatRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Name is read with a TryGet helper, so a HeartbeatRequest element with no name child
        // gives a request whose Name is null.
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    /// Writes the members of this HeartbeatRequest as JSON properties.
    public void ToJson(Utf8JsonWriter writer)
    {
        // Name is the only member, so the JSON written for a request with no name holds no
        // property from this record.
        writer.SafeWriteString("name", Name);
    }

    /// Writes this HeartbeatRequest as an XML element.
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the urn:ieee:std:2030.5:ns namespace with a null prefix, so
        // the writer picks the prefix. This matches the XmlType attribute on the record; change
        // both together.
        await writer.WriteStartElementAsync(null, "HeartbeatRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements for the same XmlWriter reason as in Transaction,
        // even though no attributes are written today.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// Writes the XML attributes of this HeartbeatRequest.
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default;

    /// Writes the XML child elements of this HeartbeatRequest.
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Name is optional, so it goes through the Safe writer, as do the nullable members of
        // Transaction.
        await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
    }

    /// This is a free-format string and is mainly intended as documentation for operators, e.g. a given room or apartment number.
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string? Name { get; init; }
}

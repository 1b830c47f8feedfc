/*
 * Holds one message with a 64-bit id, required content and priority, and an optional display
 * component, start and end times, state and transaction id. Records are built directly, from a
 * JsonElement, or from an XmlElement with a prefix and namespace manager. ToJson and ToXmlAsync
 * write them back out. Both writers emit the same eight members in the alphabetical order of their
 * wire names. The XML path wraps them in a MessageInfo element in the urn:ieee:std:2030.5:ns
 * namespace.
 */
using Torrinix.Graph;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// As a sealed record with init-only properties, instances with equal member values compare equal,
/// and a with expression can copy one with some members changed.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="MessageInfo")]
public sealed record MessageInfo : IMessageInfo, IGraphSerializable
{
    /// <summary>
    /// Only id, content and priority must be given; the other five members default to null, so a
    /// message can be built from those three alone.
    /// </summary>
    public MessageInfo(long id, IMessageContent messageContent, MessagePriority priority, DateTimeOffset? endDateTime = null, IComponent? messageDisplay = null, DateTimeOffset? startDateTime = null, MessageState? state = null, string? transactionId = null)
    {
        MessageDisplay = messageDisplay;
        EndDateTime = endDateTime;
        Id = id;
        MessageContent = messageContent;
        Priority = priority;
        StartDateTime = startDateTime;
        State = state;
        TransactionId = transactionId;
    }

    /// <summary>
    /// Required members are read with Get calls and optional ones with TryGet calls, whose nullable
    /// results fill the optional properties. The JSON names match the JsonPropertyName attributes
    /// below, so ToJson output has the shape read here.
    /// </summary>
    internal MessageInfo(JsonElement json)
    {
        EndDateTime = json.TryGetDateTimeOffset("endDateTime");
        Id = json.GetInt64("id");
        MessageContent = MessageContentJsonSerializer.GetMessageContent(json, "message");
        MessageDisplay = ComponentJsonSerializer.TryGetComponent(json, "display");
        Priority = MessagePriorityJsonSerializer.GetMessagePriority(json, "priority");
        StartDateTime = json.TryGetDateTimeOffset("startDateTime");
        State = MessageStateJsonSerializer.TryGetMessageState(json, "state");
        TransactionId = json.TryGetString("transactionId");
    }

    /// <summary>
    /// Scalar fields are looked up with defaultPrefix, which has to be bound in nsmgr for those
    /// lookups to match; nested types go to their own serializer helpers with the same namespace
    /// manager.
    /// </summary>
    internal MessageInfo(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        EndDateTime = xmlElement.TryGetDateTimeOffsetFromElement("endDateTime", defaultPrefix, nsmgr);
        Id = xmlElement.GetInt64FromElement("id", defaultPrefix, nsmgr);
        MessageContent = MessageContentXmlSerializer.GetMessageContentFromElement(xmlElement, "message", "", nsmgr);
        MessageDisplay = ComponentXmlSerializer.TryGetComponentFromElement(xmlElement, "display", "", nsmgr);
        Priority = MessagePriorityXmlSerializer.GetMessagePriorityFromElement(xmlElement, "priority", "", nsmgr);
        StartDateTime = xmlElement.TryGetDateTimeOffsetFromElement("startDateTime", defaultPrefix, nsmgr);
        State = MessageStateXmlSerializer.TryGetMessageStateFromElement(xmlElement, "state", "", nsmgr);
        TransactionId = xmlElement.TryGetStringFromElement("transactionId", defaultPrefix, nsmgr);
    }

    [JsonPropertyName("display")]
    [System.Xml.Serialization.XmlElementAttribute("display")]
    public IComponent? MessageDisplay { get; init; }

    [JsonPropertyName("endDateTime")]
    [System.Xml.Serialization.XmlElementAttribute("endDateTime")]
    public DateTimeOffset? EndDateTime { get; init; }

    [JsonPropertyName("id")]
    [System.Xml.Serialization.XmlElementAttribute("id")]
    public long Id { get; init; }

    [JsonPropertyName("message")]
    [System.Xml.Serialization.XmlElementAttribute("message")]
    public IMessageContent MessageContent { get; init; }

    [JsonPropertyName("priority")]
    [System.Xml.Serialization.XmlElementAttribute("priority")]
    public MessagePriority Priority { get; init; }

    [JsonPropertyName("startDateTime")]
    [System.Xml.Serialization.XmlElementAttribute("startDateTime")]
    public DateTimeOffset? StartDateTime { get; init; }

    [JsonPropertyName("state")]
    [System.Xml.Serialization.XmlElementAttribute("state")]
    public MessageState? State { get; init; }

    [JsonPropertyName("transactionId")]
    [System.Xml.Serialization.XmlElementAttribute("transactionId")]
    public string? TransactionId { get; init; }

    /// <summary>
    /// Writes only the members, not the enclosing braces, so the caller must already have started a
    /// JSON object; nullable members use the Safe writers while id, message and priority use the
    /// plain ones.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObject("display", MessageDisplay);
        writer.SafeWriteDateTimeOffset("endDateTime", EndDateTime);
        writer.WriteInt64("id", Id);
        writer.WriteObject("message", MessageContent);
        writer.WriteStringEnum("priority", Priority);
        writer.SafeWriteDateTimeOffset("startDateTime", StartDateTime);
        writer.SafeWriteStringEnum("state", State);
        writer.SafeWriteString("transactionId", TransactionId);
    }

    /// <summary>
    /// Order matters: attributes must follow the start element and come before any child, and every
    /// child is written before the element is closed.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MessageInfo", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// MessageInfo writes no XML attributes, so this completes at once without touching the writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Children are written with null prefix and namespace in the same order as ToJson, with the
    /// same split between Safe writers for optional members and plain writers for required ones.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectToElementAsync<IComponent>("display", null, null, MessageDisplay).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("endDateTime", null, null, EndDateTime).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("id", null, null, Id).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync<IMessageContent>("message", null, null, MessageContent).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync<MessagePriority>("priority", null, null, Priority).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("startDateTime", null, null, StartDateTime).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync<MessageState>("state", null, null, State).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("transactionId", null, null, TransactionId).ConfigureAwait(false);
    }
}

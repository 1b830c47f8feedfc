/*
 * Defines the shared envelope of a message: the actor, correlation, user and message ids, plus the
 * time it was posted. The envelope is created either in answer to an earlier message or read back
 * from JSON or XML. Both readers check the "_t" discriminator against the concrete type's Type
 * before reading the other fields. The matching writers emit the same six keys, so whatever one
 * writes, the other can read back.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Messaging;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Message")]
public abstract record class Message : IMessage, IGraphSerializable
{
    [JsonPropertyName("_t"), XmlElement("_t")] public abstract string Type { get; }

    /// <summary>
    /// Starts a new message that answers correlation: it takes that message's UserId and records
    /// its Id as CorrelationId, so the chain can be followed back. The message gets a fresh Id, and
    /// PostedTime is set in Unix milliseconds.
    /// </summary>
    protected Message(IMessage correlation, Guid actorId)
    {
        Id = Guid.NewGuid();
        PostedTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        UserId = correlation.UserId;
        ActorId = actorId;
        CorrelationId = correlation.Id;
    }

    /// <summary>
    /// Type is read through the derived override before the derived constructor body runs, so an
    /// override must not depend on instance state. A "_t" value that doesn't match throws, which
    /// stops one message kind being parsed as another.
    /// </summary>
    protected Message(JsonElement json)
    {
        if (json.GetString("_t") != Type) { throw new JsonException("Invalid discriminator specified."); }

        ActorId = json.GetGuid("_aid");
        CorrelationId = json.GetGuid("_cid");
        Id = json.GetGuid("id");
        PostedTime = json.GetInt64("_p");
        UserId = json.GetGuid("_uid");
    }

    /// <summary>
    /// Mirrors the JSON constructor, resolving each element through defaultPrefix and nsmgr.
    /// </summary>
    protected Message(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        if (xmlElement.GetStringFromElement("_t", defaultPrefix, nsmgr) != Type) { throw new JsonException("Invalid discriminator specified."); }

        ActorId = xmlElement.GetGuidFromElement("_aid", defaultPrefix, nsmgr);
        CorrelationId = xmlElement.GetGuidFromElement("_cid", defaultPrefix, nsmgr);
        Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
        PostedTime = xmlElement.GetInt64FromElement("_p", defaultPrefix, nsmgr);
        UserId = xmlElement.GetGuidFromElement("_uid", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only properties, so the caller must already have opened a JSON object.
    /// </summary>
    public virtual void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("_aid", ActorId);
        writer.WriteGuid("_cid", CorrelationId);
        writer.WriteInt64("_p", PostedTime);
        writer.WriteString("_t", Type);
        writer.WriteGuid("_uid", UserId);
        writer.WriteGuid("id", Id);
    }

    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Message", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go first because an XmlWriter cannot add attributes once child content has
        // been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <summary>
    /// Writes the six envelope fields without a prefix or namespace.
    /// </summary>
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("_aid", null, null, ActorId).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("_cid", null, null, CorrelationId).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("_p", null, null, PostedTime).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("_t", null, null, Type).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("_uid", null, null, UserId).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(false);
    }

    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    [JsonPropertyName("_aid"), XmlElement("_aid")] public Guid ActorId { get; init; }

    [JsonPropertyName("_cid"), XmlElement("_cid")] public Guid CorrelationId { get; init; }

    [JsonPropertyName("_p"), XmlElement("_p")] public long PostedTime { get; init; }

    [JsonPropertyName("_uid"), XmlElement("_uid")] public Guid UserId { get; init; }

    [JsonPropertyName("id"), XmlElement("id")] public Guid Id { get; init; }
}

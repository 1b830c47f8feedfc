/*
 * A sealed record holding the response to an asset association: execution time, request ID, status
 * code, an optional message and an optional linked asset. It can be built directly, from a JSON
 * object or from an XML element, and it writes itself back out as JSON properties or as a
 * namespaced XML element. Across all of these paths, executionTime, requestID and statusCode are
 * read with the plain Get helpers and written with the plain writers. The optional message and
 * value go through Try readers and SafeWrite writers, which matches the constructor parameters
 * that default to null.
 */
using System;
using System.Text;
using System.Xml;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService;

[XmlType(TypeName = "AssociateAssetResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AssociateAssetResponse : IAssociateAssetResponse, global::Torrinix.Graph.IGraphSerializable, global::Torrinix.Graph.IXmlSerialize, global::Torrinix.Graph.IJsonSerialize
{
    /// <summary>
    /// Only message and value may be left out here. These are the same two fields that the JSON and
    /// XML readers fetch with Try helpers.
    /// </summary>
    public AssociateAssetResponse(int executionTime, string requestId, string statusCode, string message = null, IAssociatedAsset value = null)
    {
        ExecutionTime = executionTime;
        Message = message;
        RequestId = requestId;
        StatusCode = statusCode;
        Value = value;
    }

    internal AssociateAssetResponse(JsonElement json)
    {
        // executionTime, requestID and statusCode use the non-Try getters, unlike message and
        // value.
        ExecutionTime = json.GetInt32("executionTime");
        Message = json.TryGetString("message");
        // The wire key is "requestID" with a capital D, while the property is RequestId. The
        // attributes, readers and writers all use the capitalised form.
        RequestId = json.GetString("requestID");
        StatusCode = json.GetString("statusCode");
        // The nested asset is parsed by the AssociatedAsset JSON serializer and may come back
        // null, matching the optional Value.
        Value = AssociatedAssetJsonSerializer.TryGetAssociatedAsset(json, "value");
    }
        
    /// <summary>
    /// The linked asset is read with defaultPrefix, so its own fields are looked up the same way
    /// as this record's fields.
    /// </summary>
    internal AssociateAssetResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Each field is looked up as a child element through the same prefix and manager that this
        // record was read with.
        ExecutionTime = xmlElement.GetInt32FromElement("executionTime", defaultPrefix, nsmgr);
        Message = xmlElement.TryGetStringFromElement("message", defaultPrefix, nsmgr);
        RequestId = xmlElement.GetStringFromElement("requestID", defaultPrefix, nsmgr);
        StatusCode = xmlElement.GetStringFromElement("statusCode", defaultPrefix, nsmgr);
        Value = AssociatedAssetXmlSerializer.TryGetAssociatedAssetFromElement(xmlElement, "value", defaultPrefix, nsmgr);
    }

    [JsonPropertyName("executionTime")]
    [XmlElement("executionTime")]
    public int ExecutionTime { get; init; }

    [JsonPropertyName("message")]
    [XmlElement("message")]
    public string Message { get; init; }

    [JsonPropertyName("requestID")]
    [XmlElement("requestID")]
    public string RequestId { get; init; }

    [JsonPropertyName("statusCode")]
    [XmlElement("statusCode")]
    public string StatusCode { get; init; }

    [JsonPropertyName("value")]
    [XmlElement("value")]
    public IAssociatedAsset Value { get; init; }

    /// <summary>
    /// Writes five name/value pairs but never opens or closes an object, so the caller must wrap
    /// this in WriteStartObject and WriteEndObject for Utf8JsonWriter to accept the property names.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteInt32("executionTime", ExecutionTime);
        writer.SafeWriteString("message", Message);
        writer.WriteString("requestID", RequestId);
        writer.WriteString("statusCode", StatusCode);
        writer.SafeWriteObject("value", Value);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root is written with a null prefix in the 2030.5 namespace, and the order matters:
        // attributes must come right after the start tag and before any child element.
        await writer.WriteStartElementAsync(null, "AssociateAssetResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The record has no XML attributes, so this returns an already completed task without writing
    /// anything.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// The child elements follow the same order and names as ToJson. They are passed a null prefix
    /// and a null namespace, and how those are applied is left to the writer helpers.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteInt32ToElementAsync("executionTime", null, null, ExecutionTime).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("message", null, null, Message).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("requestID", null, null, RequestId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("statusCode", null, null, StatusCode).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("value", null, null, Value).ConfigureAwait(false);
    }
}

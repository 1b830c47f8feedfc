/*
 * An immutable record that holds an execution time, a status code and an optional message, and
 * reads from or writes to both JSON and XML. Three constructors cover direct creation, JSON
 * parsing and XML parsing. Both parsers read executionTime and statusCode with the plain getters
 * and message with a Try getter, which matches its nullable type. ToXmlAsync wraps the attribute
 * and element writers in a BadRequestResponse element, and ToJson writes the same three fields
 * under the same names.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using static System.Xml.Serialization.XmlElementExtensions;

namespace Torrinix.Actors.CustomerService;
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "BadRequestResponse")]
public sealed record BadRequestResponse
    : IBadRequestResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public BadRequestResponse(int executionTime, string statusCode, string? message = null)
    {
        ExecutionTime = executionTime;
        Message = message;
        StatusCode = statusCode;
    }

    internal BadRequestResponse(JsonElement json)
    {
        ExecutionTime = json.GetInt32("executionTime");
        Message = json.TryGetString("message");
        StatusCode = json.GetString("statusCode");
    }

    internal BadRequestResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ExecutionTime = xmlElement.GetInt32FromElement("executionTime", defaultPrefix, nsmgr);
        Message = xmlElement.TryGetStringFromElement("message", defaultPrefix, nsmgr);
        StatusCode = xmlElement.GetStringFromElement("statusCode", defaultPrefix, nsmgr);
    }
    
    /// <inheritdoc cref="IJsonSerialize.ToJson"/>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteInt32("executionTime", ExecutionTime);
        // Message may be null, so it goes through SafeWriteString, while the other two fields use
        // the plain writers.
        writer.SafeWriteString("message", Message);
        writer.WriteString("statusCode", StatusCode);
    }
    
    /// <inheritdoc cref="IXmlSerialize.ToXmlAsync"/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element namespace matches the record's XmlType attribute. Attributes must come
        // before child elements because XmlWriter accepts attributes only directly after a start
        // element.
        await writer.WriteStartElementAsync(prefix: null, "BadRequestResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc cref="IGraphSerializable.WriteXmlAttributesAsync"/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The record has no XML attributes, so this completes at once. IGraphSerializable requires
        // the method.
        return ValueTask.CompletedTask;
    }
    /// <inheritdoc cref="IGraphSerializable.WriteXmlElementsAsync"/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The (string?) casts decide which overload receives the null prefix and namespace
        // arguments. The elements are written in the same order as in ToJson.
        await writer.WriteInt32ToElementAsync("executionTime", (string?)null, (string?)null, ExecutionTime).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("message", (string?)null, (string?)null, Message).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("statusCode", (string?)null, (string?)null, StatusCode).ConfigureAwait(false);
    }

    /// <inheritdoc cref="IBadRequestResponse.ExecutionTime"/>
    [JsonPropertyName("executionTime")]
    [XmlElement("executionTime")]
    public int ExecutionTime {get;init;}

    /// <inheritdoc cref="IBadRequestResponse.Message"/>
    [JsonPropertyName("message")]
    [XmlElement("message")]
    public string? Message {get;init;}

    /// <inheritdoc cref="IBadRequestResponse.StatusCode"/>
    [JsonPropertyName("statusCode")]
    [XmlElement("statusCode")]
    public string? StatusCode {get;init;}
}

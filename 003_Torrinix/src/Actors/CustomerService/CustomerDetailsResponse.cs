using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Graph;
#nullable enable
namespace Torrinix.Actors.CustomerService;

/// <summary>
///  Defines the <c>urn:ieee:std:2030.5:ns" : CustomerDetailsResponse</c> element.
///  <para />
///  (Documentation is missing or incomplete in the specification, details may not be fully represented.)
/// </summary>
[XmlType(TypeName = "CustomerDetailsResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record class CustomerDetailsResponse
    : ICustomerDetailsResponse
{
    /// <summary>
    /// Values are stored as given, with no validation; requestId and statusCode are non-nullable
    /// but are not checked here.
    /// </summary>
    public CustomerDetailsResponse(int executionTime, string requestId, string statusCode, string? message = null, ICustomerDetails? value = null)
    {
        ExecutionTime = executionTime;
        Message = message;
        RequestId = requestId;
        StatusCode = statusCode;
        Value = value;
    }

    /// <summary>
    /// The JSON key is "requestID" with uppercase ID, not the property name, so renaming it breaks
    /// round trips. executionTime, requestID and statusCode are read with Get and are required;
    /// message and value use Try and may be null.
    /// </summary>
    internal CustomerDetailsResponse(System.Text.Json.JsonElement json)
        : this(
            executionTime: json.GetInt32("executionTime")
            , message: json.TryGetString("message")
            , requestId: json.GetString("requestID")
            , statusCode: json.GetString("statusCode")
            , value: json.TryGetCustomerDetails("value")
        )
    {
    }

    /// <summary>
    /// Unlike the other children, value is read with an empty prefix rather than defaultPrefix, so
    /// changing one lookup alone can stop the nested details from being found.
    /// </summary>
    internal CustomerDetailsResponse(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        : this(
            executionTime: xmlElement.GetInt32FromElement("executionTime", defaultPrefix, nsmgr)
            , message: xmlElement.TryGetStringFromElement("message", defaultPrefix, nsmgr)
            , requestId: xmlElement.GetStringFromElement("requestID", defaultPrefix, nsmgr)
            , statusCode: xmlElement.GetStringFromElement("statusCode", defaultPrefix, nsmgr)
            , value: xmlElement.TryGetCustomerDetailsFromElement("value", "", nsmgr)
        )
    {
    }

    /// <summary>
    /// Writes only properties, no start or end object, so the caller must open and close the JSON
    /// object around this call.
    /// </summary>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        writer.WriteInt32("executionTime", ExecutionTime);
        // The Safe writers skip or handle a null Message or Value, keeping the optional fields
        // optional in the output.
        writer.SafeWriteString("message", Message);
        writer.WriteString("requestID", RequestId);
        writer.WriteString("statusCode", StatusCode);
        writer.SafeWriteObject<ICustomerDetails>("value", Value);
    }

    /// <summary>
    /// Writes a complete CustomerDetailsResponse element in the 2030.5 namespace: attributes must
    /// come before child elements, since XmlWriter rejects attributes once content has been
    /// written.
    /// </summary>
    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "CustomerDetailsResponse", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);
        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <summary>
    /// This type has no XML attributes, so this returns a completed ValueTask.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// The order of the child elements here is the order they appear in the output; keep it in step
    /// with the schema sequence.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteInt32ToElementAsync("executionTime", default, default, ExecutionTime)
            .ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("message", default, default, Message)
            .ConfigureAwait(false);
        await writer.WriteStringToElementAsync("requestID", default, default, RequestId)
            .ConfigureAwait(false);
        await writer.WriteStringToElementAsync("statusCode", default, default, StatusCode)
            .ConfigureAwait(false);
        // Value is written through its interface type, so the runtime implementation decides its
        // own child content.
        await writer.SafeWriteObjectToElementAsync<ICustomerDetails>("value", default, default, Value)
            .ConfigureAwait(false);
    }

    /// <summary>
    ///  Element is <c>executionTime" type="int</c> occurring <c>1</c> times.
    ///  <para />
    ///  (Documentation is missing or incomplete in the specification, details may not be fully represented.)
    /// </summary>
    [JsonPropertyName("executionTime")]
    [XmlElement(ElementName = "executionTime")]
    public int ExecutionTime { get; init; }

    /// <summary>
    ///  Element is <c>message" type="string</c> occurring <c>0-1</c> times.
    ///  <para />
    ///  (Documentation is missing or incomplete in the specification, details may not be fully represented.)
    /// </summary>
    [JsonPropertyName("message")]
    [XmlElement(ElementName = "message")]
    public string? Message { get; init; }

    /// <summary>
    ///  Element is <c>requestID" type="string</c> occurring <c>1</c> times.
    ///  <para />
    ///  (Documentation is missing or incomplete in the specification, details may not be fully represented.)
    /// </summary>
    [JsonPropertyName("requestID")]
    [XmlElement(ElementName = "requestID")]
    public string RequestId { get; init; }

    /// <summary>
    ///  Element is <c>statusCode" type="string</c> occurring <c>1</c> times.
    ///  <para />
    ///  (Documentation is missing or incomplete in the specification, details may not be fully represented.)
    /// </summary>
    [JsonPropertyName("statusCode")]
    [XmlElement(ElementName = "statusCode")]
    public string StatusCode { get; init; }

    /// <summary>
    ///  Element is <c>value" type="ns:CustomerDetails</c> occurring <c>0-1</c> times.
    ///  <para />
    ///  (Documentation is missing or incomplete in the specification, details may not be fully represented.)
    /// </summary>
    [JsonPropertyName("value")]
    [XmlElement(ElementName = "value")]
    public ICustomerDetails? Value { get; init; }
}

/*
 * Represents a token result with four values: an access token, an execution time, an expiry value
 * and a status code. A GetTokenResult can be built from plain values, from a JsonElement or from
 * an XmlElement, and it can be written back out to JSON or XML. In every path the four values use
 * the same camel-case names, so the reader and writer for each format stay in step. The static
 * serializer classes turn the internal constructors into extension methods. They also pass those
 * methods as per-item converters to the shared object and array helpers. The XML helpers fill in
 * the "ns" prefix and the element's default namespace manager whenever the caller gives neither.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetTokenResult")]
public sealed record GetTokenResult : 
  IGetTokenResult, 
  IGraphSerializable
{
    public GetTokenResult(string accessToken, long executionTime, long expiresAt, string statusCode)
    {
        AccessToken = accessToken;
        ExecutionTime = executionTime;
        ExpiresAt = expiresAt;
        StatusCode = statusCode;
    }

    /// <summary>
    /// Reads the four properties under the same names that ToJson writes, so a value written by
    /// ToJson can be read back here.
    /// </summary>
    internal GetTokenResult(JsonElement json)
    {
        AccessToken = json.GetString("accessToken");
        ExecutionTime = json.GetInt64("executionTime");
        ExpiresAt = json.GetInt64("expiresAt");
        StatusCode = json.GetString("statusCode");
    }

    /// <summary>
    /// Looks up each child element by name, qualified with defaultPrefix and resolved through
    /// nsmgr. The XML serializer helpers supply "ns" and the element's default manager when the
    /// caller passes null.
    /// </summary>
    internal GetTokenResult(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        AccessToken = xmlElement.GetStringFromElement("accessToken", defaultPrefix, nsmgr);
        ExecutionTime = xmlElement.GetInt64FromElement("executionTime", defaultPrefix, nsmgr);
        ExpiresAt = xmlElement.GetInt64FromElement("expiresAt", defaultPrefix, nsmgr);
        StatusCode = xmlElement.GetStringFromElement("statusCode", defaultPrefix, nsmgr);
    }

    [JsonPropertyName("accessToken")]
    [XmlElement("accessToken")]
    public string AccessToken { get; init; }

    [JsonPropertyName("executionTime")]
    [XmlElement("executionTime")]
    public long ExecutionTime { get; init; }

    [JsonPropertyName("expiresAt")]
    [XmlElement("expiresAt")]
    public long ExpiresAt { get; init; }

    [JsonPropertyName("statusCode")]
    [XmlElement("statusCode")]
    public string StatusCode { get; init; }

    /// <summary>
    /// Writes only the four properties and never starts or ends a JSON object. The caller must have
    /// an object open on the writer before calling this and close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("accessToken", AccessToken);
        writer.WriteInt64("executionTime", ExecutionTime);
        writer.WriteInt64("expiresAt", ExpiresAt);
        writer.WriteString("statusCode", StatusCode);
    }

    /// <summary>
    /// Writes the element itself, then its attributes, then its children. The attributes must come
    /// before any child content because XmlWriter cannot add attributes to an element once content
    /// has been written.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "GetTokenResult", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes nothing and returns an already completed ValueTask, because this type has no XML
    /// attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return new ValueTask();
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Writes the children in the same order the XML constructor reads them.
        await writer.WriteStringToElementAsync("accessToken", null, null, AccessToken).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("executionTime", null, null, ExecutionTime).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("expiresAt", null, null, ExpiresAt).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("statusCode", null, null, StatusCode).ConfigureAwait(false);
    }
}

public static class GetTokenResultJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTokenResult GetGetTokenResult(this JsonElement element) =>
        new GetTokenResult(element);

    /// <summary>
    /// Passes the element-level overload as the converter that the GetObject helper applies to the
    /// named property's value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTokenResult? GetGetTokenResult(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetGetTokenResult);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTokenResult? TryGetGetTokenResult(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetGetTokenResult);

    /// <summary>
    /// Uses the same converter for each item of the array, so every entry is parsed by the JSON
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTokenResult> GetGetTokenResultArray(this JsonElement element) =>
        element.GetObjectArray(GetGetTokenResult);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTokenResult> GetGetTokenResultArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetGetTokenResult);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTokenResult>? TryGetGetTokenResultArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetGetTokenResult);
}

public static class GetTokenResultXmlSerializer
{
    /// <summary>
    /// Uses "ns" as the prefix when defaultPrefix is null, and builds the element's default
    /// namespace manager when nsmgr is null. This is the converter that the overloads below pass to
    /// the generic element helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTokenResult GetGetTokenResultFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        nsmgr ??= xmlElement.DefaultNamespaceManager();
        return new GetTokenResult(xmlElement, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Applies the same defaults before the call, because the helper requires a non-null prefix and
    /// namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTokenResult GetGetTokenResultFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTokenResultFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTokenResult? TryGetGetTokenResultFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTokenResultFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTokenResult> GetGetTokenResultArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTokenResultFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTokenResult>? TryGetGetTokenResultArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetTokenResultFromElement);
}

/*
 * Carries an error message and an HTTP status code. These are read from JSON or XML under the keys
 * "m" and "e", and written back under the same keys. The XML form wraps those two child elements
 * in a RequestError element with no attributes. The static class at the end turns JSON elements
 * into IRequestError values through the JSON constructor, alone or from named properties and
 * arrays.
 */
using System.Collections.Immutable;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

/// <summary>
/// Represents an error with the request.
/// </summary>
public sealed class RequestError : IRequestError
{
    /// <summary>
    /// Reads "m" as a string and "e" through the shared status-code helper, mirroring what ToJson
    /// writes.
    /// </summary>
    internal RequestError(JsonElement json)
    {
        ErrorMessage = json.GetString("m");
        StatusCode = HttpStatusCodeJsonSerializer.GetHttpStatusCode(json, "e");
    }

    /// <summary>
    /// Child elements are looked up with the given prefix and namespace manager instead of by bare
    /// name.
    /// </summary>
    internal RequestError(XmlElement xmlElement, string propertyPrefix, XmlNamespaceManager nsmgr)
    {
        ErrorMessage = xmlElement.GetStringFromElement("m", propertyPrefix, nsmgr);
        StatusCode = xmlElement.GetEnumFromElement<HttpStatusCode>("e", propertyPrefix, nsmgr);
    }

    public RequestError(string errorMessage, HttpStatusCode statusCode)
    {
        ErrorMessage = errorMessage;
        StatusCode = statusCode;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RequestError"/> class.
    /// </summary>
    /// <param name="e">The <see cref="RequestException"/>.</param>
    public RequestError(RequestException e)
    {
        StatusCode = e.StatusCode;
        ErrorMessage = e.Message;
    }

    /// <summary>
    /// Gets the Error message.
    /// </summary>
    public string ErrorMessage { get; }

    /// <summary>
    /// Gets the status code.
    /// </summary>
    public HttpStatusCode StatusCode { get; }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Uses the same keys the JSON constructor reads, so a written error reads back into an
        // equal message and status.
        writer.WriteString("m", ErrorMessage);
        writer.WriteHttpStatusCode("e", StatusCode);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the given namespace with no prefix, and the children follow in
        // attribute-then-element order.
        await writer.WriteStartElementAsync(default, "RequestError", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Writes "m" then "e", the same names the XML constructor looks up.
        await writer.WriteStringToElementAsync("m", default, default, ErrorMessage).ConfigureAwait(false);
        await writer.WriteEnumToElementAsync("e", default, default, StatusCode).ConfigureAwait(false);
    }
}

/// <summary>
/// Each method builds RequestError through the JSON constructor; the named-property and array forms
/// pass that single-element conversion to the shared GetObject helpers.
/// </summary>
public static class RequestErrorJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IRequestError GetRequestError(this JsonElement element) => new RequestError(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IRequestError GetRequestError(this JsonElement element, string propertyName) => element.GetObject(propertyName, static x => x.GetRequestError());

    /// <summary>
    /// The Try variants use the TryGetObject helpers and return a nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IRequestError? TryGetRequestError(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static x => x.GetRequestError());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<IRequestError> GetRequestErrorArray(this JsonElement element) => element.GetObjectArray(static x => x.GetRequestError());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<IRequestError> GetRequestErrorArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static x => x.GetRequestError());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ImmutableArray<IRequestError>? TryGetRequestErrorArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static x => x.GetRequestError());
}

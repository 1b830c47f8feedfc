/*
 * Carries the result of an asset-activation request: an optional execution time, message, request
 * ID and status code, plus the asset itself as an IActivateAsset. It reads from and writes to JSON
 * and XML through the TryGet and SafeWrite helpers. In JSON the asset is read through
 * TryGetActivateAsset. Equality, hashing and ToString are written out over the five backing
 * fields. Two static classes add JsonElement and XmlElement extension readers, and the XML readers
 * fill in a default prefix and namespace manager when the caller passes none.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CustomerService
{

[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="ActivateAssetResponse", AnonymousType=false)]
public sealed record ActivateAssetResponse : IActivateAssetResponse
{
    private readonly int? executionTime;

    private readonly string message;

    private readonly string requestId;

    private readonly string statusCode;

    /// <summary>
    /// Typed as the interface, so equality, hashing and printing depend on whatever implementation
    /// is stored; the JSON reader stores the ActivateAsset returned by TryGetActivateAsset.
    /// </summary>
    private readonly IActivateAsset value;
    private Type EqualityContract => typeof(ActivateAssetResponse);
    /// <summary>
    /// Every parameter has a default, so new ActivateAssetResponse() leaves all five fields null,
    /// including Value even though it is documented as required.
    /// </summary>
    public ActivateAssetResponse
    (
        global::System.Nullable<int> executionTime = default,
        global::System.String message = default,
        global::System.String requestId = default,
        global::System.String statusCode = default,
        global::Torrinix.Actors.CustomerService.IActivateAsset value = default)
    {
        ExecutionTime = executionTime;
        Message = message;
        RequestId = requestId;
        StatusCode = statusCode;
        Value = value;
    }    
    
    /// <summary>
    /// Every member, the required Value included, is read through a Try helper, unlike the
    /// GetString reads in ActivateAsset. The wire name is requestID while the property is
    /// RequestId, and ToJson writes the same requestID key.
    /// </summary>
    internal ActivateAssetResponse(JsonElement json)
    {
        ExecutionTime = json.TryGetInt32("executionTime");
        Message = json.TryGetString("message");
        RequestId = json.TryGetString("requestID");
        StatusCode = json.TryGetString("statusCode");
        // Builds the nested asset from the "value" object through the ActivateAsset JSON
        // extension, which uses GetActivateAsset as its converter.
        Value = json.TryGetActivateAsset("value");
    }
    
    internal ActivateAssetResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ExecutionTime = xmlElement.TryGetInt32FromElement("executionTime", defaultPrefix, nsmgr);
        Message = xmlElement.TryGetStringFromElement("message", defaultPrefix, nsmgr);
        RequestId = xmlElement.TryGetStringFromElement("requestID", defaultPrefix, nsmgr);
        StatusCode = xmlElement.TryGetStringFromElement("statusCode", defaultPrefix, nsmgr);
        Value = xmlElement.TryGetActivateAssetFromElement("value", "", nsmgr);
    }    
    /// <summary>
    /// Writes only members, with no enclosing object braces, so the caller wraps this call in the
    /// JSON object. Value goes to SafeWriteObject as the interface type.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteInt32("executionTime", ExecutionTime);
        writer.SafeWriteString("message", Message);
        writer.SafeWriteString("requestID", RequestId);
        writer.SafeWriteString("statusCode", StatusCode);
        writer.SafeWriteObject("value", Value);
    }    
    /// <summary>
    /// Same shape as ActivateAsset.ToXmlAsync: an unprefixed ActivateAssetResponse start element in
    /// the 2030.5 namespace, an empty attribute step, the child elements, then the end tag.
    /// </summary>
    public async global::System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, @"ActivateAssetResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public global::System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }    
    /// <summary>
    /// Children are written in the order executionTime, message, requestID, statusCode, value,
    /// using the same names the XML reader looks up.
    /// </summary>
    public async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteInt32ToElementAsync("executionTime", null, null, ExecutionTime).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("message", null, null, Message).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("requestID", null, null, RequestId).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("statusCode", null, null, StatusCode).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("value", null, null, Value).ConfigureAwait(false);
    }
    /// <summary>
    /// Optional. Time (in seconds) it took to service this request.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("executionTime")]
    [global::System.Xml.Serialization.XmlElementAttribute("executionTime")]
    public global::System.Nullable<int> ExecutionTime
    {
        get { return executionTime; }
        init { executionTime = value; }
    }
    /// <summary>
    /// Optional. May have such values as:
    /// OK Indicates success.
    /// BadRequest Indicates malformed request or too many parameters.
    /// BadProfile The passed ResponseType is invalid or null.
    /// BadStatus The passed Status is invalid or null.
    /// BadCertificate The passed EndDeviceID or CertificateID is invalid or null.
    /// InternalError Indicates internal error.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("message")]
    [global::System.Xml.Serialization.XmlElementAttribute("message")]
    public global::System.String Message
    {
        get { return message; }
        init { message = value; }
    }
    /// <summary>
    /// Optional. This element should be set to the ’ID’ used for underlying POST that is being responded to.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("requestID")]
    [global::System.Xml.Serialization.XmlElementAttribute("requestID")]
    public global::System.String RequestId
    {
        get { return requestId; }
        init { requestId = value; }
    }
    /// <summary>
    /// Numeric value that indicates the status of the underlying POST that is being responded to (see Table B.5) (see also Appendix D )
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("statusCode")]
    [global::System.Xml.Serialization.XmlElementAttribute("statusCode")]
    public global::System.String StatusCode
    {
        get { return statusCode; }
        init { statusCode = value; }
    }
    /// <summary>
    /// Required.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("value")]
    [global::System.Xml.Serialization.XmlElementAttribute("value")]
    public global::Torrinix.Actors.CustomerService.IActivateAsset Value
    {
        get { return value; }
        init { this.value = value; }
    }

    /// <summary>
    /// Example: execution time 2, message "OK", null ID and status, and an asset value print as
    /// ActivateAssetResponse { ExecutionTime = 2, Message = OK, RequestId = , StatusCode = , Value
    /// = ActivateAsset { ... } }. Null members print as nothing, and Value prints through its own
    /// ToString.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ActivateAssetResponse");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }    
    private bool PrintMembers(StringBuilder builder)
    {
        // Value prints through its own ToString, which nests the call chain. When the stack runs
        // low this throws InsufficientExecutionStackException instead of overflowing the stack.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("ExecutionTime = ");
        builder.Append(ExecutionTime);
        builder.Append(", Message = ");
        builder.Append(Message);
        builder.Append(", RequestId = ");
        builder.Append(RequestId);
        builder.Append(", StatusCode = ");
        builder.Append(StatusCode);
        builder.Append(", Value = ");
        builder.Append(Value);
        return true;
    }
    /// <summary>
    /// Same multiply-and-add chain as ActivateAsset, over six inputs: the type, then the five
    /// fields in declaration order. A null execution time or a null Value adds 0, and a stored
    /// ActivateAsset adds its own field-based hash.
    /// </summary>
    public override int GetHashCode()
    {
        return (((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * (-1521134295))
                + EqualityComparer<int?>.Default.GetHashCode(executionTime)) * (-1521134295)
                + EqualityComparer<string?>.Default.GetHashCode(message)) * (-1521134295)
                + EqualityComparer<string?>.Default.GetHashCode(requestId)) * (-1521134295)
                + EqualityComparer<string?>.Default.GetHashCode(statusCode)) * (-1521134295)
                + EqualityComparer<IActivateAsset?>.Default.GetHashCode(value);
    }
    /// <summary>
    /// Fields are compared in declaration order, and the check stops at the first mismatch. Value
    /// goes through EqualityComparer&lt;IActivateAsset?&gt;.Default, so the stored object's own
    /// equality decides, and null equals only null.
    /// </summary>
    public bool Equals(ActivateAssetResponse? other)
    {
        return (ReferenceEquals(this, other) || (other is not null
             && EqualityContract == other.EqualityContract
             && EqualityComparer<int?>.Default.Equals(executionTime, other.executionTime)
             && EqualityComparer<string?>.Default.Equals(message, other.message)
             && EqualityComparer<string?>.Default.Equals(requestId, other.requestId)
             && EqualityComparer<string?>.Default.Equals(statusCode, other.statusCode)
             && EqualityComparer<IActivateAsset?>.Default.Equals(value, other.value)));
    }
    /// <summary>
    /// Used when a with expression clones the record. Value is copied as a reference, so the
    /// original and the copy share the same asset object.
    /// </summary>
    private ActivateAssetResponse(ActivateAssetResponse original)
    {
        executionTime = original.executionTime;
        message = original.message;
        requestId = original.requestId;
        statusCode = original.statusCode;
        value = original.value;
    }
}
/// <summary>
/// JSON extension readers built the same way as ActivateAssetJsonSerializer, with
/// GetActivateAssetResponse as the converter for each item.
/// </summary>
public static class ActivateAssetResponseJsonSerializer
{
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetResponse GetActivateAssetResponse(this JsonElement element) => new ActivateAssetResponse(element);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetResponse GetActivateAssetResponse(
        this JsonElement element,
        string propertyName) => element.GetObject(propertyName, GetActivateAssetResponse);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetResponse? TryGetActivateAssetResponse(
    this JsonElement element,
        string propertyName) => element.TryGetObject(propertyName, GetActivateAssetResponse);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetResponse> GetActivateAssetResponseArray(this JsonElement element) => element.GetObjectArray(GetActivateAssetResponse);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetResponse> GetActivateAssetResponseArray(
        this JsonElement element,
        string propertyName) => element.GetObjectArray(propertyName, GetActivateAssetResponse);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetResponse>? TryGetActivateAssetResponseArray(
    this JsonElement element,
        string propertyName) => element.TryGetObjectArray(propertyName, GetActivateAssetResponse);
}
/// <summary>
/// In every XML reader here, a null defaultPrefix becomes "ns", and a null nsmgr is built by
/// DefaultNamespaceManager from "ns" and the 2030.5 namespace URN. An explicitly passed empty
/// prefix is kept, because ?? replaces only null.
/// </summary>
public static class ActivateAssetResponseXmlSerializer
{
    /// <summary>
    /// Example: xmlElement.GetActivateAssetResponseFromElement() reads with prefix "ns" and a
    /// freshly built manager. The propertyName overloads below resolve the same defaults before
    /// they hand this method to the shared object and array helpers.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetResponse GetActivateAssetResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new ActivateAssetResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetResponse GetActivateAssetResponseFromElement(
        this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetResponseFromElement);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetResponse? TryGetActivateAssetResponseFromElement(
    this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetResponseFromElement);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetResponse> GetActivateAssetResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetResponseFromElement);
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetResponse>? TryGetActivateAssetResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetResponseFromElement);
}
}

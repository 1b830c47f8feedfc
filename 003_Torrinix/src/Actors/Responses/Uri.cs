using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#nullable enable

namespace Torrinix.Actors.Responses;


/// <summary>
/// Message returned as the result of routing <see cref="GetUriMessage"/>
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UriResponseMessage")]
public sealed record UriResponseMessage : ResponseMessage, IUriResponseMessage
{
    /// <summary>
    /// Holds the result value. It stays null when the message was built through the error
    /// constructor, so a null Result does not by itself mean an empty success.
    /// </summary>
    private readonly Uri? _result;

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UriResponseMessage);

    /// <summary>Constructor</summary>
    /// <param name="request">The request context</param>
    /// <param name="result">Result argument</param>
    /// <param name="hasMore">When paging, <c>true</c> will indicate there is more data expected via paging</param>
    public UriResponseMessage(IRequestMessage    request,
                              Uri    result,
                              bool? hasMore = null) : base(request, hasMore)
    {
        // Goes through the init accessor so that construction and with-expressions share the same
        // single assignment path to _result.
        Result = result;
    }
    /// <summary>
    /// Constructor that indicates an alternative error response to the request.
    /// </summary>
    /// <param name="request">The request this response is in response to</param>
    /// <param name="error">The exception that is conveyed as this response.</param>
    /// <seealso cref="ResponseMessage"/>
    private UriResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
    {
    }

    /// <summary>Construct an exception message conveying result <paramref name="e" /> for the indicated <paramref name="request" /></summary>
    /// <param name="request">ResponseMessage to construct the response</param>
    /// <param name="e">the exception to convey</param>
    public static UriResponseMessage ForException(RequestMessage request, RequestException e)
    {
        // The only route to the private error constructor. Result is never assigned on this path
        // and remains null.
        return new UriResponseMessage(request, e);
    }


    /// <summary> Constructor with <see cref="JsonElement"/></summary>
    /// <exception cref="JsonException"></exception>
    internal UriResponseMessage(JsonElement json) : base(json)
    {
            // The base constructor has already read the shared response properties from the same
            // element. This line adds only the "result" property.
            Result = json.GetUri("result");
        }
        

    /// <summary> Constructor with <see cref="XmlElement"/> </summary>
    /// <param name="xmlElement">instance to deserialize</param>
    /// <param name="defaultPrefix">prefix of the default namespace</param>
    /// <param name="nsmgr">namespace prefix manager</param>
    /// <exception cref="XmlException"></exception>
    internal UriResponseMessage(XmlElement          xmlElement, 
                                     string           defaultPrefix,
                                     XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Reads the "result" child with the same prefix and namespace manager the base used, so
        // the base and this type resolve names in one namespace scope.
        Result = xmlElement.GetUriFromElement("result", defaultPrefix, nsmgr);
                    
    }

    /// <summary> Convert to JSON</summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // do base's properties first so that JSON stream concatentation can be done
        base.ToJson(writer);
        // Written after the base properties so the output stays the base object's properties
        // followed by this one. A null Result is still passed to the writer helper.
        writer.WriteUri("result", Result);
    }


    /// <summary> Converts to Xml Output </summary>
    /// <returns>an awaitable ValueTask</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace here must match the XmlType attribute on this record, or
        // XML written by this method will not match the declared type name.
        await writer.WriteStartElementAsync(null, "UriResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            
        // Attributes have to be written before any child content, because XmlWriter cannot add
        // attributes to an element once its content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements, base ones first, are written through the overridable method so that the
        // element layout is defined in one place.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
                 
        // Closes the element opened by WriteStartElementAsync above. The start and end calls must
        // stay paired.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary> Converts to Xml Output </summary>
    /// <returns>an awaitable ValueTask</returns>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first so the XML child order matches the JSON property order.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Passing null for the prefix and namespace leaves the writer to resolve "result" in the
        // enclosing scope, which here is the namespace opened by ToXmlAsync.
        await writer.WriteUriToElementAsync("result", null, null, Result).ConfigureAwait(false);        
    }

    /// <summary>
    /// A fixed type tag exposed as "_t" in both JSON and XML. Changing the string changes the tag
    /// that serialized messages carry.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Responses/Uri";


        
    /// <inheritdoc />
    [JsonPropertyName("result")]
    [XmlElement("result")]
    public Uri? Result
    {
        // Backed by an explicit field so that GetHashCode and Equals can read _result directly.
        get => _result;
        // Init-only, so Result can be set only during construction or in a with-expression, and
        // the message cannot change afterwards.
        init => _result = value;
    }


    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UriResponseMessage");
        sb.Append(" { ");
        // PrintMembers reports whether it wrote anything. Here it always returns true, so a space
        // is always placed before the closing brace.
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base wrote members, which avoids a leading ", ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Result = ");
        // A null Uri appends nothing, so a null Result prints as "Result = " followed by nothing.
        builder.Append(Result);
        // Always true because "Result = " has just been written.
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Combines the base hash with the hash of _result. It must cover the same fields that
        // Equals compares, or equal messages could hash differently.
        return base.GetHashCode() * -1521134295 + EqualityComparer<Uri?>.Default.GetHashCode(_result);
    }

    /// <inheritdoc />
    public bool Equals(UriResponseMessage? other)
    {
        // Returns early when both references are the same object, so the field comparison is
        // skipped.
        if ((object)this == other)
        {
            return true;
        }

        // other._result is read only after base.Equals has returned true, so base.Equals must
        // return false for a null other. The Uri values are compared with the default comparer, so
        // two null results count as equal.
        return base.Equals(other) && EqualityComparer<Uri?>.Default.Equals(_result, other._result);
    }
}

/// <summary>
/// JSON Deserializer Extensions for <see cref="UriResponseMessage"/>
/// </summary>
public static class UriResponseMessageJsonSerializer
{
    /// <summary> <inheritdoc cref="UriResponseMessage"/> </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UriResponseMessage? GetUriResponseMessage(this JsonElement element) => new (element);

    /// <summary> <inheritdoc cref="GetUriResponseMessage(JsonElement)"/> </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <param name="propertyName"><inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement, ReadOnlySpan{byte}, Func{JsonElement, T})"/></param>
    /// <returns>The <see cref="UriResponseMessage"/>?</returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UriResponseMessage? GetUriResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetUriResponseMessage);
        
    /// <summary>
    /// Gets boxed <see cref="UriResponseMessage"/> values from the <paramref name="element"/>
    /// </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <returns>a <see cref="T:UriResponseMessage?"/></returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UriResponseMessage? TryGetUriResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUriResponseMessage);

    /// <summary>
    /// Get an array of boxed <see cref="UriResponseMessage"/> values from a <see cref="JsonElement"/>
    /// </summary>
    /// <param name="element">the element to parse</param>
    /// <returns>the <see cref="IReadOnlyList{T}"/> of boxed <see cref="UriResponseMessage"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UriResponseMessage?> GetUriResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetUriResponseMessage);

    /// <summary>
    /// Gets boxed <see cref="UriResponseMessage"/> values from the <paramref name="element"/>
    /// </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <param name="propertyName"><inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement, ReadOnlySpan{byte}, Func{JsonElement, T})"/></param>
    /// <returns>The <see cref="IReadOnlyList{T}"/> of boxed <see cref="UriResponseMessage"/>?</returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UriResponseMessage?> GetUriResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUriResponseMessage);
        
    /// <summary>
    /// Gets boxed <see cref="UriResponseMessage"/> values from the <paramref name="element"/>
    /// </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <param name="propertyName"><inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement, ReadOnlySpan{byte}, Func{JsonElement, T})"/></param>
    /// <returns>The <see cref="IReadOnlyList{T}"/> of boxed <see cref="UriResponseMessage"/>?</returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UriResponseMessage?>? TryGetUriResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUriResponseMessage);
}

/// <summary>
/// XML Deserializer Extensions for <see cref="UriResponseMessage"/>
/// </summary>
public static class UriResponseMessageXmlSerializer
{
    /// <summary> <inheritdoc cref="UriResponseMessage"/> </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UriResponseMessage? GetUriResponseMessageFromElement(this XmlElement xmlElement, 
                                                                       string defaultPrefix = null!, 
                                                                       XmlNamespaceManager nsmgr = null!) => 
        new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Gets an instance of <see cref="UriResponseMessage"/> from the respective property of <paramref name="xmlElement"/>
    /// </summary>
    /// <param name="xmlElement">The element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="UriResponseMessage"/> instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UriResponseMessage? GetUriResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => 
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUriResponseMessageFromElement);

    /// <summary>
    /// Gets an instance of <see cref="UriResponseMessage"/> from the respective property of <paramref name="xmlElement"/>
    /// or default/<c>null</c>
    /// </summary>
    /// <param name="xmlElement">The element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="UriResponseMessage"/> instance or default/<c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UriResponseMessage? TryGetUriResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUriResponseMessageFromElement);
        
    /// <summary>
    /// Gets an array <see cref="UriResponseMessage"/> from a named child collection property of <paramref name="xmlElement"/>
    /// </summary>
    /// <param name="xmlElement">The parent element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="UriResponseMessage"/> instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UriResponseMessage?>? GetUriResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => 
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUriResponseMessageFromElement);

    /// <summary>
    /// Try get an array <see cref="UriResponseMessage"/> from a named child collection property of <paramref name="xmlElement"/>
    /// or default <c>null</c>.
    /// </summary>
    /// <param name="xmlElement">The parent element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="UriResponseMessage"/> instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UriResponseMessage?>? TryGetUriResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => 
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUriResponseMessageFromElement);
}

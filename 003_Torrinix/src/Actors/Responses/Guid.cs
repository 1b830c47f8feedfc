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
/// Message returned as the result of routing <see cref="GetGuidMessage"/>
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GuidResponseMessage")]
public sealed record GuidResponseMessage : ResponseMessage, IGuidResponseMessage
{
    /// <summary>
    /// A value type. When the message is built through the error constructor, the field is left at
    /// default(Guid) and is never null.
    /// </summary>
    private readonly Guid _result;

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(GuidResponseMessage);

    /// <summary>Constructor</summary>
    /// <param name="request">The request context</param>
    /// <param name="result">Result argument</param>
    /// <param name="hasMore">When paging, <c>true</c> will indicate there is more data expected via paging</param>
    public GuidResponseMessage(IRequestMessage    request,
                              Guid    result,
                              bool? hasMore = null) : base(request, hasMore)
    {
        // Assigned through the init accessor, the same path used by with-expressions.
        Result = result;
    }
    /// <summary>
    /// Constructor that indicates an alternative error response to the request.
    /// </summary>
    /// <param name="request">The request this response is in response to</param>
    /// <param name="error">The exception that is conveyed as this response.</param>
    /// <seealso cref="ResponseMessage"/>
    private GuidResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
    {
    }

    /// <summary>Construct an exception message conveying result <paramref name="e" /> for the indicated <paramref name="request" /></summary>
    /// <param name="request">ResponseMessage to construct the response</param>
    /// <param name="e">the exception to convey</param>
    public static GuidResponseMessage ForException(RequestMessage request, RequestException e)
    {
        // The only route to the private error constructor. Result keeps its default value there,
        // so a reader cannot tell an error from a success by Result alone.
        return new GuidResponseMessage(request, e);
    }


    /// <summary> Constructor with <see cref="JsonElement"/></summary>
    /// <exception cref="JsonException"></exception>
    internal GuidResponseMessage(JsonElement json) : base(json)
    {
            // The base constructor has already read the shared properties. This line adds only the
            // "result" value, read as a Guid.
            Result = json.GetGuid("result");
        }
        

    /// <summary> Constructor with <see cref="XmlElement"/> </summary>
    /// <param name="xmlElement">instance to deserialize</param>
    /// <param name="defaultPrefix">prefix of the default namespace</param>
    /// <param name="nsmgr">namespace prefix manager</param>
    /// <exception cref="XmlException"></exception>
    internal GuidResponseMessage(XmlElement          xmlElement, 
                                     string           defaultPrefix,
                                     XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Uses the same prefix and namespace manager as the base, so "result" is resolved in the
        // same namespace scope.
        Result = xmlElement.GetGuidFromElement("result", defaultPrefix, nsmgr);
                    
    }

    /// <summary> Convert to JSON</summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // do base's properties first so that JSON stream concatentation can be done
        base.ToJson(writer);
        // Written after the base properties to keep the base-first property order that the JSON
        // output relies on.
        writer.WriteGuid("result", Result);
    }


    /// <summary> Converts to Xml Output </summary>
    /// <returns>an awaitable ValueTask</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute declared on this record.
        await writer.WriteStartElementAsync(null, "GuidResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            
        // Attributes must come before child content, because XmlWriter rejects attributes once
        // content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Routed through the overridable method so that the child order is defined in one place.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
                 
        // Closes the element opened above. The start and end calls must stay paired.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary> Converts to Xml Output </summary>
    /// <returns>an awaitable ValueTask</returns>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base children come first, which matches the order of the JSON output.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // A null prefix and namespace place "result" in the scope opened by ToXmlAsync.
        await writer.WriteGuidToElementAsync("result", null, null, Result).ConfigureAwait(false);        
    }

    /// <summary>
    /// A fixed type tag exposed as "_t". Changing it changes the tag carried by serialized
    /// messages.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Responses/Guid";


        
    /// <inheritdoc />
    [JsonPropertyName("result")]
    [XmlElement("result")]
    public Guid  Result
    {
        // Read directly by GetHashCode and Equals through the backing field.
        get => _result;
        // Init-only, so the value is fixed once the message has been constructed.
        init => _result = value;
    }


    /// <inheritdoc />
    public override string ToString()
    {
        // Produces text of the form "GuidResponseMessage { ..., Result = <guid> }".
        var sb = new StringBuilder();
        sb.Append("GuidResponseMessage");
        sb.Append(" { ");
        // PrintMembers always returns true here, so a space always comes before the closing brace.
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
        // The comma is added only after base output, which avoids a leading separator.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Result = ");
        // Guid.ToString() with no argument uses the standard hyphenated 32-digit format.
        builder.Append(Result.ToString());
        // Always true because "Result = " has just been written.
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Must hash the same fields that Equals compares: the base state plus _result.
        return base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(_result);
    }

    /// <inheritdoc />
    public bool Equals(GuidResponseMessage? other)
    {
        // Returns early when both references are the same object.
        if ((object)this == other)
        {
            return true;
        }

        // other._result is dereferenced only after base.Equals has returned true, so base.Equals
        // must return false for a null other.
        return base.Equals(other) && EqualityComparer<Guid>.Default.Equals(_result, other._result);
    }
}

/// <summary>
/// JSON Deserializer Extensions for <see cref="GuidResponseMessage"/>
/// </summary>
public static class GuidResponseMessageJsonSerializer
{
    /// <summary> <inheritdoc cref="GuidResponseMessage"/> </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GuidResponseMessage? GetGuidResponseMessage(this JsonElement element) => new (element);

    /// <summary> <inheritdoc cref="GetGuidResponseMessage(JsonElement)"/> </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <param name="propertyName"><inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement, ReadOnlySpan{byte}, Func{JsonElement, T})"/></param>
    /// <returns>The <see cref="GuidResponseMessage"/>?</returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GuidResponseMessage? GetGuidResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetGuidResponseMessage);
        
    /// <summary>
    /// Gets boxed <see cref="GuidResponseMessage"/> values from the <paramref name="element"/>
    /// </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <returns>a <see cref="T:GuidResponseMessage?"/></returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GuidResponseMessage? TryGetGuidResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetGuidResponseMessage);

    /// <summary>
    /// Get an array of boxed <see cref="GuidResponseMessage"/> values from a <see cref="JsonElement"/>
    /// </summary>
    /// <param name="element">the element to parse</param>
    /// <returns>the <see cref="IReadOnlyList{T}"/> of boxed <see cref="GuidResponseMessage"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GuidResponseMessage?> GetGuidResponseMessageArray(this JsonElement element) => element.GetObjectArray(GetGuidResponseMessage);

    /// <summary>
    /// Gets boxed <see cref="GuidResponseMessage"/> values from the <paramref name="element"/>
    /// </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <param name="propertyName"><inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement, ReadOnlySpan{byte}, Func{JsonElement, T})"/></param>
    /// <returns>The <see cref="IReadOnlyList{T}"/> of boxed <see cref="GuidResponseMessage"/>?</returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GuidResponseMessage?> GetGuidResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetGuidResponseMessage);
        
    /// <summary>
    /// Gets boxed <see cref="GuidResponseMessage"/> values from the <paramref name="element"/>
    /// </summary>
    /// <param name="element"><inheritdoc cref="JsonElement"/></param>
    /// <param name="propertyName"><inheritdoc cref="JsonElementExtensions.GetObject{T}(JsonElement, ReadOnlySpan{byte}, Func{JsonElement, T})"/></param>
    /// <returns>The <see cref="IReadOnlyList{T}"/> of boxed <see cref="GuidResponseMessage"/>?</returns>
    /// <exception cref="KeyNotFoundException"> if the <paramref name="propertyName"/> was not found.</exception>
    /// <exception cref="JsonException"><paramref name="element"/> wasn't a <see cref="JsonValueKind.Object"/></exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GuidResponseMessage?>? TryGetGuidResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetGuidResponseMessage);
}

/// <summary>
/// XML Deserializer Extensions for <see cref="GuidResponseMessage"/>
/// </summary>
public static class GuidResponseMessageXmlSerializer
{
    /// <summary> <inheritdoc cref="GuidResponseMessage"/> </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GuidResponseMessage? GetGuidResponseMessageFromElement(this XmlElement xmlElement, 
                                                                       string defaultPrefix = null!, 
                                                                       XmlNamespaceManager nsmgr = null!) => 
        new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Gets an instance of <see cref="GuidResponseMessage"/> from the respective property of <paramref name="xmlElement"/>
    /// </summary>
    /// <param name="xmlElement">The element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="GuidResponseMessage"/> instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GuidResponseMessage? GetGuidResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => 
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGuidResponseMessageFromElement);

    /// <summary>
    /// Gets an instance of <see cref="GuidResponseMessage"/> from the respective property of <paramref name="xmlElement"/>
    /// or default/<c>null</c>
    /// </summary>
    /// <param name="xmlElement">The element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="GuidResponseMessage"/> instance or default/<c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GuidResponseMessage? TryGetGuidResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGuidResponseMessageFromElement);
        
    /// <summary>
    /// Gets an array <see cref="GuidResponseMessage"/> from a named child collection property of <paramref name="xmlElement"/>
    /// </summary>
    /// <param name="xmlElement">The parent element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="GuidResponseMessage"/> instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GuidResponseMessage?>? GetGuidResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => 
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGuidResponseMessageFromElement);

    /// <summary>
    /// Try get an array <see cref="GuidResponseMessage"/> from a named child collection property of <paramref name="xmlElement"/>
    /// or default <c>null</c>.
    /// </summary>
    /// <param name="xmlElement">The parent element being deserialized</param>
    /// <param name="propertyName">the local name of the property</param>
    /// <param name="defaultPrefix">the default prefix of the current scope</param>
    /// <param name="nsmgr">an <see cref="XmlNamespaceManager"/></param>
    /// <returns>The deserialized <see cref="GuidResponseMessage"/> instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GuidResponseMessage?>? TryGetGuidResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => 
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGuidResponseMessageFromElement);
}

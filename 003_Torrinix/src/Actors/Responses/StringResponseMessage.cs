#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using System.Text;
using System.Xml;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Responses;

// ReSharper disable once InconsistentNaming
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "StringResponseMessage")]
public sealed record StringResponseMessage : ResponseMessage, IStringResponseMessage
{
    private readonly string? _result;

    /// <inheritdoc cref="IStringResponseMessage.Result"/>
    [JsonPropertyName("result")]
    [XmlElement("result")]
    public string? Result
    {
        get => _result;
        init => _result = value;
    }
    
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(StringResponseMessage);


    #region Constructors
    
    /// <summary>
    /// Constructs a new <see cref="StringResponseMessage"/>.
    /// </summary> 
    public StringResponseMessage(IRequestMessage request,
                                 string? result,
                                 bool? hasMore = null)
        : base(request, hasMore)
    {
        Result = result;
    }

    
    /// <summary>
    /// The error path leaves Result null. A null Result can mean either an error or a success that
    /// carried no text, so the base error state tells the two apart.
    /// </summary>
    private StringResponseMessage(IRequestMessage request,
                                  RequestException error)
        : base(request, error)
    {
    }
    
    /// <summary>
    /// Constructs a new <see cref="StringResponseMessage" /> which represents a request exception.
    /// </summary>
    /// <param name="request">The request message.</param>
    /// <param name="e">The exception.</param>
    /// <returns>A new <see cref="StringResponseMessage"/>.</returns>
    public static StringResponseMessage ForException(RequestMessage request,
                                                     RequestException e)
        => new(request, e);
    #endregion


    #region JSON Support
    
    /// <summary>
    /// Constructs a new <see cref="StringResponseMessage" /> from JSON.
    /// </summary>
    /// <param name="json">The JSON element.</param>
    internal StringResponseMessage(JsonElement json)
        : base(json)
    {
        // Result may come back null, which the nullable property allows. The base fields are read
        // before it.
        Result = json.GetString("result");
    }
    
    
    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // A null Result is passed straight to WriteString along with the base properties. How it
        // appears in the JSON output depends on how that overload treats a null string.
        writer.WriteString("result", Result);
    }
    #endregion


    #region XML Support

    internal StringResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Reads "result" through the caller's prefix and manager, so the element must be in the
        // namespace that the manager maps to defaultPrefix.
        Result = xmlElement.GetStringFromElement("result", defaultPrefix, nsmgr);
    }
    
    
    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute, so that the name written
        // here is the one readers look for.
        await writer.WriteStartElementAsync(null, "StringResponseMessage", "urn:ieee:std:2030.5:ns")  .ConfigureAwait(false);

        // Attributes must come before child elements, because XmlWriter rejects attributes once
        // content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync() .ConfigureAwait(false);
    }


    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // With a null prefix and namespace, "result" inherits the enclosing namespace. It is
        // written after the base elements. A null Result is handed on to the helper as is.
        await writer.WriteStringToElementAsync("result", null, null, Result) .ConfigureAwait(false);
    }
    #endregion


    #region Overridden Methods
    
    /// <inheritdoc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Responses/String";
    
    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(StringResponseMessage));
        builder.Append(" { ");

        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }


    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only if the base printed members. This override always returns
        // true, so ToString always adds the trailing space.
        if (base.PrintMembers(builder))
            builder.Append(", ");

        builder.Append("Result = ");
        // A null Result appends nothing, so the output reads "Result = " followed directly by the
        // closing brace.
        builder.Append(Result);

        return true;
    }

    
    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(_result!);
    
    /// <inheritdoc />
    public bool Equals(StringResponseMessage? other)
        => (object)this == other || (base.Equals(other) && EqualityComparer<string?>.Default.Equals(_result, other!._result));


    /// <summary>
    /// Creates a copy of the given <see cref="StringResponseMessage" />.
    /// </summary>
    /// <param name="original">The original <see cref="StringResponseMessage" /> to copy.</param>
    private StringResponseMessage(StringResponseMessage original)
        : base(original)
    {
        // Copy constructor used by "with" expressions. Any field added to this record must also be
        // copied here, or copies will lose it.
        _result = original._result;
    }
    
    #endregion
}


public static class StringResponseMessageJsonSerializer
{
    #region JSON Support

    /// <summary>
    /// Gets the <see cref="StringResponseMessage"/> value contained by the current JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The <see cref="StringResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static StringResponseMessage GetStringResponseMessage(this JsonElement element)
        => new(element);
    
    
    /// <summary>
    /// Gets the <see cref="StringResponseMessage"/> value contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <returns>The <see cref="StringResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static StringResponseMessage GetStringResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetStringResponseMessage);
    
    
    /// <summary>
    /// Attempts to get the <see cref="StringResponseMessage"/> contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <returns>The <see cref="StringResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static StringResponseMessage TryGetStringResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetStringResponseMessage);
    
    
    /// <summary>
    /// Gets the <see cref="StringResponseMessage"/> array contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The <see cref="IReadOnlyList{StringResponseMessage}"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<StringResponseMessage> GetStringResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(GetStringResponseMessage);


    /// <summary>
    /// Gets the <see cref="StringResponseMessage"/> array contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <returns>The <see cref="IReadOnlyList{StringResponseMessage}"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<StringResponseMessage> GetStringResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetStringResponseMessage);


    /// <summary>
    /// Attempts to get the <see cref="StringResponseMessage"/> array contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <returns>The <see cref="IReadOnlyList{StringResponseMessage}"/> contained by the current element property or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<StringResponseMessage> TryGetStringResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetStringResponseMessage);
    #endregion
}


public static class StringResponseMessageXmlSerializer
{
    #region XML Support
        
    /// <summary>
    /// Gets the <see cref="StringResponseMessage"/> value contained by the current XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="StringResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static StringResponseMessage GetStringResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns" , nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// Gets the <see cref="StringResponseMessage"/> value contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="StringResponseMessage"/> contained by the current element property or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static StringResponseMessage GetStringResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns" , nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetStringResponseMessageFromElement);


    /// <summary>
    /// Attempts to get the <see cref="StringResponseMessage"/> contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="StringResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static StringResponseMessage TryGetStringResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns" , nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetStringResponseMessageFromElement);
    
    
    /// <summary>
    /// Gets the <see cref="StringResponseMessage"/> array contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="IReadOnlyList{StringResponseMessage}"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<StringResponseMessage> GetStringResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetStringResponseMessageFromElement);


    /// <summary>
    /// Attempts to get the <see cref="StringResponseMessage"/> array contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="StringResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="IReadOnlyList{StringResponseMessage}"/> contained by the current element property or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<StringResponseMessage> TryGetStringResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetStringResponseMessageFromElement);
    #endregion
}

#pragma warning restore CS1591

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
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "BooleanResponseMessage")]
public sealed record BooleanResponseMessage : ResponseMessage, IBooleanResponseMessage
{
    private readonly bool _result;

    /// <inheritdoc cref="IBooleanResponseMessage.Result"/>
    [JsonPropertyName("result")]
    [XmlElement("result")]
    public bool Result
    {
        get => _result;
        init => _result = value;
    }
    
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(BooleanResponseMessage);


    #region Constructors
    
    /// <summary>
    /// Constructs a new <see cref="BooleanResponseMessage"/>.
    /// </summary> 
    public BooleanResponseMessage(IRequestMessage request,
                                  bool result,
                                  bool? hasMore = null)
        : base(request, hasMore)
    {
        Result = result;
    }

    
    /// <summary>
    /// The error path leaves Result at false. A reader must check the error carried by the base
    /// before it trusts Result, because false here does not mean a negative answer.
    /// </summary>
    private BooleanResponseMessage(IRequestMessage request,
                                   RequestException error)
        : base(request, error)
    {
    }
    
    /// <summary>
    /// Constructs a new <see cref="BooleanResponseMessage" /> which represents a request exception.
    /// </summary>
    /// <param name="request">The request message.</param>
    /// <param name="e">The exception.</param>
    /// <returns>A new <see cref="BooleanResponseMessage"/>.</returns>
    public static BooleanResponseMessage ForException(RequestMessage request,
                                                      RequestException e)
        => new(request, e);
    #endregion


    #region JSON Support
    
    /// <summary>
    /// Constructs a new <see cref="BooleanResponseMessage" /> from JSON.
    /// </summary>
    /// <param name="json">The JSON element.</param>
    internal BooleanResponseMessage(JsonElement json)
        : base(json)
    {
        // Base fields are read first, then "result". The JSON must hold a "result" property that
        // GetBoolean can read, including on an error response, or building the message depends on
        // how GetBoolean handles a missing value.
        Result = json.GetBoolean("result");
    }
    

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The base writes its properties first and "result" is appended after them. Result is
        // written even when the message carries an error, so it appears as false in that case.
        writer.WriteBoolean("result", Result);
    }
    #endregion


    #region XML Support

    internal BooleanResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Reads "result" using the caller's prefix and namespace manager, so the element must sit
        // in the namespace that the manager maps to defaultPrefix.
        Result = xmlElement.GetBooleanFromElement("result", defaultPrefix, nsmgr);
    }


    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on the class, so that
        // the name written here is the one readers look for.
        await writer.WriteStartElementAsync(null, "BooleanResponseMessage", "urn:ieee:std:2030.5:ns")  .ConfigureAwait(false);

        // Attributes must be written before any child element. XmlWriter cannot add attributes to
        // an element once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync() .ConfigureAwait(false);
    }


    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The null prefix and namespace let "result" take the enclosing element's namespace. It
        // follows the base elements, which keeps the order the XML reader expects.
        await writer.WriteBooleanToElementAsync("result", null, null, Result) .ConfigureAwait(false);
    }
    #endregion


    #region Overridden Methods
    
    /// <inheritdoc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Responses/Boolean";
    
    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(BooleanResponseMessage));
        builder.Append(" { ");

        // The space is added only when members were printed, giving "BooleanResponseMessage { ...
        // }". This override always returns true, so in practice the space is always added.
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }


    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only if the base printed something, which avoids a leading ", "
        // before "Result = ".
        if (base.PrintMembers(builder))
            builder.Append(", ");

        builder.Append("Result = ");
        builder.Append(Result.ToString());

        return true;
    }

    
    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(_result);
    
    /// <inheritdoc />
    public bool Equals(BooleanResponseMessage? other)
        => (object)this == other || (base.Equals(other) && EqualityComparer<bool>.Default.Equals(_result, other!._result));


    /// <summary>
    /// Creates a copy of the given <see cref="BooleanResponseMessage" />.
    /// </summary>
    /// <param name="original">The original <see cref="BooleanResponseMessage" /> to copy.</param>
    private BooleanResponseMessage(BooleanResponseMessage original)
        : base(original)
    {
        // Hand-written copy constructor used by record "with" expressions; it copies the private
        // backing field directly instead of going through the init accessor. Any new field added
        // to this record must be copied here as well, or clones made with "with" will silently
        // reset it to its default.
        _result = original._result;
    }
    
    #endregion
}


public static class BooleanResponseMessageJsonSerializer
{
    #region JSON Support

    /// <summary>
    /// Gets the <see cref="BooleanResponseMessage"/> value contained by the current JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The <see cref="BooleanResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static BooleanResponseMessage GetBooleanResponseMessage(this JsonElement element)
        => new(element);
    
    
    /// <summary>
    /// Gets the <see cref="BooleanResponseMessage"/> value contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <returns>The <see cref="BooleanResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static BooleanResponseMessage GetBooleanResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetBooleanResponseMessage);
    
    
    /// <summary>
    /// Attempts to get the <see cref="BooleanResponseMessage"/> contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <returns>The <see cref="BooleanResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static BooleanResponseMessage TryGetBooleanResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetBooleanResponseMessage);
    
    
    /// <summary>
    /// Gets the <see cref="BooleanResponseMessage"/> array contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <returns>The <see cref="IReadOnlyList{BooleanResponseMessage}"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<BooleanResponseMessage> GetBooleanResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(GetBooleanResponseMessage);


    /// <summary>
    /// Gets the <see cref="BooleanResponseMessage"/> array contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <returns>The <see cref="IReadOnlyList{BooleanResponseMessage}"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<BooleanResponseMessage> GetBooleanResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetBooleanResponseMessage);


    /// <summary>
    /// Attempts to get the <see cref="BooleanResponseMessage"/> array contained by the current JSON element property.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <returns>The <see cref="IReadOnlyList{BooleanResponseMessage}"/> contained by the current element property or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<BooleanResponseMessage> TryGetBooleanResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetBooleanResponseMessage);
    #endregion
}


public static class BooleanResponseMessageXmlSerializer
{
    #region XML Support
        
    /// <summary>
    /// Gets the <see cref="BooleanResponseMessage"/> value contained by the current XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="BooleanResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static BooleanResponseMessage GetBooleanResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns" , nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// Gets the <see cref="BooleanResponseMessage"/> value contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="BooleanResponseMessage"/> contained by the current element property or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static BooleanResponseMessage GetBooleanResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns" , nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetBooleanResponseMessageFromElement);


    /// <summary>
    /// Attempts to get the <see cref="BooleanResponseMessage"/> contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="BooleanResponseMessage"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static BooleanResponseMessage TryGetBooleanResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns" , nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetBooleanResponseMessageFromElement);
    
    
    /// <summary>
    /// Gets the <see cref="BooleanResponseMessage"/> array contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="IReadOnlyList{BooleanResponseMessage}"/> contained by the current element or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<BooleanResponseMessage> GetBooleanResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetBooleanResponseMessageFromElement);


    /// <summary>
    /// Attempts to get the <see cref="BooleanResponseMessage"/> array contained by the current XML element property.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name of the <see cref="BooleanResponseMessage"/> element.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>The <see cref="IReadOnlyList{BooleanResponseMessage}"/> contained by the current element property or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<BooleanResponseMessage> TryGetBooleanResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetBooleanResponseMessageFromElement);
    #endregion
}

#pragma warning restore CS1591

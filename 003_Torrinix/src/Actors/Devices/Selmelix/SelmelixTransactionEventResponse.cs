using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// This version of the data model is based on IEEE 2030.5 as a starting point with SELMELIX specific attributes added.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="SelmelixTransactionEventResponse")]
public sealed record SelmelixTransactionEventResponse : ISelmelixTransactionEventResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// TotalCost defaults to null, which means no cost was given. That is different from a cost of
    /// zero.
    /// </summary>
    public SelmelixTransactionEventResponse(decimal? totalCost = default)
    {
        TotalCost = totalCost;
    }

    /// <summary>
    /// Uses TryGetDecimal, so the JSON property may be absent and TotalCost is then left nullable.
    /// This matches the optional constructor parameter.
    /// </summary>
    internal SelmelixTransactionEventResponse(JsonElement json)
    {
        // Being a decimal, TotalCost keeps the exact base-10 amount. For example, 12.34 stays
        // 12.34 and does not pick up binary rounding as a double would.
        TotalCost = json.TryGetDecimal("totalCost");
    }

    /// <summary>
    /// Reached only through the XML serializer extensions below, which always supply a prefix and
    /// namespace manager.
    /// </summary>
    internal SelmelixTransactionEventResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // totalCost is looked up with defaultPrefix, because in this namespace-aware lookup child
        // elements are expected in the 2030.5 namespace.
        TotalCost = xmlElement.TryGetDecimalFromElement("totalCost", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the totalCost property. The caller must already have opened the JSON object that
    /// contains it.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Uses the Safe writer because TotalCost is nullable. A null here must not be written as a
        // number.
        writer.SafeWriteDecimal("totalCost", TotalCost);
    }

    /// <summary>
    /// The order must stay start, attributes, elements, end, because an XmlWriter rejects
    /// attributes once child content has been written.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix with the 2030.5 namespace URI makes that URI this element's default
        // namespace.
        await writer.WriteStartElementAsync(null, "SelmelixTransactionEventResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// No attributes exist for this type. Returning default gives a completed ValueTask without
    /// allocating.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Emits only the child elements and no enclosing tag. This lets an outer writer embed the
    /// record within its own element.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The Safe variant is given the nullable TotalCost directly, so this record never needs to
        // branch on null itself.
        await writer.SafeWriteDecimalToElementAsync("totalCost", null, null, TotalCost).ConfigureAwait(false);
    }

    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonPropertyName("totalCost")]
    [System.Xml.Serialization.XmlElement("totalCost")]
    public decimal? TotalCost { get; init; }
}

/// <summary>
/// JSON extension methods for this record. The Get forms expect the value to be present, while the
/// TryGet forms give null when the property or array does not exist.
/// </summary>
public static class SelmelixTransactionEventResponseJsonSerializer
{
    /// <summary>
    /// Converts a JSON object to a<see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="element">Json representing JSON serialized SelmelixTransactionEventResponse.</param>
    /// <returns>A<see cref="SelmelixTransactionEventResponse"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTransactionEventResponse GetSelmelixTransactionEventResponse(this JsonElement element)
    {
        // Every JSON read path ends in the internal constructor, so parsing rules live in one
        // place.
        return new(element);
    }
    /// <summary>
    /// Converts an JSON object to a<see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON object.</param>
    /// <param name="propertyName">Name of JSON object to return.</param>
    /// <returns>A<see cref="SelmelixTransactionEventResponse"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTransactionEventResponse GetSelmelixTransactionEventResponse(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixTransactionEventResponse);
    }
    /// <summary>
    /// Converts an optional JSON object to a<see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON object.</param>
    /// <param name="propertyName">Name of JSON object to return.</param>
    /// <returns>A<see cref="SelmelixTransactionEventResponse"/> instance or <c>null</c> if the object does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTransactionEventResponse? TryGetSelmelixTransactionEventResponse(this JsonElement element, string propertyName)
    {
        // A null result here means the wrapping object is missing. It is separate from a present
        // object whose TotalCost is null.
        return element.TryGetObject(propertyName, GetSelmelixTransactionEventResponse);
    }
    /// <summary>
    /// Converts an JSON array to a<see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="element">JSON array with JSON serialized SelmelixTransactionEventResponse instance elements.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTransactionEventResponse> GetSelmelixTransactionEventResponseArray(this JsonElement element)
    {
        // Each array item goes through the same converter, so one failing item fails the whole
        // list.
        return element.GetObjectArray(GetSelmelixTransactionEventResponse);
    }
    /// <summary>
    /// Converts an JSON array to a<see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON array.</param>
    /// <param name="propertyName">Name of JSON array to return.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTransactionEventResponse> GetSelmelixTransactionEventResponseArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixTransactionEventResponse);
    }
    /// <summary>
    /// Converts an optional JSON array to a<see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="element">Element within to search for JSON array.</param>
    /// <param name="propertyName">Name of JSON array to return.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance or <c>null</c> if the array does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTransactionEventResponse>? TryGetSelmelixTransactionEventResponseArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixTransactionEventResponse);
    }
}

/// <summary>
/// XML extension methods. When a prefix or manager is not given, they default to prefix "ns" bound
/// to the IEEE 2030.5 namespace.
/// </summary>
public static class SelmelixTransactionEventResponseXmlSerializer
{
    /// <summary>
    /// Retrieves an <see cref="XmlElement"/> as a <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="xmlElement">XML element containing the object.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="SelmelixTransactionEventResponse"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTransactionEventResponse GetSelmelixTransactionEventResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The fallback manager binds only "ns", so a custom defaultPrefix needs a matching nsmgr
        // passed with it.
        return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// Retrieves a child <see cref="XmlElement"/> of a given name as a <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="SelmelixTransactionEventResponse"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTransactionEventResponse GetSelmelixTransactionEventResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Finds the named child first, then converts it with the element overload above, using the
        // same prefix and manager resolution.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventResponseFromElement);
    }
    /// <summary>
    /// Retrieves an optional child <see cref="XmlElement"/> of a given name as a <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="SelmelixTransactionEventResponse"/> instance or <c>null</c> if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTransactionEventResponse? TryGetSelmelixTransactionEventResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A null result means the child element is missing, not that its totalCost is empty.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventResponseFromElement);
    }
    /// <summary>
    /// Retrieves a child <see cref="XmlElement"/> of a given name as a <see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTransactionEventResponse> GetSelmelixTransactionEventResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The list form reuses the same converter, so all items share the prefix defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventResponseFromElement);
    }
    /// <summary>
    /// Retrieves an optional child <see cref="XmlElement"/> of a given name as a <see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance.
    /// </summary>
    /// <param name="xmlElement">Base XML element.</param>
    /// <param name="propertyName">Name of <see cref="XmlElement"/> to retrieve.</param>
    /// <param name="defaultPrefix">Default prefix to look for a namespace declaration for elements with no prefix.</param>
    /// <param name="nsmgr">Namespace manager to aide in finding elements, uses <paramref name="defaultPrefix"/> for the default namespace prefix.</param>
    /// <returns>A <see cref="IReadOnlyList{T}"/> instance of <see cref="SelmelixTransactionEventResponse"/> instance or <c>null</c> if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTransactionEventResponse>? TryGetSelmelixTransactionEventResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventResponseFromElement);
    }
}
